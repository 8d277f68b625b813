using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsarix
{
    public class uc_registld2 : UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public TreeView treeView_registld2;
        public Label label_uc_registld2_type;
        public Label label_uc_registld2_array;
        public ComboBox comboBox_uc_registld2;
        public Button button_uc_registld2;
        public ComboBox comboBox_SectorFormat;
        public Label label_SectorFormat;
        private ImageList imageList1;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lorsarix.uc_registld2));
            this.treeView_registld2 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label_uc_registld2_type = new System.Windows.Forms.Label();
            this.label_uc_registld2_array = new System.Windows.Forms.Label();
            this.comboBox_uc_registld2 = new System.Windows.Forms.ComboBox();
            this.button_uc_registld2 = new System.Windows.Forms.Button();
            this.comboBox_SectorFormat = new System.Windows.Forms.ComboBox();
            this.label_SectorFormat = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeView_registld2
            // 
            this.treeView_registld2.HideSelection = false;
            resources.ApplyResources(this.treeView_registld2, "treeView_registld2");
            this.treeView_registld2.ImageList = this.imageList1;
            this.treeView_registld2.ItemHeight = 20;
            this.treeView_registld2.Name = "treeView_registld2";
            this.treeView_registld2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_registld2_KeyDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "da_base.bmp");
            this.imageList1.Images.SetKeyName(1, "da_n.bmp");
            this.imageList1.Images.SetKeyName(2, "da_w.bmp");
            this.imageList1.Images.SetKeyName(3, "da_e.bmp");
            this.imageList1.Images.SetKeyName(4, "pd_onl_base.bmp");
            this.imageList1.Images.SetKeyName(5, "pd_onl_n.bmp");
            this.imageList1.Images.SetKeyName(6, "pd_onl_w.bmp");
            this.imageList1.Images.SetKeyName(7, "pd_onl_e.bmp");
            this.imageList1.Images.SetKeyName(8, "pd_rbd_base.bmp");
            this.imageList1.Images.SetKeyName(9, "pd_rbd_n.bmp");
            this.imageList1.Images.SetKeyName(10, "pd_rbd_w.bmp");
            this.imageList1.Images.SetKeyName(11, "pd_rbd_e.bmp");
            // 
            // label_uc_registld2_type
            // 
            resources.ApplyResources(this.label_uc_registld2_type, "label_uc_registld2_type");
            this.label_uc_registld2_type.Name = "label_uc_registld2_type";
            // 
            // label_uc_registld2_array
            // 
            resources.ApplyResources(this.label_uc_registld2_array, "label_uc_registld2_array");
            this.label_uc_registld2_array.Name = "label_uc_registld2_array";
            // 
            // comboBox_uc_registld2
            // 
            this.comboBox_uc_registld2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_uc_registld2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_uc_registld2, "comboBox_uc_registld2");
            this.comboBox_uc_registld2.Name = "comboBox_uc_registld2";
            this.comboBox_uc_registld2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_uc_registld2_KeyDown);
            // 
            // button_uc_registld2
            // 
            resources.ApplyResources(this.button_uc_registld2, "button_uc_registld2");
            this.button_uc_registld2.Name = "button_uc_registld2";
            this.button_uc_registld2.UseVisualStyleBackColor = true;
            // 
            // comboBox_SectorFormat
            // 
            this.comboBox_SectorFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SectorFormat.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_SectorFormat, "comboBox_SectorFormat");
            this.comboBox_SectorFormat.Name = "comboBox_SectorFormat";
            this.comboBox_SectorFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_SectorFormat_KeyDown);
            // 
            // label_SectorFormat
            // 
            resources.ApplyResources(this.label_SectorFormat, "label_SectorFormat");
            this.label_SectorFormat.Name = "label_SectorFormat";
            // 
            // uc_registld2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboBox_SectorFormat);
            this.Controls.Add(this.label_SectorFormat);
            this.Controls.Add(this.button_uc_registld2);
            this.Controls.Add(this.comboBox_uc_registld2);
            this.Controls.Add(this.label_uc_registld2_array);
            this.Controls.Add(this.label_uc_registld2_type);
            this.Controls.Add(this.treeView_registld2);
            this.Name = "uc_registld2";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public uc_registld2()
        {
            InitializeComponent();
        }

        private void comboBox_uc_registld2_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible == false) e.Handled = true;
        }

        private void comboBox_SectorFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible == false) e.Handled = true;
        }

        private void treeView_registld2_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible == false) e.Handled = true;
        }
    }
}
