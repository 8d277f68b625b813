using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsarix
{
    partial class uc_mkscd2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_mkscd2));
            this.listView_mkscd2 = new System.Windows.Forms.ListView();
            this.columnHeader_mkscd2_list_number = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_mkscd2_list_capacity = new System.Windows.Forms.ColumnHeader();
            this.imageList_uc_mkscd = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // listView_mkscd2
            // 
            this.listView_mkscd2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_mkscd2_list_number,
            this.columnHeader_mkscd2_list_capacity});
            this.listView_mkscd2.FullRowSelect = true;
            this.listView_mkscd2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listView_mkscd2, "listView_mkscd2");
            this.listView_mkscd2.Name = "listView_mkscd2";
            this.listView_mkscd2.SmallImageList = this.imageList_uc_mkscd;
            this.listView_mkscd2.UseCompatibleStateImageBehavior = false;
            this.listView_mkscd2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_mkscd2_list_number
            // 
            resources.ApplyResources(this.columnHeader_mkscd2_list_number, "columnHeader_mkscd2_list_number");
            // 
            // columnHeader_mkscd2_list_capacity
            // 
            resources.ApplyResources(this.columnHeader_mkscd2_list_capacity, "columnHeader_mkscd2_list_capacity");
            // 
            // imageList_uc_mkscd
            // 
            this.imageList_uc_mkscd.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_uc_mkscd.ImageStream")));
            this.imageList_uc_mkscd.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_uc_mkscd.Images.SetKeyName(0, "ld_ssd_n.bmp");
            // 
            // uc_mkscd2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.listView_mkscd2);
            this.Name = "uc_mkscd2";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        public ListView listView_mkscd2;
        public ColumnHeader columnHeader_mkscd2_list_number;
        public ColumnHeader columnHeader_mkscd2_list_capacity;
        private ImageList imageList_uc_mkscd;
    }
}
