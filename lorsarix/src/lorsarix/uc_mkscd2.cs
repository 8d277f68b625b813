using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_mkscd2 : UserControl
    {
        public uc_mkscd2()
        {
            // Creates the list, columns and icon list; fill listView_mkscd2 only afterwards.
            InitializeComponent();
            // Under Mono a list filled while its page is hidden shows no column headers until it is
            // laid out again.
            listView_mkscd2.VisibleChanged += delegate { if (listView_mkscd2.Visible) { listView_mkscd2.BeginUpdate(); listView_mkscd2.EndUpdate(); } };
        }
    }
}
