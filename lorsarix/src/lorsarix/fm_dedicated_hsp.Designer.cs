namespace lorsarix
{
    partial class fm_dedicated_hsp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_dedicated_hsp));
            this.label_hsp = new System.Windows.Forms.Label();
            this.listView_hsp = new System.Windows.Forms.ListView();
            this.columnHeader_array = new System.Windows.Forms.ColumnHeader();
            this.imageList_hsp = new System.Windows.Forms.ImageList(this.components);
            this.button_ok_hsp = new System.Windows.Forms.Button();
            this.button_cancel_hsp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_hsp
            // 
            resources.ApplyResources(this.label_hsp, "label_hsp");
            this.label_hsp.Name = "label_hsp";
            // 
            // listView_hsp
            // 
            this.listView_hsp.CheckBoxes = true;
            this.listView_hsp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_array});
            this.listView_hsp.FullRowSelect = true;
            this.listView_hsp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listView_hsp, "listView_hsp");
            this.listView_hsp.MultiSelect = false;
            this.listView_hsp.Name = "listView_hsp";
            this.listView_hsp.SmallImageList = this.imageList_hsp;
            this.listView_hsp.UseCompatibleStateImageBehavior = false;
            this.listView_hsp.View = System.Windows.Forms.View.Details;
            this.listView_hsp.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_hsp_ItemChecked);
            // 
            // columnHeader_array
            // 
            resources.ApplyResources(this.columnHeader_array, "columnHeader_array");
            // 
            // imageList_hsp
            // 
            this.imageList_hsp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_hsp.ImageStream")));
            this.imageList_hsp.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_hsp.Images.SetKeyName(0, "hsp_da_base");
            this.imageList_hsp.Images.SetKeyName(1, "hsp_da_normal");
            this.imageList_hsp.Images.SetKeyName(2, "hsp_da_warn");
            this.imageList_hsp.Images.SetKeyName(3, "hsp_da_err");
            // 
            // button_ok_hsp
            // 
            resources.ApplyResources(this.button_ok_hsp, "button_ok_hsp");
            this.button_ok_hsp.Name = "button_ok_hsp";
            this.button_ok_hsp.UseVisualStyleBackColor = true;
            this.button_ok_hsp.Click += new System.EventHandler(this.button_ok_hsp_Click);
            // 
            // button_cancel_hsp
            // 
            this.button_cancel_hsp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel_hsp, "button_cancel_hsp");
            this.button_cancel_hsp.Name = "button_cancel_hsp";
            this.button_cancel_hsp.UseVisualStyleBackColor = true;
            this.button_cancel_hsp.Click += new System.EventHandler(this.button_cancel_hsp_Click);
            // 
            // fm_dedicated_hsp
            // 
            this.AcceptButton = this.button_ok_hsp;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel_hsp;
            this.Controls.Add(this.button_cancel_hsp);
            this.Controls.Add(this.button_ok_hsp);
            this.Controls.Add(this.listView_hsp);
            this.Controls.Add(this.label_hsp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_dedicated_hsp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fm_dedicated_hsp_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_hsp;
        private System.Windows.Forms.ListView listView_hsp;
        private System.Windows.Forms.ColumnHeader columnHeader_array;
        private System.Windows.Forms.ImageList imageList_hsp;
        private System.Windows.Forms.Button button_ok_hsp;
        private System.Windows.Forms.Button button_cancel_hsp;
    }
}
