using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_mkscd1 : UserControl
    {
        public uc_mkscd1()
        {
            // Builds the controls; fm_mkscd attaches its handlers to the public fields afterwards.
            InitializeComponent();
            // Under Mono a list filled while its page is hidden shows no column headers when the page
            // appears; laying the list out again then draws them.
            listView_ucmkscd1.VisibleChanged += delegate { if (listView_ucmkscd1.Visible) { listView_ucmkscd1.BeginUpdate(); listView_ucmkscd1.EndUpdate(); } };
        }
    }
}
