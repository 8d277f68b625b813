using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_mkscd2 : UserControl
    {
        public uc_mkscd2()
        {
            // Creates the list, columns and icon list; fill listView_mkscd2 only afterwards.
            InitializeComponent();
        }
    }
}
