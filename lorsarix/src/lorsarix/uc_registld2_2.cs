/*
 * User control whose constructor only builds the designer-defined labels, combo boxes and list
 * view.
 */
using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_registld2_2 : UserControl
    {
        public uc_registld2_2()
        {
            InitializeComponent();
        }
    }
}
