namespace lorsarix
{
    partial class fm_property_ctrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_property_ctrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl_property_ctrl = new System.Windows.Forms.TabControl();
            this.tabPage_general = new System.Windows.Forms.TabPage();
            this.dataGridView_prop_ctrl = new System.Windows.Forms.DataGridView();
            this.Column_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage_option = new System.Windows.Forms.TabPage();
            this.dataGridView_property_opt = new System.Windows.Forms.DataGridView();
            this.Column_fm_prop_ctrl_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_fm_prop_ctrl_value = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.button_ok_property_ctrl = new System.Windows.Forms.Button();
            this.button_cancel_property_ctrl = new System.Windows.Forms.Button();
            this.button_apply_property_ctrl = new System.Windows.Forms.Button();
            this.tabControl_property_ctrl.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_ctrl)).BeginInit();
            this.tabPage_option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_property_opt)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_property_ctrl
            // 
            this.tabControl_property_ctrl.Controls.Add(this.tabPage_general);
            this.tabControl_property_ctrl.Controls.Add(this.tabPage_option);
            resources.ApplyResources(this.tabControl_property_ctrl, "tabControl_property_ctrl");
            this.tabControl_property_ctrl.Name = "tabControl_property_ctrl";
            this.tabControl_property_ctrl.SelectedIndex = 0;
            // 
            // tabPage_general
            // 
            this.tabPage_general.Controls.Add(this.dataGridView_prop_ctrl);
            resources.ApplyResources(this.tabPage_general, "tabPage_general");
            this.tabPage_general.Name = "tabPage_general";
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // dataGridView_prop_ctrl
            // 
            this.dataGridView_prop_ctrl.AllowUserToAddRows = false;
            this.dataGridView_prop_ctrl.AllowUserToResizeColumns = false;
            this.dataGridView_prop_ctrl.AllowUserToResizeRows = false;
            this.dataGridView_prop_ctrl.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_prop_ctrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_prop_ctrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_prop_ctrl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_item,
            this.Column_value});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_prop_ctrl.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView_prop_ctrl, "dataGridView_prop_ctrl");
            this.dataGridView_prop_ctrl.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_prop_ctrl.Name = "dataGridView_prop_ctrl";
            this.dataGridView_prop_ctrl.ReadOnly = true;
            this.dataGridView_prop_ctrl.RowHeadersVisible = false;
            this.dataGridView_prop_ctrl.RowTemplate.Height = 21;
            this.dataGridView_prop_ctrl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_prop_ctrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_prop_ctrl_KeyDown);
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
            this.Column_fm_prop_ctrl_item,
            this.Column_fm_prop_ctrl_value});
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
            this.dataGridView_property_opt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_property_opt_CellClick);
            // 
            // Column_fm_prop_ctrl_item
            // 
            resources.ApplyResources(this.Column_fm_prop_ctrl_item, "Column_fm_prop_ctrl_item");
            this.Column_fm_prop_ctrl_item.Name = "Column_fm_prop_ctrl_item";
            this.Column_fm_prop_ctrl_item.ReadOnly = true;
            this.Column_fm_prop_ctrl_item.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_fm_prop_ctrl_value
            // 
            resources.ApplyResources(this.Column_fm_prop_ctrl_value, "Column_fm_prop_ctrl_value");
            this.Column_fm_prop_ctrl_value.Name = "Column_fm_prop_ctrl_value";
            this.Column_fm_prop_ctrl_value.ReadOnly = true;
            // 
            // button_ok_property_ctrl
            // 
            resources.ApplyResources(this.button_ok_property_ctrl, "button_ok_property_ctrl");
            this.button_ok_property_ctrl.Name = "button_ok_property_ctrl";
            this.button_ok_property_ctrl.UseVisualStyleBackColor = true;
            this.button_ok_property_ctrl.Click += new System.EventHandler(this.button_ok_property_ctrl_Click);
            // 
            // button_cancel_property_ctrl
            // 
            this.button_cancel_property_ctrl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_cancel_property_ctrl, "button_cancel_property_ctrl");
            this.button_cancel_property_ctrl.Name = "button_cancel_property_ctrl";
            this.button_cancel_property_ctrl.UseVisualStyleBackColor = true;
            this.button_cancel_property_ctrl.Click += new System.EventHandler(this.button_cancel_property_ctrl_Click);
            // 
            // button_apply_property_ctrl
            // 
            resources.ApplyResources(this.button_apply_property_ctrl, "button_apply_property_ctrl");
            this.button_apply_property_ctrl.Name = "button_apply_property_ctrl";
            this.button_apply_property_ctrl.UseVisualStyleBackColor = true;
            this.button_apply_property_ctrl.Click += new System.EventHandler(this.button_apply_property_ctrl_Click);
            // 
            // fm_property_ctrl
            // 
            this.AcceptButton = this.button_ok_property_ctrl;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel_property_ctrl;
            this.Controls.Add(this.button_apply_property_ctrl);
            this.Controls.Add(this.button_cancel_property_ctrl);
            this.Controls.Add(this.button_ok_property_ctrl);
            this.Controls.Add(this.tabControl_property_ctrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_property_ctrl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fm_property_ctrl_Load);
            this.tabControl_property_ctrl.ResumeLayout(false);
            this.tabPage_general.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_ctrl)).EndInit();
            this.tabPage_option.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_property_opt)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl_property_ctrl;
        private System.Windows.Forms.TabPage tabPage_general;
        private System.Windows.Forms.TabPage tabPage_option;
        private System.Windows.Forms.Button button_ok_property_ctrl;
        private System.Windows.Forms.Button button_cancel_property_ctrl;
        private System.Windows.Forms.Button button_apply_property_ctrl;
        private System.Windows.Forms.DataGridView dataGridView_property_opt;
        private System.Windows.Forms.DataGridView dataGridView_prop_ctrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_fm_prop_ctrl_item;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_fm_prop_ctrl_value;
    }
}
