using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lorsarix
{
    partial class uc_simpleld3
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_simpleld3));
            this.listView_simpleld3 = new System.Windows.Forms.ListView();
            this.columnHeader_simpleld3_number = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_simpleld3_level = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_simpleld3_capacity = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_simpleld3_stripe = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_simpleld3_init = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_simpleld3_cache = new System.Windows.Forms.ColumnHeader();
            this.imageList_uc_simpleld3 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // listView_simpleld3
            // 
            this.listView_simpleld3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_simpleld3_number,
            this.columnHeader_simpleld3_level,
            this.columnHeader_simpleld3_capacity,
            this.columnHeader_simpleld3_stripe,
            this.columnHeader_simpleld3_init,
            this.columnHeader_simpleld3_cache});
            this.listView_simpleld3.FullRowSelect = true;
            this.listView_simpleld3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listView_simpleld3, "listView_simpleld3");
            this.listView_simpleld3.Name = "listView_simpleld3";
            this.listView_simpleld3.SmallImageList = this.imageList_uc_simpleld3;
            this.listView_simpleld3.UseCompatibleStateImageBehavior = false;
            this.listView_simpleld3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_simpleld3_number
            // 
            resources.ApplyResources(this.columnHeader_simpleld3_number, "columnHeader_simpleld3_number");
            // 
            // columnHeader_simpleld3_level
            // 
            resources.ApplyResources(this.columnHeader_simpleld3_level, "columnHeader_simpleld3_level");
            // 
            // columnHeader_simpleld3_capacity
            // 
            resources.ApplyResources(this.columnHeader_simpleld3_capacity, "columnHeader_simpleld3_capacity");
            // 
            // columnHeader_simpleld3_stripe
            // 
            resources.ApplyResources(this.columnHeader_simpleld3_stripe, "columnHeader_simpleld3_stripe");
            // 
            // columnHeader_simpleld3_init
            // 
            resources.ApplyResources(this.columnHeader_simpleld3_init, "columnHeader_simpleld3_init");
            // 
            // columnHeader_simpleld3_cache
            // 
            resources.ApplyResources(this.columnHeader_simpleld3_cache, "columnHeader_simpleld3_cache");
            // 
            // imageList_uc_simpleld3
            // 
            this.imageList_uc_simpleld3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_uc_simpleld3.ImageStream")));
            this.imageList_uc_simpleld3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_uc_simpleld3.Images.SetKeyName(0, "ld_n.bmp");
            // 
            // uc_simpleld3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.listView_simpleld3);
            this.Name = "uc_simpleld3";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        public ListView listView_simpleld3;
        private ColumnHeader columnHeader_simpleld3_number;
        private ColumnHeader columnHeader_simpleld3_level;
        private ColumnHeader columnHeader_simpleld3_capacity;
        private ColumnHeader columnHeader_simpleld3_stripe;
        private ColumnHeader columnHeader_simpleld3_init;
        private ColumnHeader columnHeader_simpleld3_cache;
        private ImageList imageList_uc_simpleld3;
    }
}
