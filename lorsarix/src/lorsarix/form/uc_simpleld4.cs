/*
 * User control whose constructor builds its designer-defined layout through InitializeComponent.
 */
using System.Windows.Forms;

namespace lorsarix.form
{
    public partial class uc_simpleld4 : UserControl
    {
        public uc_simpleld4()
        {
            InitializeComponent();            
        }
    }
}
