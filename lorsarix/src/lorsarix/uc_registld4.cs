/*
 * Holds a single label whose text and layout come from resources.
 */
using System.Windows.Forms;

namespace lorsarix
{
    public partial class uc_registld4 : UserControl
    {
        public uc_registld4()
        {
            InitializeComponent();
        }
    }
}
