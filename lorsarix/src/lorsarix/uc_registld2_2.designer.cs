using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace lorsarix
{
    partial class uc_registld2_2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_registld2_2));
            this.label_uc_registld2_2_type = new System.Windows.Forms.Label();
            this.label_uc_registld2_2_pd = new System.Windows.Forms.Label();
            this.comboBox_uc_registld2_2 = new System.Windows.Forms.ComboBox();
            this.listView_uc_registld2_2 = new System.Windows.Forms.ListView();
            this.columnHeader_uc_registld2_2_number = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_uc_registld2_2_capa = new System.Windows.Forms.ColumnHeader();
            this.imageList_uc_registld2_2 = new System.Windows.Forms.ImageList(this.components);
            this.comboBox_SectorFormat = new System.Windows.Forms.ComboBox();
            this.label_SectorFormat = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_uc_registld2_2_type
            // 
            resources.ApplyResources(this.label_uc_registld2_2_type, "label_uc_registld2_2_type");
            this.label_uc_registld2_2_type.Name = "label_uc_registld2_2_type";
            // 
            // label_uc_registld2_2_pd
            // 
            resources.ApplyResources(this.label_uc_registld2_2_pd, "label_uc_registld2_2_pd");
            this.label_uc_registld2_2_pd.Name = "label_uc_registld2_2_pd";
            // 
            // comboBox_uc_registld2_2
            // 
            this.comboBox_uc_registld2_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_uc_registld2_2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_uc_registld2_2, "comboBox_uc_registld2_2");
            this.comboBox_uc_registld2_2.Name = "comboBox_uc_registld2_2";
            // 
            // listView_uc_registld2_2
            // 
            this.listView_uc_registld2_2.CheckBoxes = true;
            this.listView_uc_registld2_2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_uc_registld2_2_number,
            this.columnHeader_uc_registld2_2_capa});
            this.listView_uc_registld2_2.FullRowSelect = true;
            this.listView_uc_registld2_2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listView_uc_registld2_2, "listView_uc_registld2_2");
            this.listView_uc_registld2_2.Name = "listView_uc_registld2_2";
            this.listView_uc_registld2_2.SmallImageList = this.imageList_uc_registld2_2;
            this.listView_uc_registld2_2.UseCompatibleStateImageBehavior = false;
            this.listView_uc_registld2_2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_uc_registld2_2_number
            // 
            resources.ApplyResources(this.columnHeader_uc_registld2_2_number, "columnHeader_uc_registld2_2_number");
            // 
            // columnHeader_uc_registld2_2_capa
            // 
            resources.ApplyResources(this.columnHeader_uc_registld2_2_capa, "columnHeader_uc_registld2_2_capa");
            // 
            // imageList_uc_registld2_2
            // 
            this.imageList_uc_registld2_2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_uc_registld2_2.ImageStream")));
            this.imageList_uc_registld2_2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_uc_registld2_2.Images.SetKeyName(0, "pd_rdy_n.bmp");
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
            // uc_registld2_2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboBox_SectorFormat);
            this.Controls.Add(this.label_SectorFormat);
            this.Controls.Add(this.listView_uc_registld2_2);
            this.Controls.Add(this.comboBox_uc_registld2_2);
            this.Controls.Add(this.label_uc_registld2_2_pd);
            this.Controls.Add(this.label_uc_registld2_2_type);
            this.Name = "uc_registld2_2";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Label label_uc_registld2_2_type;
        public Label label_uc_registld2_2_pd;
        public ComboBox comboBox_uc_registld2_2;
        public ListView listView_uc_registld2_2;
        public ColumnHeader columnHeader_uc_registld2_2_number;
        public ColumnHeader columnHeader_uc_registld2_2_capa;
        private ImageList imageList_uc_registld2_2;
        public Label label_SectorFormat;
        public ComboBox comboBox_SectorFormat;
    }
}
