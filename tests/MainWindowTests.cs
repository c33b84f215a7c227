/*
 * Drives the main window on images on disk. It opens a built .gdi and browses its folders, and it
 * opens a file with an unknown extension and checks the error. The private file list and its
 * double-click handler are reached through reflection. Each test's files live in a folder that is
 * removed afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GDRomExplorer.Forms;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static ListView Files(FormMain form)
        {
            return (ListView)typeof(FormMain).GetField("listViewFiles", Private).GetValue(form);
        }

        private static string[] Rows(FormMain form)
        {
            // Rows are sorted by item Name, so the assertions do not depend on the order the list
            // displays them in.
            return Files(form).Items.Cast<ListViewItem>().Select(i => i.Name).OrderBy(n => n).ToArray();
        }

        private static void Enter(FormMain form, string name)
        {
            // The item is selected before the handler is called, so the handler acts on it as it
            // would after a real double click.
            Files(form).Items[name].Selected = true;
            typeof(FormMain).GetMethod("listViewFiles_DoubleClick", Private).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// The form is shown before the test runs. In the finally block it is closed and the folder
        /// holding the file is deleted, even when an assertion fails.
        /// </summary>
        private static void WithWindow(string file, Action<FormMain> test)
        {
            var form = new FormMain();
            try
            {
                form.Show();
                test(form);
            }
            finally
            {
                form.Close();
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void OpenImage_ListsRootAndBrowsesFolders()
        {
            string gdi = TestImages.BuildGdi();
            WithWindow(gdi, form =>
            {
                form.OpenImage(gdi);
                // The root lists its file and folder with no ".." row. Inside DATA, the ".." row
                // leads back to the root.
                Assert.Equal(new[] { "1ST_READ.BIN", "DATA" }, Rows(form));

                Enter(form, "DATA");
                Assert.Equal(new[] { "..", "A.TXT", "SUB" }, Rows(form));
                Enter(form, "..");
                Assert.Equal(new[] { "1ST_READ.BIN", "DATA" }, Rows(form));
            });
        }

        [Fact]
        public void OpenImage_RefusesBadExtensionWithItsMessage()
        {
            string file = TestImages.NewFolder() + "/disc.xyz";
            File.WriteAllText(file, "x");
            WithWindow(file, form =>
            {
                bool returned = false;
                // Pump's timer closes any message box that OpenImage shows, so the call can return
                // and set the flag. The box text must be the bad-extension message formatted with
                // ".xyz".
                Assert.Equal(new[] { string.Format(ProgramTests.Texts.GetString("MsgBoxImageOpenerBadFileExtensionErrorWithFormat"), ".xyz") },
                    ProgramTests.Pump(() => { form.OpenImage(file); returned = true; }, () => returned));
                // After the failure, the image status label must show the error text.
                var status = (ToolStripStatusLabel)typeof(FormMain).GetField("toolStripStatusLabelImage", Private).GetValue(form);
                Assert.Equal(ProgramTests.Texts.GetString("StatusLabelImageError"), status.Text);
            });
        }
    }
}
