/*
 * Drives Form1 under xUnit by showing the real window, writing small files with chosen leading
 * bytes into a fresh temp folder, and feeding simulated file drops to its protected drag handlers
 * through reflection. Each test gets its own form and folder from the constructor, and Dispose
 * removes both. Assertions read the text boxes on the first tab and the columns of the list on the
 * second, and trigger buttons and context-menu items with PerformClick. The last test closes the
 * form and waits for the updater it starts to write a log.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileTypeID.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly Form1 form = new Form1();
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            // Showing the form creates its controls' handles and makes it Visible, which the first
            // test asserts.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Recursive delete also removes renamed files and folders the tests leave behind.
            Directory.Delete(dir, true);
        }

        T Find<T>(string name) where T : Control
        {
            // Single throws when the name matches no control or several, so a renamed or
            // duplicated control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        string MakeFile(string name, params byte[] bytes)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        static DragEventArgs Drag(IDataObject data)
        {
            // The allowed effect is All and the current effect starts at None, so whatever the
            // drag-enter handler sets can be read back afterwards.
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        }

        static void Raise(Control control, string method, DragEventArgs e)
        {
            // The lookup is on Control, but Invoke dispatches virtually, so the form's own
            // handlers for that control run.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { e });
        }

        static DragEventArgs Drop(Control control, params string[] paths)
        {
            Assert.True(control.AllowDrop);
            // The same args object goes to enter and then drop, so a test can read the effect
            // chosen on enter after the drop completes.
            DragEventArgs e = Drag(new DataObject(DataFormats.FileDrop, paths));
            Raise(control, "OnDragEnter", e);
            Raise(control, "OnDragDrop", e);
            return e;
        }

        ListView ListWith(params string[] paths)
        {
            // The second tab is selected before dropping so the list is on the visible page.
            Find<TabControl>("tabControl1").SelectedTab = Find<TabPage>("tabPage2");
            ListView list = Find<ListView>("listViewFiles");
            Drop(list, paths);
            return list;
        }

        static string[] Column(ListView list, int index)
        {
            return list.Items.Cast<ListViewItem>().Select(row => row.SubItems[index].Text).ToArray();
        }

        [Fact]
        public void MainWindowOpensWithPictureAndIconAndAboutIsOwned()
        {
            Assert.True(form.Visible);
            Assert.Equal("文件类型检测器v2.0", form.Text);
            Assert.NotNull(Find<PictureBox>("pbRadar").Image);
            Assert.IsType<Icon>(new ComponentResourceManager(typeof(Form1)).GetObject("$this.Icon"));

            ToolStripMenuItem help = (ToolStripMenuItem)Find<MenuStrip>("menuStrip1").Items["帮助ToolStripMenuItem"];
            help.DropDownItems["关于ToolStripMenuItem"].PerformClick();

            About about = form.OwnedForms.OfType<About>().Single();
            Assert.True(about.Visible);
        }

        [Fact]
        public void DropOnRadarShowsLastFile()
        {
            string pdf = MakeFile("first", 0x25, 0x50, 0x44, 0x46);
            string gif = MakeFile("second", 0x47, 0x49, 0x46, 0x38);
            PictureBox radar = Find<PictureBox>("pbRadar");

            // The middle path is the temp folder itself; the boxes must show the last file, gif,
            // not the pdf or the folder.
            DragEventArgs e = Drop(radar, pdf, dir, gif);

            Assert.Equal(DragDropEffects.All, e.Effect);
            Assert.Equal("second", Find<TextBox>("tb1Filename").Text);
            Assert.Equal(".gif", Find<TextBox>("tb1Extension").Text);
            Assert.Equal("GIF (gif)", Find<TextBox>("tb1FileType").Text);

            DragEventArgs text = Drag(new DataObject(DataFormats.Text, "x"));
            Raise(radar, "OnDragEnter", text);
            // Data that carries no file list is refused with None on enter.
            Assert.Equal(DragDropEffects.None, text.Effect);
        }

        [Fact]
        public void AddExtensionRenamesDetectedFileUnlessBoxIsEmpty()
        {
            string file = MakeFile("doc", 0x25, 0x50, 0x44, 0x46);
            Drop(Find<PictureBox>("pbRadar"), file);
            Button add = Find<Button>("btnAddExtensionToFile");

            add.PerformClick();

            Assert.False(File.Exists(file));
            // The detected extension is appended to the full name, so doc becomes doc.pdf.
            Assert.True(File.Exists(file + ".pdf"));

            string other = MakeFile("other", 0x25, 0x50, 0x44, 0x46);
            Drop(Find<PictureBox>("pbRadar"), other);
            Find<TextBox>("tb1Extension").Text = "";
            // An emptied extension box makes the button do nothing, so other keeps its name.
            add.PerformClick();

            Assert.True(File.Exists(other));

            string shown = MakeFile("shown", 0x25, 0x50, 0x44, 0x46);
            Drop(Find<PictureBox>("pbRadar"), shown);
            string batch = MakeFile("batch", 0x42, 0x4D);
            ListWith(batch);
            Find<TabControl>("tabControl1").SelectedTab = Find<TabPage>("tabPage1");
            // With the first tab selected the button only renames the file shown there; the file
            // waiting in the list stays unchanged.
            add.PerformClick();

            Assert.True(File.Exists(shown + ".pdf"));
            Assert.True(File.Exists(batch));
        }

        [Fact]
        public void DropOnListAddsNumberedRowPerFile()
        {
            string png = MakeFile("a", 0x89, 0x50, 0x4E, 0x47);
            string plain = MakeFile("b", 0x61, 0x62, 0x63);
            string locked = MakeFile("c", 0x42, 0x4D);
            string big = MakeFile("d", 0x42, 0x4D);
            using (FileStream stream = File.Open(big, FileMode.Open))
            {
                // 3L << 30 is 3,221,225,472 bytes, beyond int.MaxValue, while the first two bytes
                // keep the bmp signature.
                stream.SetLength(3L << 30);
            }
            ListView list;

            // FileShare.None keeps the form from opening this file while the drop is handled.
            using (File.Open(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // Five paths go in, but the folder yields no row, so four rows result.
                list = ListWith(png, dir, plain, locked, big);
            }

            Assert.Equal(new[] { "1", "2", "3", "4" }, Column(list, 0));
            Assert.Equal(new[] { png, plain, locked, big }, Column(list, 1));
            // Unrecognized bytes and the locked file both get a row with empty extension and type,
            // while the oversized file is still detected.
            Assert.Equal(new[] { ".png", "", "", ".bmp" }, Column(list, 2));
            Assert.Equal(new[] { "PNG (png)", "", "", "Windows Bitmap (bmp)" }, Column(list, 3));
        }

        [Fact]
        public void DeleteRemovesSelectedRowsAndRenumbers()
        {
            string a = MakeFile("a", 0x42, 0x4D), b = MakeFile("b", 0x42, 0x4D), c = MakeFile("c", 0x42, 0x4D);
            ListView list = ListWith(a, b, c);

            // With nothing selected, delete leaves all three rows in place.
            list.ContextMenuStrip.Items["删除ToolStripMenuItem"].PerformClick();
            Assert.Equal(3, list.Items.Count);

            list.Items[1].Selected = true;
            list.ContextMenuStrip.Items["删除ToolStripMenuItem"].PerformClick();

            // After removing the middle row the remaining rows are renumbered from 1 without a
            // gap.
            Assert.Equal(new[] { "1", "2" }, Column(list, 0));
            Assert.Equal(new[] { a, c }, Column(list, 1));
        }

        [Fact]
        public void ClearEmptiesList()
        {
            ListView list = ListWith(MakeFile("a", 0x42, 0x4D), MakeFile("b", 0x42, 0x4D), MakeFile("c", 0x42, 0x4D));

            list.ContextMenuStrip.Items["清空ToolStripMenuItem"].PerformClick();

            Assert.Empty(list.Items);
        }

        [Fact]
        public void BatchAddExtensionRenamesEveryRowAndSkipsMissingFiles()
        {
            string a = MakeFile("a", 0x42, 0x4D), gone = MakeFile("gone", 0x42, 0x4D), c = MakeFile("c", 0x47, 0x49, 0x46, 0x38);
            ListWith(a, gone, c);
            // Deleting after the drop leaves a row whose file no longer exists on disk.
            File.Delete(gone);

            Find<Button>("btnTab2AddExtension").PerformClick();

            Assert.True(File.Exists(a + ".bmp"));
            Assert.True(File.Exists(c + ".gif"));
            // The missing file in the middle does not stop the later row from being renamed.
            Assert.False(File.Exists(a) || File.Exists(c));
        }

        [Fact]
        public void SignaturesGiveTheirExtensions()
        {
            var cases = new[]
            {
                Tuple.Create(".txt", 0, new byte[] { 0xEF, 0xBB, 0xBF }),
                Tuple.Create(".txt", 0, new byte[] { 0xFE, 0xFF }),
                Tuple.Create(".txt", 0, new byte[] { 0xFF, 0xFE }),
                Tuple.Create(".xls.or.doc", 0, new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }),
                Tuple.Create(".xlsx.or.docx", 0, new byte[] { 0x50, 0x4B, 0x03, 0x04 }.Concat(new byte[26]).Concat(new byte[] { 0x5B, 0x43 }).ToArray()),
                Tuple.Create(".mp3", 0, new byte[] { 0x49, 0x44, 0x33 }),
                Tuple.Create(".pdf", 0, new byte[] { 0x25, 0x50, 0x44, 0x46 }),
                Tuple.Create(".bmp", 0, new byte[] { 0x42, 0x4D }),
                Tuple.Create(".gif", 0, new byte[] { 0x47, 0x49, 0x46, 0x38 }),
                Tuple.Create(".wav", 8, new byte[] { 0x57, 0x41, 0x56, 0x45 }),
                Tuple.Create(".mid", 0, new byte[] { 0x4D, 0x54, 0x68, 0x64 }),
                Tuple.Create(".zip", 0, new byte[] { 0x50, 0x4B, 0x03, 0x04 }),
                Tuple.Create(".rar", 0, new byte[] { 0x52, 0x61, 0x72, 0x21 }),
                Tuple.Create(".tif", 0, new byte[] { 0x49, 0x49, 0x2A, 0x00 }),
                Tuple.Create(".mpg", 0, new byte[] { 0x00, 0x00, 0x01, 0xBA }),
                Tuple.Create(".mdb", 4, new byte[] { 0x53, 0x74, 0x61, 0x6E, 0x64 }),
                Tuple.Create(".rtf", 0, new byte[] { 0x7B, 0x5C, 0x72, 0x74 }),
                Tuple.Create(".png", 0, new byte[] { 0x89, 0x50, 0x4E, 0x47 }),
                Tuple.Create(".jpg", 0, new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 }),
                Tuple.Create(".avi", 8, new byte[] { 0x41, 0x56, 0x49, 0x20 }),
                Tuple.Create(".psd", 0, new byte[] { 0x38, 0x42, 0x50, 0x53 }),
                Tuple.Create(".html", 0x0A, new byte[] { 0x68, 0x74, 0x6D, 0x6C }),
                Tuple.Create(".xml", 0, new byte[] { 0x3C, 0x3F, 0x78, 0x6D, 0x6C }),
                Tuple.Create(".php", 0, new byte[] { 0x3C, 0x3F, 0x70, 0x68, 0x70 }),
                Tuple.Create(".dwg", 0, new byte[] { 0x41, 0x43, 0x31, 0x30 }),
                Tuple.Create(".swf", 0, new byte[] { 0x43, 0x57, 0x53 }),
                Tuple.Create(".mov", 0x1C, new byte[] { 0x6D, 0x6F, 0x6F, 0x76 }),
            };
            string[] files = cases.Select((c, i) =>
            {
                // Every sample is 0x20 bytes of 0x20 padding, and the signature is copied at its
                // offset, for example the wav bytes start at index 8.
                byte[] bytes = Enumerable.Repeat((byte)0x20, 0x20).ToArray();
                c.Item3.CopyTo(bytes, c.Item2);
                return MakeFile("f" + i, bytes);
            }).ToArray();
            // Only three bytes long, one short of the four-byte tif signature, yet it is still
            // expected to read as .tif.
            string shortFile = MakeFile("short", 0x49, 0x49, 0x2A);

            ListView list = ListWith(files.Concat(new[] { shortFile }).ToArray());

            // Extensions must appear in drop order, one per case, followed by the short file's
            // .tif.
            Assert.Equal(cases.Select(c => c.Item1).Concat(new[] { ".tif" }), Column(list, 2));
            // Every sample must also get a type name, not just an extension.
            Assert.DoesNotContain("", Column(list, 3));
        }

        [Fact]
        public void ClosingPromotesNewUpdaterAndStartsIt()
        {
            string startup = Application.StartupPath;
            string newFile = Path.Combine(startup, "update.exe.new");
            string updater = Path.Combine(startup, "update.exe");
            string log = Path.Combine(startup, "update.log");
            string current = Environment.CurrentDirectory;
            // The updater is placed as update.exe.new, which closing is expected to rename to
            // update.exe before starting it.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stub", "update.exe"), newFile);
            try
            {
                // The started updater appends its arguments to update.log in its working
                // directory, so that directory is set to the startup path.
                Environment.CurrentDirectory = startup;

                form.Close();

                Assert.False(File.Exists(newFile));
                Assert.True(File.Exists(updater));
                // The updater runs as a separate process, so the log is polled every 100 ms for up
                // to 30 seconds.
                Stopwatch wait = Stopwatch.StartNew();
                while (!File.Exists(log) && wait.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Thread.Sleep(100);
                }
                Assert.Contains("电脑自动关机软件:AutoShutdown", File.ReadAllText(log));
            }
            finally
            {
                // Cleanup runs even on failure, because these files sit beside the application and
                // would affect later runs.
                Environment.CurrentDirectory = current;
                File.Delete(newFile);
                File.Delete(updater);
                File.Delete(log);
            }
        }
    }
}
