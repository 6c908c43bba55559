using System.Windows.Forms;
using libMain;

namespace MainProject
{
    /// <summary>
    /// Opened by columnsToolStripButton_Click, which no control calls: the photo list has no
    /// columns to choose.
    /// </summary>
    public partial class ChooseColumns : Form
    {
        public Manina.Windows.Forms.ImageListView imageListView;

        public ChooseColumns()
        {
            InitializeComponent();
            Text = cLanguage.Get("columns");
        }
    }
}
