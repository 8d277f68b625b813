namespace lorsarix
{
    partial class fm_main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_main));
            this.splitContainer_main = new System.Windows.Forms.SplitContainer();
            this.treeView_main = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageList_main = new System.Windows.Forms.ImageList(this.components);
            this.listView_ope = new System.Windows.Forms.ListView();
            this.columnHeader_ope = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_ctrl = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_target = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_status = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).BeginInit();
            this.splitContainer_main.Panel1.SuspendLayout();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_main
            // 
            resources.ApplyResources(this.splitContainer_main, "splitContainer_main");
            this.splitContainer_main.Name = "splitContainer_main";
            // 
            // splitContainer_main.Panel1
            // 
            this.splitContainer_main.Panel1.Controls.Add(this.treeView_main);
            // 
            // splitContainer_main.Panel2
            // 
            this.splitContainer_main.Panel2.Controls.Add(this.listView_ope);
            // 
            // treeView_main
            // 
            this.treeView_main.ContextMenuStrip = this.contextMenuStrip_main;
            resources.ApplyResources(this.treeView_main, "treeView_main");
            this.treeView_main.HideSelection = false;
            this.treeView_main.ImageList = this.imageList_main;
            this.treeView_main.Name = "treeView_main";
            this.treeView_main.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_main_NodeMouseClick);
            // 
            // contextMenuStrip_main
            // 
            this.contextMenuStrip_main.Name = "contextMenuStrip_main";
            resources.ApplyResources(this.contextMenuStrip_main, "contextMenuStrip_main");
            this.contextMenuStrip_main.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_main_Opening);
            // 
            // imageList_main
            // 
            this.imageList_main.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_main.ImageStream")));
            this.imageList_main.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listView_ope
            // 
            this.listView_ope.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_ope,
            this.columnHeader_ctrl,
            this.columnHeader_target,
            this.columnHeader_status});
            resources.ApplyResources(this.listView_ope, "listView_ope");
            this.listView_ope.FullRowSelect = true;
            this.listView_ope.Name = "listView_ope";
            this.listView_ope.UseCompatibleStateImageBehavior = false;
            this.listView_ope.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_ope
            // 
            resources.ApplyResources(this.columnHeader_ope, "columnHeader_ope");
            // 
            // columnHeader_ctrl
            // 
            resources.ApplyResources(this.columnHeader_ctrl, "columnHeader_ctrl");
            // 
            // columnHeader_target
            // 
            resources.ApplyResources(this.columnHeader_target, "columnHeader_target");
            // 
            // columnHeader_status
            // 
            resources.ApplyResources(this.columnHeader_status, "columnHeader_status");
            // 
            // fm_main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_main);
            this.Name = "fm_main";
            this.Load += new System.EventHandler(this.main_fm_load);
            this.splitContainer_main.Panel1.ResumeLayout(false);
            this.splitContainer_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_main)).EndInit();
            this.splitContainer_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer_main;
        public System.Windows.Forms.TreeView treeView_main;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_main;
        private System.Windows.Forms.ImageList imageList_main;
        public System.Windows.Forms.ListView listView_ope;
        private System.Windows.Forms.ColumnHeader columnHeader_ope;
        private System.Windows.Forms.ColumnHeader columnHeader_ctrl;
        private System.Windows.Forms.ColumnHeader columnHeader_target;
        private System.Windows.Forms.ColumnHeader columnHeader_status;
    }
}
