using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_simpleld3 : UserControl
    {
        public uc_simpleld3()
        {
            // Creates the summary list, its columns and icon list; fm_simpleld fills it in step 3.
            InitializeComponent();
            // Under Mono a list filled while its page is hidden shows no column headers when the page
            // appears; laying the list out again then draws them.
            listView_simpleld3.VisibleChanged += delegate { if (listView_simpleld3.Visible) { listView_simpleld3.BeginUpdate(); listView_simpleld3.EndUpdate(); } };
        }
    }
}
