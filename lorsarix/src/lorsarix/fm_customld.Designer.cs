using System;
using System.Windows.Forms;

namespace lorsarix
{
    partial class fm_customld
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_customld;
        public ListView listView_customld;
        private ColumnHeader columnHeader_ld;
        private ColumnHeader columnHeader_level;
        private ColumnHeader columnHeader_capa;
        private ColumnHeader columnHeader_stripe;
        private ColumnHeader columnHeader_cache;
        private ColumnHeader columnHeader_init;
        private Button button_customld_add;
        private Button button_customld_ok;
        private Button button_customld_cancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_customld));
            this.label_customld = new Label();
            this.listView_customld = new ListView();
            this.columnHeader_ld = new ColumnHeader();
            this.columnHeader_level = new ColumnHeader();
            this.columnHeader_capa = new ColumnHeader();
            this.columnHeader_stripe = new ColumnHeader();
            this.columnHeader_cache = new ColumnHeader();
            this.columnHeader_init = new ColumnHeader();
            this.button_customld_add = new Button();
            this.button_customld_ok = new Button();
            this.button_customld_cancel = new Button();
            this.SuspendLayout();
            // 
            // label_customld
            // 
            resources.ApplyResources(this.label_customld, "label_customld");
            this.label_customld.Name = "label_customld";
            // 
            // listView_customld
            // 
            this.listView_customld.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader_ld,
            this.columnHeader_level,
            this.columnHeader_capa,
            this.columnHeader_stripe,
            this.columnHeader_cache,
            this.columnHeader_init});
            this.listView_customld.FullRowSelect = true;
            this.listView_customld.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.listView_customld, "listView_customld");
            this.listView_customld.Name = "listView_customld";
            this.listView_customld.UseCompatibleStateImageBehavior = false;
            this.listView_customld.View = View.Details;
            // 
            // columnHeader_ld
            // 
            resources.ApplyResources(this.columnHeader_ld, "columnHeader_ld");
            // 
            // columnHeader_level
            // 
            resources.ApplyResources(this.columnHeader_level, "columnHeader_level");
            // 
            // columnHeader_capa
            // 
            resources.ApplyResources(this.columnHeader_capa, "columnHeader_capa");
            // 
            // columnHeader_stripe
            // 
            resources.ApplyResources(this.columnHeader_stripe, "columnHeader_stripe");
            // 
            // columnHeader_cache
            // 
            resources.ApplyResources(this.columnHeader_cache, "columnHeader_cache");
            // 
            // columnHeader_init
            // 
            resources.ApplyResources(this.columnHeader_init, "columnHeader_init");
            // 
            // button_customld_add
            // 
            resources.ApplyResources(this.button_customld_add, "button_customld_add");
            this.button_customld_add.Name = "button_customld_add";
            this.button_customld_add.UseVisualStyleBackColor = true;
            this.button_customld_add.Click += new EventHandler(this.button_customld_add_Click);
            // 
            // button_customld_ok
            // 
            resources.ApplyResources(this.button_customld_ok, "button_customld_ok");
            this.button_customld_ok.Name = "button_customld_ok";
            this.button_customld_ok.UseVisualStyleBackColor = true;
            this.button_customld_ok.Click += new EventHandler(this.button_customld_ok_Click);
            // 
            // button_customld_cancel
            // 
            this.button_customld_cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_customld_cancel, "button_customld_cancel");
            this.button_customld_cancel.Name = "button_customld_cancel";
            this.button_customld_cancel.UseVisualStyleBackColor = true;
            this.button_customld_cancel.Click += new EventHandler(this.button_customld_cancel_Click);
            // 
            // fm_customld
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_customld_cancel;
            this.Controls.Add(this.button_customld_cancel);
            this.Controls.Add(this.button_customld_ok);
            this.Controls.Add(this.button_customld_add);
            this.Controls.Add(this.listView_customld);
            this.Controls.Add(this.label_customld);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_customld";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.fm_customld_Load);
            this.ResumeLayout(false);
        }
    }
}
