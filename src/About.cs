/*
 * Fixed-size dialog holding a single label, all built by InitializeComponent.
 */
using System.Windows.Forms;

namespace FileTypeID
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
