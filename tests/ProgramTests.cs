/*
 * Tests program code that reports to the user. It checks the progress form reporting each task's
 * outcome through AppStatus, the formatting of consent questions, and the list view column sorter
 * on directory records. Pump runs a WinForms message loop while a timer closes message boxes and
 * records their texts. Run wires a FormProcess to a task and pumps until the task completes. The
 * assembly attribute runs tests one at a time, which matters here: Pump swaps the thread's
 * synchronization context and subscribes to the static AppStatus event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using GDRomExplorer.Forms;
using GDRomExplorer.Others;
using ImageReader.ISO9660.DirectoryRecords;
using SEGATools.Encrypt;
using SEGATools.FileFormat;
using SEGATools.GDEmu;
using SEGATools.UserProcess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// The program's own string table. Tests use it to build expected messages in the current
        /// culture.
        /// </summary>
        internal static readonly ResourceManager Texts = new ResourceManager("GDRomExplorer.Resources.Strings", typeof(FormMain).Assembly);

        // Pumps a WinForms context until done(); returns the texts of closed message boxes and AppStatus.
        internal static List<string> Pump(Action start, Func<bool> done)
        {
            var seen = new List<string>();
            AppStatus.AppStatusUpdateEventHandler onStatus = seen.Add;
            var old = SynchronizationContext.Current;
            // A WinForms context is installed so that callbacks posted to this thread run while
            // DoEvents pumps.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            AppStatus.OnAppStatusUpdate += onStatus;
            // A 20-second deadline bounds both the loop below and the timer's closing of a stuck
            // FormProcess.
            var end = DateTime.Now.AddSeconds(20);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > end) // ends a hanging progress dialog
                    Application.OpenForms.OfType<FormProcess>().ToList().ForEach(f => f.Close());
                // Message boxes are found by type name. Each box's text is read from its private
                // msgbox_text field before the box is closed, so a modal call waiting on it can
                // return.
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    seen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            try
            {
                timer.Start();
                start();
                // The loop pumps every 5 ms until done() holds or the deadline passes. The
                // following assertion turns a timeout into a test failure.
                for (; !done() && DateTime.Now < end; Thread.Sleep(5))
                    Application.DoEvents();
                Assert.True(done());
                return seen;
            }
            finally
            {
                // The timer, the AppStatus handler and the previous context are cleaned up or
                // restored even when the test fails.
                timer.Dispose();
                AppStatus.OnAppStatusUpdate -= onStatus;
                SynchronizationContext.SetSynchronizationContext(old);
            }
        }

        /// <summary>
        /// The form is created for the task's id before the task starts, and the completion handler
        /// is attached before start, so completion cannot be missed. Once the task has completed,
        /// the form must no longer be visible.
        /// </summary>
        private static List<string> Run(UserProcessBase task, Func<Guid, FormProcess> create, Action<Guid> start)
        {
            var id = Guid.NewGuid();
            bool completed = false;
            using (var form = create(id))
            {
                task.AsyncOperationCompleted += (s, e) => completed = true;
                var seen = Pump(() => start(id), () => completed);
                Assert.False(form.Visible);
                return seen;
            }
        }

        [Fact]
        public void FormProcess_ReportsOutcomeToAppStatusExceptForGDEmu()
        {
            string gdi = TestImages.BuildGdi(), dir = Path.GetDirectoryName(gdi), good = dir + "/good", bad = dir + "/bad";
            // The good file is 16 bytes, a multiple of 8. The bad file is 5 bytes, so decryption
            // fails on its length.
            File.WriteAllBytes(good, TestImages.Bytes(16, 3));
            File.WriteAllBytes(bad, TestImages.Bytes(5, 3));
            var des = new DesEncryptDecryptTool();
            var key = DESKey.Parse("0123456789ABCDEF");
            var gdEmu = new GDEmuConverter();
            // The disc is loaded through the image format plugins found in the program's folder.
            var disc = new ImageFileFormatLoader(Path.GetDirectoryName(typeof(FormMain).Assembly.Location)).GetImageFileFormat(gdi).ImageFileConverter.ToDiscFileSystem(gdi);
            string error = "DES decryption error with \"" + bad + "\":\nthe file length must be a multiple of 8 bytes";

            Assert.Equal(new[] { "DES encryption successfully completed!" },
                Run(des, id => FormProcess.createForDesEncryptor(des, id), id => des.EncryptAsync(good, good + ".enc", key, id)));
            // Pump collects both message-box texts and status updates, so the failure text is
            // expected twice. Success is expected once, and the GDEmu conversion must add nothing
            // at all.
            Assert.Equal(new[] { error, error },
                Run(des, id => FormProcess.createForDesDecryptor(des, id), id => des.DecryptAsync(bad, bad + ".dec", key, id)));
            Assert.Empty(Run(gdEmu, id => FormProcess.createForGDEmuConverter(gdEmu, id), id => gdEmu.ConvertAsync(disc, Directory.CreateDirectory(dir + "/out").FullName, id)));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EventArgsConverter_ListsFilesUpToMaximumAndFormatsOnlyWithArguments()
        {
            const string content = "GDEmuExporterFileConflictQuestionContent";
            string text = Texts.GetString(content);
            int max = UserProcessEventArgsConverter.MaximumNumberOfLinesToDisplay;
            // max + 2 names are used so the list goes past the limit. Only the first max are
            // written, each as "- name\n", followed by "- etc.\n". For example, with a limit of
            // 10, names f0 to f9 are shown and f10 and f11 become "etc.".
            var files = Enumerable.Range(0, max + 2).Select(i => "f" + i).ToArray();
            Func<UserProcessWaitingForUserConsentEventArgs, string> format = e => UserProcessEventArgsConverter.ToFormatedString(e, Texts);

            Assert.Equal(string.Format(text, string.Concat(files.Take(max).Select(f => "- " + f + "\n")) + "- etc.\n"),
                format(new UserProcessWaitingForUserConsentFileConflictEventArgs(null, content, files)));
            // With null arguments, the resource text comes back unformatted. With one argument, it
            // is formatted with that argument.
            Assert.Equal(text, format(new UserProcessWaitingForUserConsentEventArgs(null, content, null)));
            Assert.Equal(string.Format(text, "x"), format(new UserProcessWaitingForUserConsentEventArgs(null, content, new[] { "x" })));
        }

        // A row whose Tag is read from an ECMA-119 record; year 0: no date.
        private static ListViewItem Row(string name, int flags, uint size = 0, int year = 0)
        {
            // The record fields, by byte offset: 0 holds the record length (33 plus the name
            // length), 10 the size, 18 the date with years counted from 1900, 25 the flags (2
            // marks a folder), 32 the name length, and 33 onward the name.
            var raw = new byte[33 + name.Length];
            raw[0] = (byte)raw.Length;
            BitConverter.GetBytes(size).CopyTo(raw, 10);
            if (year > 0)
                new byte[] { (byte)(year - 1900), 1, 2, 3, 4, 5 }.CopyTo(raw, 18);
            raw[25] = (byte)flags;
            raw[32] = (byte)name.Length;
            System.Text.Encoding.ASCII.GetBytes(name).CopyTo(raw, 33);
            return new ListViewItem(name) { Name = name, Tag = DirectoryRecordConverter.ToDirectoryRecord(raw, 0) };
        }

        private static string[] Sort(int column, SortOrder order, params ListViewItem[] rows)
        {
            // The sort works on the array in place, so the next Sort call on the same rows starts
            // from this result.
            Array.Sort(rows, new ListViewColumnSorter { SortColumn = column, Order = order });
            return rows.Select(r => r.Name).ToArray();
        }

        [Fact]
        public void ColumnSorter_KeepsParentFirstAndOrdersByValue()
        {
            var rows = new[] { Row("b.bin", 0), Row("ZDIR", 2), Row("..", 2), Row("A.TXT", 0), Row("adir", 2) };

            // In ascending order ".." comes first, then folders, then files. Names are compared so
            // that "adir" comes before "ZDIR" and "A.TXT" before "b.bin".
            Assert.Equal(new[] { "..", "adir", "ZDIR", "A.TXT", "b.bin" }, Sort(0, SortOrder.Ascending, rows));
            // In descending order ".." still comes first. Files now come before folders, and names
            // are reversed.
            Assert.Equal(new[] { "..", "b.bin", "A.TXT", "ZDIR", "adir" }, Sort(0, SortOrder.Descending, rows));
            // Size sorts as a number: 20 < 900 < 10000. Sorted as text, "10000" would come first.
            Assert.Equal(new[] { "S", "M", "L" }, Sort(1, SortOrder.Ascending, Row("L", 0, 10000), Row("S", 0, 20), Row("M", 0, 900)));
            // 2009 sorts before 2010, and the row with no date comes last in ascending order.
            Assert.Equal(new[] { "OLD", "NEW", "NONE" }, Sort(4, SortOrder.Ascending, Row("NONE", 0), Row("NEW", 0, 0, 2010), Row("OLD", 0, 0, 2009)));
        }
    }
}
