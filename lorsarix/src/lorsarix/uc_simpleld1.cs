using System.Windows.Forms;
using zenterex;

namespace lorsarix {
	/// <summary>
	/// $uc_simpleld1 ユーザーコントロール.
	/// </summary>
	public partial class uc_simpleld1 :UserControl {
		/// <summary>
		/// $uc_simpleld1 ユーザーコントロールのコンストラクタ.
		/// </summary>
		public uc_simpleld1() {
			InitializeComponent();
		}
		/// <summary>
		/// Key presses are dropped while the control is hidden, so a hidden combo box cannot change
		/// its selection from the keyboard.
		/// </summary>
		private void comboBox_simpleld1_KeyDown (object sender, KeyEventArgs e) {
			if (!this.Visible) {
				e.Handled = true;
			}
		}
	}
}
