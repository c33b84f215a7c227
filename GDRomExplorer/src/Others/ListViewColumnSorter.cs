/*
 * Orders the rows of a ListView that lists disc directory records. Compare first keeps the
 * parent-directory row on top, then compares the DirectoryRecord held in each row's Tag by the
 * column in SortColumn, or falls back to case-insensitive sub-item text. The result is then
 * flipped or zeroed according to Order, so callers set both fields before the list sorts.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ImageReader.ISO9660;
using ImageReader.ISO9660.DirectoryRecords;

namespace GDRomExplorer.Others {

  public class ListViewColumnSorter: IComparer {

    public int SortColumn;
    public SortOrder Order;
    private CaseInsensitiveComparer ObjectCompare;

    public ListViewColumnSorter() {
      SortColumn = 0;
      Order = SortOrder.None;
      ObjectCompare = new CaseInsensitiveComparer();
    }

    public int Compare(Object x, Object y) {

      ListViewItem item1 = (ListViewItem)x;
      ListViewItem item2 = (ListViewItem)y;

      int compareResult;

      // The parent row gets the sign that Order later cancels, so it comes first in both Ascending
      // and Descending.
      if (item1.Name.Equals(DirectoryRecord.PARENT_DIRECTORY_NAME)) {
        compareResult = (Order == SortOrder.Ascending) ? -1 : 1;
      } else if (item2.Name.Equals(DirectoryRecord.PARENT_DIRECTORY_NAME)) {
        compareResult = (Order == SortOrder.Ascending) ? 1 : -1;
      } else if (item1.Tag != null && item2.Tag != null) {

        DirectoryRecord obj1 = (DirectoryRecord)item1.Tag;
        DirectoryRecord obj2 = (DirectoryRecord)item2.Tag;

        // Columns 1 and 2 both compare ExtentSize rather than their displayed text.
        switch (SortColumn) {
          case 0:
            compareResult = CompareFilename(obj1, obj2);
            break;
          case 1:
          case 2:
            compareResult = ObjectCompare.Compare(obj1.ExtentSize, obj2.ExtentSize);
            break;
          case 3:
            compareResult = ObjectCompare.Compare(obj1.Extent, obj2.Extent);

            break;
            case 4:

            compareResult = CompareDateTime( obj1.RecordingDateTime, obj2.RecordingDateTime );
            break;
          default:
            compareResult = ObjectCompare.Compare(item1.SubItems[SortColumn].Text, item2.SubItems[SortColumn].Text);
            break;
        }
      } else {
        compareResult = ObjectCompare.Compare(item1.SubItems[SortColumn].Text, item2.SubItems[SortColumn].Text);
      }

      if (Order == SortOrder.Ascending) {
        return compareResult;
      } else if (Order == SortOrder.Descending) {
        return (-compareResult);
      }

      // With SortOrder.None every pair compares equal, so rows are not reordered.
      return 0;

    }

    private int CompareFilename(DirectoryRecord x, DirectoryRecord y) {

      // Directories come before files here, so Descending puts them last.
      if (x.IsDirectory && !y.IsDirectory) {
        return -1;
      } else if (y.IsDirectory && !x.IsDirectory) {
        return 1;
      }

      return ObjectCompare.Compare(x.Name, y.Name);
    }

    private int CompareDateTime(DateTime? x, DateTime? y) {

      if (x == null && y == null) {
        return 0;
      }

      // A missing date ranks after any real date, so in Ascending, rows without a date sort to the
      // end.
      if (x == null) {
        return 1;
      }

      if (y == null) {
        return -1;
      }

      return DateTime.Compare( ( DateTime )x, ( DateTime )y );
    }
  }
}
