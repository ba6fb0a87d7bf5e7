using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileTypeID.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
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
    }
}
