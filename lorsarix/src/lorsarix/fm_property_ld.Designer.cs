namespace lorsarix
{
    partial class fm_property_ld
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_property_ld));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl_property_ld = new System.Windows.Forms.TabControl();
            this.tabPage_general = new System.Windows.Forms.TabPage();
            this.dataGridView_prop_ld = new System.Windows.Forms.DataGridView();
            this.Column_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_option = new System.Windows.Forms.TabPage();
            this.dataGridView_property_opt = new System.Windows.Forms.DataGridView();
            this.Column_fm_prop_ld_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_ok_property_ld = new System.Windows.Forms.Button();
            this.button_cancel_property_ld = new System.Windows.Forms.Button();
            this.button_apply_property_ld = new System.Windows.Forms.Button();
            this.tabControl_property_ld.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_ld)).BeginInit();
            this.tabPage_option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_property_opt)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_property_ld
            // 
            this.tabControl_property_ld.Controls.Add(this.tabPage_general);
            this.tabControl_property_ld.Controls.Add(this.tabPage_option);
            resources.ApplyResources(this.tabControl_property_ld, "tabControl_property_ld");
            this.tabControl_property_ld.Name = "tabControl_property_ld";
            this.tabControl_property_ld.SelectedIndex = 0;
            // 
            // tabPage_general
            // 
            this.tabPage_general.Controls.Add(this.dataGridView_prop_ld);
            resources.ApplyResources(this.tabPage_general, "tabPage_general");
            this.tabPage_general.Name = "tabPage_general";
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // dataGridView_prop_ld
            // 
            this.dataGridView_prop_ld.AllowUserToAddRows = false;
            this.dataGridView_prop_ld.AllowUserToResizeColumns = false;
            this.dataGridView_prop_ld.AllowUserToResizeRows = false;
            this.dataGridView_prop_ld.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_prop_ld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_prop_ld.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_prop_ld.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_item,
            this.Column_value});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_prop_ld.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView_prop_ld, "dataGridView_prop_ld");
            this.dataGridView_prop_ld.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_prop_ld.Name = "dataGridView_prop_ld";
            this.dataGridView_prop_ld.ReadOnly = true;
            this.dataGridView_prop_ld.RowHeadersVisible = false;
            this.dataGridView_prop_ld.RowTemplate.Height = 21;
            this.dataGridView_prop_ld.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_prop_ld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_prop_ld_KeyDown);
            // 
            // Column_item
            // 
            resources.ApplyResources(this.Column_item, "Column_item");
            this.Column_item.Name = "Column_item";
            this.Column_item.ReadOnly = true;
            this.Column_item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_value
            // 
            resources.ApplyResources(this.Column_value, "Column_value");
            this.Column_value.Name = "Column_value";
            this.Column_value.ReadOnly = true;
            this.Column_value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage_option
            // 
            this.tabPage_option.Controls.Add(this.dataGridView_property_opt);
            resources.ApplyResources(this.tabPage_option, "tabPage_option");
            this.tabPage_option.Name = "tabPage_option";
            this.tabPage_option.UseVisualStyleBackColor = true;
            // 
            // dataGridView_property_opt
            // 
            this.dataGridView_property_opt.AllowUserToAddRows = false;
            this.dataGridView_property_opt.AllowUserToResizeColumns = false;
            this.dataGridView_property_opt.AllowUserToResizeRows = false;
            this.dataGridView_property_opt.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_property_opt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_property_opt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_property_opt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_fm_prop_ld_item});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_property_opt.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridView_property_opt, "dataGridView_property_opt");
            this.dataGridView_property_opt.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_property_opt.MultiSelect = false;
            this.dataGridView_property_opt.Name = "dataGridView_property_opt";
            this.dataGridView_property_opt.RowHeadersVisible = false;
            this.dataGridView_property_opt.RowTemplate.Height = 21;
            this.dataGridView_property_opt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_property_opt.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_property_opt_CellBeginEdit);
            this.dataGridView_property_opt.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_property_opt_CellMouseLeave);
            this.dataGridView_property_opt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_property_opt_CellEnter);
            // 
            // Column_fm_prop_ld_item
            // 
            resources.ApplyResources(this.Column_fm_prop_ld_item, "Column_fm_prop_ld_item");
            this.Column_fm_prop_ld_item.Name = "Column_fm_prop_ld_item";
            this.Column_fm_prop_ld_item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button_ok_property_ld
            // 
            resources.ApplyResources(this.button_ok_property_ld, "button_ok_property_ld");
            this.button_ok_property_ld.Name = "button_ok_property_ld";
            this.button_ok_property_ld.UseVisualStyleBackColor = true;
            this.button_ok_property_ld.Click += new System.EventHandler(this.button_ok_property_ld_Click);
            // 
            // button_cancel_property_ld
            // 
            this.button_cancel_property_ld.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel_property_ld, "button_cancel_property_ld");
            this.button_cancel_property_ld.Name = "button_cancel_property_ld";
            this.button_cancel_property_ld.UseVisualStyleBackColor = true;
            this.button_cancel_property_ld.Click += new System.EventHandler(this.button_cancel_property_ld_Click);
            // 
            // button_apply_property_ld
            // 
            resources.ApplyResources(this.button_apply_property_ld, "button_apply_property_ld");
            this.button_apply_property_ld.Name = "button_apply_property_ld";
            this.button_apply_property_ld.UseVisualStyleBackColor = true;
            this.button_apply_property_ld.Click += new System.EventHandler(this.button_apply_property_ld_Click);
            // 
            // fm_property_ld
            // 
            this.AcceptButton = this.button_ok_property_ld;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel_property_ld;
            this.Controls.Add(this.button_apply_property_ld);
            this.Controls.Add(this.button_cancel_property_ld);
            this.Controls.Add(this.button_ok_property_ld);
            this.Controls.Add(this.tabControl_property_ld);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_property_ld";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fm_property_ld_Load);
            this.tabControl_property_ld.ResumeLayout(false);
            this.tabPage_general.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_ld)).EndInit();
            this.tabPage_option.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_property_opt)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl_property_ld;
        private System.Windows.Forms.TabPage tabPage_general;
        private System.Windows.Forms.TabPage tabPage_option;
        private System.Windows.Forms.Button button_ok_property_ld;
        private System.Windows.Forms.Button button_cancel_property_ld;
        private System.Windows.Forms.Button button_apply_property_ld;
        private System.Windows.Forms.DataGridView dataGridView_property_opt;
        private System.Windows.Forms.DataGridView dataGridView_prop_ld;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_fm_prop_ld_item;
    }
}
