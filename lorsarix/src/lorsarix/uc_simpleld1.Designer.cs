using System.ComponentModel;
using System.Windows.Forms;

namespace lorsarix {
	partial class uc_simpleld1 {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ComboBox comboBox_simpleld1;
		private System.Windows.Forms.Label label_cs_simpleld1;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose (bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent () {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_simpleld1));
			this.comboBox_simpleld1 = new System.Windows.Forms.ComboBox();
			this.label_cs_simpleld1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// comboBox_simpleld1
			// 
			this.comboBox_simpleld1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_simpleld1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBox_simpleld1, "comboBox_simpleld1");
			this.comboBox_simpleld1.Name = "comboBox_simpleld1";
			this.comboBox_simpleld1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_simpleld1_KeyDown);
			// 
			// label_cs_simpleld1
			// 
			resources.ApplyResources(this.label_cs_simpleld1, "label_cs_simpleld1");
			this.label_cs_simpleld1.Name = "label_cs_simpleld1";
			// 
			// uc_simpleld1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.label_cs_simpleld1);
			this.Controls.Add(this.comboBox_simpleld1);
			this.Name = "uc_simpleld1";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}

		#endregion
	}
}
