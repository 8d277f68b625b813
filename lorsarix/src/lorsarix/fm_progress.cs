using System.Windows.Forms;

namespace lorsarix {
    /// <summary>
    /// $fm_progress 処理中表示フォーム. The caller sets its title, label text and position.
    /// </summary>
    public partial class fm_progress :Form {
        public fm_progress() {
            InitializeComponent();
        }
    }
}
