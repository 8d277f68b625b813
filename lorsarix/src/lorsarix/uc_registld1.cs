/*
 * A user control with a drop-down list and a label, whose combo box is public so other forms can
 * read the selected RAID level.
 */
using System.Windows.Forms;

namespace lorsarix
{
	public class uc_registld1 : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.ComboBox comboBox_registld1;
		public System.Windows.Forms.Label label_registld1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_registld1));
			this.comboBox_registld1 = new System.Windows.Forms.ComboBox();
			this.label_registld1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// comboBox_registld1
			// 
			this.comboBox_registld1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_registld1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox_registld1, "comboBox_registld1");
			this.comboBox_registld1.Name = "comboBox_registld1";
			this.comboBox_registld1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_registld1_KeyDown);
			// 
			// label_registld1
			// 
			resources.ApplyResources(this.label_registld1, "label_registld1");
			this.label_registld1.Name = "label_registld1";
			// 
			// uc_registld1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.comboBox_registld1);
			this.Controls.Add(this.label_registld1);
			this.Name = "uc_registld1";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public uc_registld1()
		{
			//
			// Windows.Forms フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void comboBox_registld1_KeyDown(object sender, KeyEventArgs e)
		{
			// Marking the key handled keeps the combo box from acting on keystrokes while the
			// control is hidden.
			if(!this.Visible) {
				e.Handled = true;
			}
		}
	}
}
