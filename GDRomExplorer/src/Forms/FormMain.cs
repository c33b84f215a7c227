/*
 * Holds at most one opened disc image in three shared fields (disc, dataTrack, imageReader) that
 * OpenImage sets together and CloseImage clears together. OpenImage closes any previous image and
 * converts the file through the format plug-in that matches it. It then opens a directory reader
 * on the last session's first data track and lists that track's root folder. UpdateImageState
 * enables the menu items from that state after every open, close or error. Each list row's Tag
 * holds its DirectoryRecord, which navigation and extraction read back, and every long task gets a
 * new Guid and its FormProcess before it is started asynchronously.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using GDRomExplorer.ImageFileFormat.GDI;
using GDRomExplorer.Others;
using GDRomExplorer.Properties;
using GDRomExplorer.Resources;

using ImageReader.ImageReader;
using ImageReader.ISO9660.DirectoryRecords;
using ImageReader.Stream;

using SEGATools.Audio;
using SEGATools.Disc;
using SEGATools.DiscFileSystem;
using SEGATools.Encrypt;
using SEGATools.FileFormat;
using SEGATools.Scanner;
using SEGATools.Security;

using log4net;

using GDEmuConverter = SEGATools.GDEmu.GDEmuConverter;

namespace GDRomExplorer.Forms
{
    /// <summary>
    /// The main window: it opens a disc image, lists the files of its data track and starts the
    /// program's tasks, each one shown in a FormProcess.
    /// </summary>
    public partial class FormMain : Form
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(FormMain));

        /// <summary>
        /// Loaded in the constructor from the program's folder; it picks the format for a file name
        /// in OpenImage and builds the open-dialog filter.
        /// </summary>
        private readonly ImageFileFormatLoader imageFileFormats;
        /// <summary>
        /// Kept as a field because the column-click handler changes its column and order between
        /// sorts.
        /// </summary>
        private readonly ListViewColumnSorter listViewColumnSorter = new ListViewColumnSorter();

        //state for the opened image.
        private IDiscFileSystem disc;
        /// <summary>
        /// Once OpenImage returns, either all three fields are set or all are null, because any
        /// failure while opening calls CloseImage. The handlers that read them run only from menu
        /// items that are enabled while disc is set.
        /// </summary>
        private IDiscTrack dataTrack;
        private DiscImageReader imageReader;

        public FormMain()
        {
            // Must run first, since the lines below set texts on controls it creates.
            InitializeComponent();

            openToolStripMenuItem.Text = Strings.DiscViewOpenerButtonOpen;
            closeToolStripMenuItem.Text = Strings.DiscViewOpenerButtonClose;
            viewIPToolStripMenuItem.Text = Strings.ContextMenuItemViewIP;
            convertGDDAToolStripMenuItem.Text = Strings.ContextMenuItemConvertGDDA;
            exportForGDEmuToolStripMenuItem.Text = Strings.ContextMenuItemExportForGDEmu;
            extractToolStripMenuItem.Text = Strings.ContextMenuItemExtract;
            pathTableToolStripMenuItem.Text = Strings.SettingsInfoPathTable;
            // Reflects the saved setting, which OpenImage reads again at each open.
            pathTableToolStripMenuItem.Checked = Settings.Default.ImageReaderComputePathTable;
            columnHeaderFileName.Text = Strings.DiscViewListColumnFileName;
            columnHeaderSize.Text = Strings.DiscViewListColumnSize;
            columnHeaderSizeInBytes.Text = Strings.DiscViewListColumnSizeInBytes;
            columnHeaderLBA.Text = Strings.DiscViewListColumnLBA;
            columnHeaderModifiedDate.Text = Strings.DiscViewListColumnModifiedDate;

            listViewColumnSorter.Order = SortOrder.Ascending;
            listViewFiles.ListViewItemSorter = listViewColumnSorter;

            // The image formats are the plug-ins that lie beside the program.
            imageFileFormats = new ImageFileFormatLoader(Path.GetDirectoryName(typeof(FormMain).Assembly.Location));

            // AppStatus is static, so this subscription is undone in FormMain_FormClosed to keep
            // the event from holding this form.
            AppStatus.OnAppStatusUpdate += ShowAppStatus;
            // No image is open yet, so this disables every image-dependent menu item.
            UpdateImageState(Strings.StatusLabelImageNotLoaded);
        }

        /// <summary>
        /// Open an image with the format of its extension, and list the root of its data track.
        /// </summary>
        public void OpenImage(String fileName)
        {
            // Closing first means a failed open below leaves no image loaded rather than the
            // previous one.
            CloseImage();

            if(!File.Exists(fileName))
            {
                ShowImageError(String.Format(Strings.MsgBoxImageOpenerFileNotFoundErrorWithFormat, fileName));
                return;
            }
            AbstractImageFileFormat imageFileFormat = imageFileFormats.GetImageFileFormat(fileName);
            // GetImageFileFormat yields null when no plug-in handles the file, which is reported
            // with the file's extension.
            if(imageFileFormat == null)
            {
                ShowImageError(String.Format(Strings.MsgBoxImageOpenerBadFileExtensionErrorWithFormat, Path.GetExtension(fileName)));
                return;
            }

            try
            {
                disc = imageFileFormat.ImageFileConverter.ToDiscFileSystem(fileName);
                // The file system lies on the first data track of the last (high-density) session.
                dataTrack = disc.Sessions.Last().FirstDataTrack;
                imageReader = new DiscImageReader();
                // The reader's ParsePathTable is the inverse of the saved setting, and the setting
                // is read only here, so a change from the Settings menu applies to the next image
                // opened.
                imageReader.ParsePathTable = !Settings.Default.ImageReaderComputePathTable;
                // The track's start LBA goes to the reader as well; ViewInitialProgram subtracts
                // that same LBA from a record's Extent to find the record inside the track.
                imageReader.Open(dataTrack.FileInputStream, dataTrack.LogicalBlockAddress, dataTrack.TrackSector);
            }
            catch(Exception exception)
            {
                // Any failure, even one after disc was already set, is logged. CloseImage then
                // drops the partial state and sets the not-loaded label, so ShowImageError must
                // follow it for the error label to stay.
                logger.Error(exception);
                CloseImage();
                ShowImageError(exception.Message);
                return;
            }

            // Reached only on success; UpdateImageState now enables items according to the new
            // disc's capabilities.
            ShowDirectory(imageReader.RootDirectoryRecord);
            UpdateImageState(Strings.StatusLabelImageLoaded);
        }

        /// <summary>
        /// Release the image.
        /// </summary>
        public void CloseImage()
        {
            // Only the reader is disposed here; disc and dataTrack are just dropped.
            if(imageReader != null)
                imageReader.Dispose();
            imageReader = null;
            dataTrack = null;
            disc = null;
            // Clearing the rows also drops their DirectoryRecord Tags, so no stale record can be
            // extracted or opened.
            listViewFiles.Items.Clear();
            UpdateImageState(Strings.StatusLabelImageNotLoaded);
        }

        private void ShowImageError(String message)
        {
            MessageBox.Show(this, message, Strings.MsgBoxImageOpenerTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            UpdateImageState(Strings.StatusLabelImageError);
        }

        private void UpdateImageState(String imageState)
        {
            toolStripStatusLabelImage.Text = imageState;
            closeToolStripMenuItem.Enabled = viewIPToolStripMenuItem.Enabled = convertGDDAToolStripMenuItem.Enabled = disc != null;
            // Extraction and GDEmu export also depend on what the loaded format supports, so they
            // can stay disabled while an image is open.
            extractToolStripMenuItem.Enabled = disc != null && disc.SupportDataExtraction;
            exportForGDEmuToolStripMenuItem.Enabled = disc != null && disc.SupportGdiExport;
        }

        private void ShowAppStatus(String message)
        {
            toolStripStatusLabelMessage.Text = message;
        }

        /// <summary>
        /// List a folder: a ".." row leading to its parent unless it is the root, then its records.
        /// </summary>
        private void ShowDirectory(DirectoryRecord directory)
        {
            // BeginUpdate and EndUpdate keep the list from redrawing for each added row.
            listViewFiles.BeginUpdate();
            listViewFiles.Items.Clear();
            if(directory.ParentDirectory != null)
            {
                // Five cells match the five columns. The row's Name marks it so GetSelectedRecords
                // can skip it, and its Tag lets a double-click go up.
                ListViewItem parentItem = new ListViewItem(new String[] { DirectoryRecord.PARENT_DIRECTORY_NAME, "", "", "", "" });
                parentItem.Name = DirectoryRecord.PARENT_DIRECTORY_NAME;
                parentItem.Tag = directory.ParentDirectory;
                listViewFiles.Items.Add(parentItem);
            }
            foreach(DirectoryRecord record in directory.children)
            {
                // Size is shown in kilobytes rounded up: an ExtentSize of 1 gives (1 + 1023) /
                // 1024 = 1 KB, 1024 gives 1 KB and 1025 gives 2 KB. Folders leave both size cells
                // empty, and a missing recording date shows InvalidDateTimeText.
                ListViewItem item = new ListViewItem(new String[] {
                    record.Name,
                    record.IsDirectory ? "" : String.Format("{0:N0} KB", (record.ExtentSize + 1023) / 1024),
                    record.IsDirectory ? "" : record.ExtentSize.ToString(),
                    record.Extent.ToString(),
                    record.RecordingDateTime.HasValue ? record.RecordingDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss") : Strings.InvalidDateTimeText });
                item.Name = record.Name;
                item.Tag = record;
                listViewFiles.Items.Add(item);
            }
            listViewFiles.EndUpdate();
        }

        private List<DirectoryRecord> GetSelectedRecords()
        {
            // Drops the ".." row by Name, so the result is empty when nothing or only that row is
            // selected.
            return listViewFiles.SelectedItems.Cast<ListViewItem>()
                .Where(item => item.Name != DirectoryRecord.PARENT_DIRECTORY_NAME)
                .Select(item => (DirectoryRecord)item.Tag).ToList();
        }

        private String AskForFolder(String title)
        {
            // Returns null when the user cancels; every caller treats null as cancelled.
            using(FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = title;
                return folderBrowserDialog.ShowDialog(this) == DialogResult.OK ? folderBrowserDialog.SelectedPath : null;
            }
        }

        private String AskForFile(FileDialog fileDialog, String title, String filter)
        {
            // Takes ownership of the dialog it is given and disposes it, so each caller passes a
            // new instance.
            using(fileDialog)
            {
                fileDialog.Title = title;
                fileDialog.Filter = filter;
                return fileDialog.ShowDialog(this) == DialogResult.OK ? fileDialog.FileName : null;
            }
        }

        private void ExtractRecords(List<DirectoryRecord> records, String outputPath)
        {
            // Extraction reads from the data track that the listed records belong to.
            DiscExtractor discExtractor = new DiscExtractor(dataTrack);
            Guid taskId = Guid.NewGuid();
            FormProcess.createForDiscExtractor(discExtractor, taskId);
            discExtractor.ExtractAsync(records, outputPath, taskId);
        }

        private void ConvertAudioTracks(List<IDiscTrack> audioTracks, String outputPath)
        {
            Raw2WavConverter raw2WavConverter = new Raw2WavConverter();
            Guid taskId = Guid.NewGuid();
            FormProcess.createForRawToWavConverter(raw2WavConverter, taskId);
            raw2WavConverter.ConvertAsync(audioTracks, outputPath, taskId);
        }

        private void ExportForGDEmu(String outputPath)
        {
            // Unlike the other tasks, the GDEmu export is given the whole disc rather than one
            // track.
            GDEmuConverter gdEmuConverter = new GDEmuConverter();
            Guid taskId = Guid.NewGuid();
            FormProcess.createForGDEmuConverter(gdEmuConverter, taskId);
            gdEmuConverter.ConvertAsync(disc, outputPath, taskId);
        }

        private void EncryptOrDecrypt(String inputFile, String outputFile, DESKey key, bool encrypt)
        {
            DesEncryptDecryptTool desTool = new DesEncryptDecryptTool();
            Guid taskId = Guid.NewGuid();
            // One tool serves both directions; the flag picks both the FormProcess factory and the
            // method, which must stay paired.
            if(encrypt)
            {
                FormProcess.createForDesEncryptor(desTool, taskId);
                desTool.EncryptAsync(inputFile, outputFile, key, taskId);
            }
            else
            {
                FormProcess.createForDesDecryptor(desTool, taskId);
                desTool.DecryptAsync(inputFile, outputFile, key, taskId);
            }
        }

        /// <summary>
        /// Read the IP, scan the main binary for the SEGA libraries, then show them both.
        /// </summary>
        private void ViewInitialProgram()
        {
            InitialProgram initialProgram;
            // Only a DiscFormatException is reported here; any other exception leaves this method
            // uncaught.
            try
            {
                initialProgram = new InitialProgramProvider().GetInitialProgram(dataTrack);
            }
            catch(DiscFormatException exception)
            {
                logger.Error(exception);
                MessageBox.Show(this, exception.Message, Strings.ContextMenuItemViewIP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The main binary name taken from the IP is trimmed and looked up only among the root
            // folder's entries.
            DirectoryRecord mainBinary = imageReader.RootDirectoryRecord.children.Find(record => record.Name == initialProgram.MainBinary.Trim());
            if(mainBinary == null)
            {
                // When no such file exists, the IP is shown at once with null libraries and no
                // scan.
                ShowInitialProgram(new InitialProgramExtended(initialProgram, null));
                return;
            }

            FileScanner fileScanner = new FileScanner();
            Guid taskId = Guid.NewGuid();
            // Libraries reach the viewer only if the scan ends without error or cancellation;
            // otherwise it gets null, as when no binary is found.
            FormProcess.createForFileScanner(fileScanner, taskId);
            // The viewer opens once the progress dialog has closed.
            fileScanner.AsyncOperationCompleted += (sender, e) => BeginInvoke(new MethodInvoker(() =>
                ShowInitialProgram(new InitialProgramExtended(initialProgram, e.Error == null && !e.Cancelled ? fileScanner.Libraries : null))));
            // The stream starts at the binary's Extent minus the track's LBA: an Extent of 45150
            // on a track starting at LBA 45000 gives sector 150 within the track.
            fileScanner.ScanAsync(mainBinary.Name, new DiscSectorStream(dataTrack.FileInputStream, dataTrack.TrackSector,
                mainBinary.Extent - dataTrack.LogicalBlockAddress, mainBinary.ExtentSize, true), taskId);
        }

        private void ShowInitialProgram(InitialProgramExtended initialProgram)
        {
            // A bare modal form sized to the viewer and titled with the image file name, disposed
            // once closed; disc must still be set when this runs.
            using(Form form = new Form())
            {
                InitialProgramGeneralSettingsViewer viewer = new InitialProgramGeneralSettingsViewer();
                viewer.LoadInitialProgram(initialProgram);
                form.Text = Path.GetFileName(disc.FileName);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Controls.Add(viewer);
                form.ShowDialog(this);
            }
        }

        #region EventHandlers

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The filter comes from the loaded plug-ins.
            String filter = imageFileFormats.GetFileDialogFilter();
            String fileName = AskForFile(new OpenFileDialog(), Strings.DiscViewOpenerFileDialogTitle, filter);
            if(fileName != null)
                OpenImage(fileName);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseImage();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which releases any open image.
            Close();
        }

        private void viewIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewInitialProgram();
        }

        private void convertGDDAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Collects audio tracks from every session, in session order and then track order.
            List<IDiscTrack> audioTracks = disc.Sessions.SelectMany(session => session.Tracks)
                .Where(track => track.TrackData == TrackModeType.Audio).ToList();
            // With no audio track, the user is warned before any folder is asked for.
            if(audioTracks.Count == 0)
            {
                MessageBox.Show(this, Strings.MsgBoxAudioConverterNoTrackWarning, Strings.MsgBoxAudioConverterTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            String outputPath = AskForFolder(Strings.FbdConvertGddaTitle);
            if(outputPath != null)
                ConvertAudioTracks(audioTracks, outputPath);
        }

        private void exportForGDEmuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String outputPath = AskForFolder(Strings.GDEmuExporterTitle);
            if(outputPath != null)
                ExportForGDEmu(outputPath);
        }

        private void extractToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty selection ends here, before any folder dialog opens.
            List<DirectoryRecord> records = GetSelectedRecords();
            if(records.Count == 0)
                return;
            String outputPath = AskForFolder(Strings.FbdExtractFilesTitle);
            if(outputPath != null)
                ExtractRecords(records, outputPath);
        }

        private void naomiEncryptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AskAndEncryptOrDecrypt(true, Strings.NaomiEncryptDecryptToolOfdEncTitle, Strings.NaomiEncryptDecryptToolOfdEncFilter,
                Strings.NaomiEncryptDecryptToolSfdEncTitle, Strings.NaomiEncryptDecryptToolSfdEncFilter, Strings.DESKeyFormButtonLabelEncrypt);
        }

        private void naomiDecryptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AskAndEncryptOrDecrypt(false, Strings.NaomiEncryptDecryptToolOfdDecTitle, Strings.NaomiEncryptDecryptToolOfdDecFilter,
                Strings.NaomiEncryptDecryptToolSfdDecTitle, Strings.NaomiEncryptDecryptToolSfdDecFilter, Strings.DESKeyFormButtonLabelDecrypt);
        }

        /// <summary>
        /// Ask for the file to read, the file to write and the key, then start the task.
        /// </summary>
        private void AskAndEncryptOrDecrypt(bool encrypt, String openTitle, String openFilter, String saveTitle, String saveFilter, String buttonLabel)
        {
            // Each step runs only if the previous one was not cancelled; a null at any step leaves
            // key null, and nothing starts.
            String inputFile = AskForFile(new OpenFileDialog(), openTitle, openFilter);
            String outputFile = inputFile == null ? null : AskForFile(new SaveFileDialog(), saveTitle, saveFilter);
            DESKey key = outputFile == null ? null : FormDESKey.AskForKey(this, buttonLabel);
            if(key != null)
                EncryptOrDecrypt(inputFile, outputFile, key, encrypt);
        }

        private void pathTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, the item's Checked state is already toggled when Click is raised,
            // so it holds the new value.
            Settings.Default.ImageReaderComputePathTable = pathTableToolStripMenuItem.Checked;
            Settings.Default.Save();
            // AppStatus raises the event that ShowAppStatus handles, which writes this message to
            // the status bar.
            AppStatus.NotifyNewAppStatus(Strings.SettingsSaved);
        }

        private void listViewFiles_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row counts. File rows do nothing, and the ".." row's Tag is
            // the parent folder, so double-clicking it goes up.
            if(listViewFiles.SelectedItems.Count == 0)
                return;
            DirectoryRecord record = (DirectoryRecord)listViewFiles.SelectedItems[0].Tag;
            if(record.IsDirectory)
                ShowDirectory(record);
        }

        private void listViewFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A second click on the sorted column reverses the order.
            if(e.Column == listViewColumnSorter.SortColumn)
            {
                listViewColumnSorter.Order = listViewColumnSorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                // A newly chosen column always starts ascending.
                listViewColumnSorter.SortColumn = e.Column;
                listViewColumnSorter.Order = SortOrder.Ascending;
            }
            // Sort applies the sorter with its updated column and order.
            listViewFiles.Sort();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            AppStatus.OnAppStatusUpdate -= ShowAppStatus;
            // Releases the image reader when the window goes away.
            CloseImage();
        }

        #endregion
    }
}
