/*
 * Shows a read-only properties dialog for the array behind the node selected in the main window's
 * tree view. The constructor only builds the controls; all data is read in the Load handler. That
 * handler takes the cache context, fetches the config for the node's ctrlno, then the array entry
 * for the node's no. It fills a two-column grid with label/value rows: number, ID, sector format,
 * capacity, unused capacity, type, and one row per member PD. OK and Cancel both just dispose the
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Resources;

using static lorsarix.cache_system;

namespace lorsarix
{
    /// <summary>
    /// Display DA information
    /// </summary>
    public class fm_property_da : Form
    {
        // Resource Manager
        ResourceManager edam_res = new ResourceManager(typeof(zenterex_resource));

        /// <summary>
        /// Supplied by the constructor; Load reads its cache and the main form's tree selection, so
        /// an edamtreenode must be selected before the form loads.
        /// </summary>
        private application app;
        private cache_context ctx;
        private config_util cfu;
        private edamtreenode node;
        private zenterex.config cfg;
        /// <summary>
        /// Array entry for the selected node; every grid row except the PD locations is derived
        /// from it.
        /// </summary>
        private zenterex.array_config node_dainfo;

        private System.ComponentModel.IContainer components = null;
        private Button button_property_da_ok;
        private Button button_property_da_cancel;
        private Button button_property_da_apply;
        private TabControl tabControl_property_da;
        private TabPage tabPage_property;
        private DataGridView dataGridView_prop_da;
        private DataGridViewTextBoxColumn Column_item;
        private DataGridViewTextBoxColumn Column_value;

        /// <summary>
        /// fm_property_da
        /// </summary>
        /// <param name="app"></param>
        public fm_property_da(application app)
        {
            InitializeComponent();

            this.app = app;
        }

        /// <summary>
        /// form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fm_property_da_Load(object sender, EventArgs e)
        {
            // context
            ctx = app.cache.get_cache();

            // util
            cfu = new config_util(ctx);

            // Acquiring the selected nodes from Main page
            node = (edamtreenode)app.viewctrl.form_main.treeView_main.SelectedNode;

            // info config
            cfg = cfu.get_config(node.ctrlno);

            // Reused for every row: each Rows.Add takes the two current values into a new row, so
            // the array can be overwritten for the next one.
            string[] cv = new string[2];
            node_dainfo = cfu.get_array_config(cfg, node.no);

            // information array
            this.Text = edam_res.GetString("ARRAY_LIST_TEXT") + node_dainfo.array_no + " " + edam_res.GetString("PROP_DIALOG_MESS");

            // number
            cv[0] = edam_res.GetString("PROP_NUM");
            cv[1] = node_dainfo.array_no.ToString();
            dataGridView_prop_da.Rows.Add(cv);

            // ID of DA
            cv[0] = edam_res.GetString("PROP_ID");
            cv[1] = node_dainfo.array_id.ToString();
            dataGridView_prop_da.Rows.Add(cv);

            // sector of format
            cv[0] = edam_res.GetString("PROP_SECTOR_FORMAT");
            cv[1] = cfu.get_sector_format_string(node_dainfo.sector_format);
            dataGridView_prop_da.Rows.Add(cv);

            // Capacity
            string cap_str;
            if (node_dainfo.sector_format == zenterex.CODE.SECTOR_FORMAT_512 || node_dainfo.sector_format == zenterex.CODE.SECTOR_FORMAT_512E)
            {
                // Total capacity is member count times blocks, divided by the format's divisor
                // with integer division, so anything below one unit shows as "0GB". The "#,###0"
                // format adds group separators, e.g. 1234 becomes "1,234GB".
                long cap = (node_dainfo.pd_list.Count * node_dainfo.blocks) / ZENTEREX_CONST.CHANGE_GB;
                cap_str = cap.ToString("#,###0") + "GB";
            }
            else if (node_dainfo.sector_format == zenterex.CODE.SECTOR_FORMAT_4KN)
            {
                // 4Kn sectors use their own divisor; the computation is otherwise the same as for
                // 512 and 512e.
                long cap = (node_dainfo.pd_list.Count * node_dainfo.blocks) / ZENTEREX_CONST.CHANGE_GB_4K;
                cap_str = cap.ToString("#,###0") + "GB";
            }
            else
            {
                // Any other sector format gets the unknown text instead of a number.
                cap_str = edam_res.GetString("UNKNOWN_TEXT");
            }

            cv[0] = edam_res.GetString("PROP_CAPA");
            cv[1] = cap_str;
            dataGridView_prop_da.Rows.Add(cv);

            // unused capacity
            cv[0] = edam_res.GetString("PROP_UNUSED_CAPA");
            // If the array has no last LD, the unused-capacity row reuses the whole capacity
            // string below.
            ld_item last_ld = cfu.get_last_ld_item_in_array(cfg, node_dainfo.array_no);
            if (last_ld != null)
            {
                long free_num = 0;

                // Block just past the end of the last LD in the array.
                long ld_end_blocks = last_ld.start + last_ld.num;
                // Only the first free extent starting at or after that end is counted; free
                // extents before it are ignored. If none matches, free_num stays 0 and the row
                // shows "0GB".
                for (int i = 0; i < node_dainfo.free_blocks_list.Count; i++)
                {
                    if (node_dainfo.free_blocks_list[i].start >= ld_end_blocks)
                    {
                        free_num = node_dainfo.free_blocks_list[i].num;
                        break;
                    }
                }


                long free_cap = 0;
                if (node_dainfo.sector_format == zenterex.CODE.SECTOR_FORMAT_512 ||
                    node_dainfo.sector_format == zenterex.CODE.SECTOR_FORMAT_512E)
                {
                    // Scaled the same way as total capacity: member count times free blocks over
                    // the divisor.
                    free_cap = (node_dainfo.pd_list.Count * free_num) / ZENTEREX_CONST.CHANGE_GB;
                    cv[1] = free_cap.ToString("#,###0") + "GB";
                }
                else if (node_dainfo.sector_format == zenterex.CODE.SECTOR_FORMAT_4KN)
                {
                    free_cap = (node_dainfo.pd_list.Count * free_num) / ZENTEREX_CONST.CHANGE_GB_4K;
                    cv[1] = free_cap.ToString("#,###0") + "GB";
                }
                else
                {
                    cv[1] = edam_res.GetString("UNKNOWN_TEXT");
                }
            }
            else
            {
                // cap_str may itself be the unknown text when the sector format was unrecognised.
                cv[1] = cap_str;
            }

            dataGridView_prop_da.Rows.Add(cv);

            // DA Type
            cv[0] = edam_res.GetString("PROP_DA_TYPE");
            cv[1] = cfu.get_datype_string(node_dainfo.array_type);
            dataGridView_prop_da.Rows.Add(cv); ;

            // Registered PDs list of DA
            int da_list_no = 1;

            // Sorts the array entry's own list in place, so PD rows appear in ascending PD number.
            node_dainfo.pd_list.Sort();

            for (int pl = 0; pl < node_dainfo.pd_list.Count; pl++)
            {
                // A PD number with no entry in pd_info_list gets no row and does not consume a
                // list number.
                for (int pc = 0; pc < cfg.pd_info_list.Count; pc++)
                {
                    if (node_dainfo.pd_list[pl] == cfg.pd_info_list[pc].pd_no)
                    {
                        // DA list1=enclosure:xx,slot:xx
                        if (node_dainfo.pd_list.Count == 1)
                        {
                            cv[0] = edam_res.GetString("DA_PROP_PD_LIST");
                        }
                        else
                        {
                            cv[0] = edam_res.GetString("DA_PROP_PD_LIST") + da_list_no.ToString();
                            da_list_no++;
                        }
                        cv[1] = cfu.get_pd_enclosure_str(cfg.pd_info_list[pc].enclosure_number)
                              + cfu.get_pd_slot_str(cfg.pd_info_list[pc].slot_number);

                        dataGridView_prop_da.Rows.Add(cv); ;
                        break;
                    }
                }
            }

            // buttons
            button_property_da_apply.Enabled = false;
            // Apply stays disabled; it has no click handler, and the dialog edits nothing.
            button_property_da_cancel.Enabled = true;

            button_property_da_ok.Enabled = true;

            // clear the selection
            dataGridView_prop_da.CurrentCell = null;

            // adjustment width of value filed
            if (dataGridView_prop_da.Columns[1].Width <= dataGridView_prop_da.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true))
            {
                dataGridView_prop_da.Columns[1].Width = dataGridView_prop_da.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true); ;
            }
        }

        private void button_property_da_ok_Click(object sender, EventArgs e)
        {
            // Dispose closes the dialog; OK and Cancel behave the same.
            Dispose();
        }

        private void button_property_da_cancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// dataGridView key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_prop_da_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is marked handled so the grid does nothing further with it.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: sizes, texts and positions come from the form's resources through
        /// ApplyResources. The Load, click and KeyDown handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_property_da));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.button_property_da_ok = new System.Windows.Forms.Button();
            this.button_property_da_cancel = new System.Windows.Forms.Button();
            this.button_property_da_apply = new System.Windows.Forms.Button();
            this.tabControl_property_da = new System.Windows.Forms.TabControl();
            this.tabPage_property = new System.Windows.Forms.TabPage();
            this.dataGridView_prop_da = new System.Windows.Forms.DataGridView();
            this.Column_item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl_property_da.SuspendLayout();
            this.tabPage_property.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_da)).BeginInit();
            this.SuspendLayout();
            // 
            // button_property_da_ok
            // 
            resources.ApplyResources(this.button_property_da_ok, "button_property_da_ok");
            this.button_property_da_ok.Name = "button_property_da_ok";
            this.button_property_da_ok.UseVisualStyleBackColor = true;
            this.button_property_da_ok.Click += new System.EventHandler(this.button_property_da_ok_Click);
            // 
            // button_property_da_cancel
            // 
            this.button_property_da_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_property_da_cancel, "button_property_da_cancel");
            this.button_property_da_cancel.Name = "button_property_da_cancel";
            this.button_property_da_cancel.UseVisualStyleBackColor = true;
            this.button_property_da_cancel.Click += new System.EventHandler(this.button_property_da_cancel_Click);
            // 
            // button_property_da_apply
            // 
            resources.ApplyResources(this.button_property_da_apply, "button_property_da_apply");
            this.button_property_da_apply.Name = "button_property_da_apply";
            this.button_property_da_apply.UseVisualStyleBackColor = true;
            // 
            // tabControl_property_da
            // 
            this.tabControl_property_da.Controls.Add(this.tabPage_property);
            resources.ApplyResources(this.tabControl_property_da, "tabControl_property_da");
            this.tabControl_property_da.Name = "tabControl_property_da";
            this.tabControl_property_da.SelectedIndex = 0;
            // 
            // tabPage_property
            // 
            this.tabPage_property.Controls.Add(this.dataGridView_prop_da);
            resources.ApplyResources(this.tabPage_property, "tabPage_property");
            this.tabPage_property.Name = "tabPage_property";
            this.tabPage_property.UseVisualStyleBackColor = true;
            // 
            // dataGridView_prop_da
            // 
            this.dataGridView_prop_da.AllowUserToAddRows = false;
            this.dataGridView_prop_da.AllowUserToResizeColumns = false;
            this.dataGridView_prop_da.AllowUserToResizeRows = false;
            this.dataGridView_prop_da.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_prop_da.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_prop_da.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_prop_da.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_item,
            this.Column_value});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_prop_da.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridView_prop_da, "dataGridView_prop_da");
            this.dataGridView_prop_da.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_prop_da.Name = "dataGridView_prop_da";
            this.dataGridView_prop_da.ReadOnly = true;
            this.dataGridView_prop_da.RowHeadersVisible = false;
            this.dataGridView_prop_da.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_prop_da.RowTemplate.Height = 21;
            this.dataGridView_prop_da.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_prop_da.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_prop_da_KeyDown);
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
            // fm_property_da
            // 
            this.AcceptButton = this.button_property_da_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_property_da_cancel;
            this.Controls.Add(this.tabControl_property_da);
            this.Controls.Add(this.button_property_da_apply);
            this.Controls.Add(this.button_property_da_cancel);
            this.Controls.Add(this.button_property_da_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_property_da";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fm_property_da_Load);
            this.tabControl_property_da.ResumeLayout(false);
            this.tabPage_property.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_prop_da)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
