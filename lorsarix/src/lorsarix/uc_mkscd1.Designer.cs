using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace lorsarix
{
    partial class uc_mkscd1
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_mkscd1));
            this.label_cs_mkscd1 = new System.Windows.Forms.Label();
            this.label_pd_mkscd1 = new System.Windows.Forms.Label();
            this.comboBox_cs_mkscd1 = new System.Windows.Forms.ComboBox();
            this.listView_ucmkscd1 = new System.Windows.Forms.ListView();
            this.columnHeader_ucmkscd1_number = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ucmkscd1_capa = new System.Windows.Forms.ColumnHeader();
            this.imageList_uc_mkscd1 = new System.Windows.Forms.ImageList(this.components);
            this.comboBox_SectorFormat = new System.Windows.Forms.ComboBox();
            this.label_SectorFormat = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_cs_mkscd1
            // 
            resources.ApplyResources(this.label_cs_mkscd1, "label_cs_mkscd1");
            this.label_cs_mkscd1.Name = "label_cs_mkscd1";
            // 
            // label_pd_mkscd1
            // 
            resources.ApplyResources(this.label_pd_mkscd1, "label_pd_mkscd1");
            this.label_pd_mkscd1.Name = "label_pd_mkscd1";
            // 
            // comboBox_cs_mkscd1
            // 
            this.comboBox_cs_mkscd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cs_mkscd1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_cs_mkscd1, "comboBox_cs_mkscd1");
            this.comboBox_cs_mkscd1.Name = "comboBox_cs_mkscd1";
            // 
            // listView_ucmkscd1
            // 
            this.listView_ucmkscd1.CheckBoxes = true;
            this.listView_ucmkscd1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_ucmkscd1_number,
            this.columnHeader_ucmkscd1_capa});
            this.listView_ucmkscd1.FullRowSelect = true;
            this.listView_ucmkscd1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listView_ucmkscd1, "listView_ucmkscd1");
            this.listView_ucmkscd1.Name = "listView_ucmkscd1";
            this.listView_ucmkscd1.SmallImageList = this.imageList_uc_mkscd1;
            this.listView_ucmkscd1.UseCompatibleStateImageBehavior = false;
            this.listView_ucmkscd1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_ucmkscd1_number
            // 
            resources.ApplyResources(this.columnHeader_ucmkscd1_number, "columnHeader_ucmkscd1_number");
            // 
            // columnHeader_ucmkscd1_capa
            // 
            resources.ApplyResources(this.columnHeader_ucmkscd1_capa, "columnHeader_ucmkscd1_capa");
            // 
            // imageList_uc_mkscd1
            // 
            this.imageList_uc_mkscd1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_uc_mkscd1.ImageStream")));
            this.imageList_uc_mkscd1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_uc_mkscd1.Images.SetKeyName(0, "pd_ssd_err_n.bmp");
            this.imageList_uc_mkscd1.Images.SetKeyName(1, "pd_ssd_n.bmp");
            // 
            // comboBox_SectorFormat
            // 
            this.comboBox_SectorFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SectorFormat.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_SectorFormat, "comboBox_SectorFormat");
            this.comboBox_SectorFormat.Name = "comboBox_SectorFormat";
            // 
            // label_SectorFormat
            // 
            resources.ApplyResources(this.label_SectorFormat, "label_SectorFormat");
            this.label_SectorFormat.Name = "label_SectorFormat";
            // 
            // uc_mkscd1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboBox_SectorFormat);
            this.Controls.Add(this.label_SectorFormat);
            this.Controls.Add(this.listView_ucmkscd1);
            this.Controls.Add(this.comboBox_cs_mkscd1);
            this.Controls.Add(this.label_pd_mkscd1);
            this.Controls.Add(this.label_cs_mkscd1);
            this.Name = "uc_mkscd1";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label_cs_mkscd1;
        private Label label_pd_mkscd1;
        public ComboBox comboBox_cs_mkscd1;
        public ListView listView_ucmkscd1;
        private ColumnHeader columnHeader_ucmkscd1_number;
        private ColumnHeader columnHeader_ucmkscd1_capa;
        private ImageList imageList_uc_mkscd1;
        private Label label_SectorFormat;
        public ComboBox comboBox_SectorFormat;
    }
}
