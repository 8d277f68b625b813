using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_simpleld2 : UserControl
    {
        public uc_simpleld2()
        {
            // Builds the controls; fm_simpleld attaches its handlers to the public fields afterwards.
            InitializeComponent();
            // Under Mono a list filled while its page is hidden shows no column headers when the page
            // appears; laying the list out again then draws them.
            listView_ucsimple2.VisibleChanged += delegate { if (listView_ucsimple2.Visible) { listView_ucsimple2.BeginUpdate(); listView_ucsimple2.EndUpdate(); } };
        }
    }
}
