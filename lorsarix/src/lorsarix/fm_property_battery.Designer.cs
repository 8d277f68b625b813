namespace lorsarix
{
    partial class fm_property_battery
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_property_battery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_property_battery_ok = new System.Windows.Forms.Button();
            this.button_property_battery_cancel = new System.Windows.Forms.Button();
            this.button_property_battery_apply = new System.Windows.Forms.Button();
            this.tabControl_property_battery = new System.Windows.Forms.TabControl();
            this.tabPage_property = new System.Windows.Forms.TabPage();
            this.dataGridView_prop_battery = new System.Windows.Forms.DataGridView();
            this.Column_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl_property_battery.SuspendLayout();
            this.tabPage_property.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_battery)).BeginInit();
            this.SuspendLayout();
            // 
            // button_property_battery_ok
            // 
            resources.ApplyResources(this.button_property_battery_ok, "button_property_battery_ok");
            this.button_property_battery_ok.Name = "button_property_battery_ok";
            this.button_property_battery_ok.UseVisualStyleBackColor = true;
            this.button_property_battery_ok.Click += new System.EventHandler(this.button_property_battery_ok_Click);
            // 
            // button_property_battery_cancel
            // 
            this.button_property_battery_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_property_battery_cancel, "button_property_battery_cancel");
            this.button_property_battery_cancel.Name = "button_property_battery_cancel";
            this.button_property_battery_cancel.UseVisualStyleBackColor = true;
            this.button_property_battery_cancel.Click += new System.EventHandler(this.button_property_battery_cancel_Click);
            // 
            // button_property_battery_apply
            // 
            resources.ApplyResources(this.button_property_battery_apply, "button_property_battery_apply");
            this.button_property_battery_apply.Name = "button_property_battery_apply";
            this.button_property_battery_apply.UseVisualStyleBackColor = true;
            // 
            // tabControl_property_battery
            // 
            this.tabControl_property_battery.Controls.Add(this.tabPage_property);
            resources.ApplyResources(this.tabControl_property_battery, "tabControl_property_battery");
            this.tabControl_property_battery.Name = "tabControl_property_battery";
            this.tabControl_property_battery.SelectedIndex = 0;
            // 
            // tabPage_property
            // 
            this.tabPage_property.Controls.Add(this.dataGridView_prop_battery);
            resources.ApplyResources(this.tabPage_property, "tabPage_property");
            this.tabPage_property.Name = "tabPage_property";
            this.tabPage_property.UseVisualStyleBackColor = true;
            // 
            // dataGridView_prop_battery
            // 
            this.dataGridView_prop_battery.AllowUserToAddRows = false;
            this.dataGridView_prop_battery.AllowUserToResizeColumns = false;
            this.dataGridView_prop_battery.AllowUserToResizeRows = false;
            this.dataGridView_prop_battery.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_prop_battery.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_prop_battery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_prop_battery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_item,
            this.Column_value});
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_prop_battery.DefaultCellStyle = dataGridViewCellStyle;
            resources.ApplyResources(this.dataGridView_prop_battery, "dataGridView_prop_battery");
            this.dataGridView_prop_battery.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_prop_battery.Name = "dataGridView_prop_battery";
            this.dataGridView_prop_battery.ReadOnly = true;
            this.dataGridView_prop_battery.RowHeadersVisible = false;
            this.dataGridView_prop_battery.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_prop_battery.RowTemplate.Height = 21;
            this.dataGridView_prop_battery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_prop_battery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_prop_battery_KeyDown);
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
            // fm_property_battery
            // 
            this.AcceptButton = this.button_property_battery_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_property_battery_cancel;
            this.Controls.Add(this.tabControl_property_battery);
            this.Controls.Add(this.button_property_battery_apply);
            this.Controls.Add(this.button_property_battery_cancel);
            this.Controls.Add(this.button_property_battery_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_property_battery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fm_property_battery_Load);
            this.tabControl_property_battery.ResumeLayout(false);
            this.tabPage_property.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_battery)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.Button button_property_battery_ok;
        private System.Windows.Forms.Button button_property_battery_cancel;
        private System.Windows.Forms.Button button_property_battery_apply;
        private System.Windows.Forms.TabControl tabControl_property_battery;
        private System.Windows.Forms.TabPage tabPage_property;
        private System.Windows.Forms.DataGridView dataGridView_prop_battery;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_item;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_value;
    }
}
