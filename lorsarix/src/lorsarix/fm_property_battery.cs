/*
 * Shows a read-only battery property dialog for the node selected in the main tree view. On load
 * it reads the cache context, looks up that node's controller info through config_util, builds the
 * title from the battery type, and adds one status row only when battery support is on. OK and
 * Cancel both dispose the form, and Apply stays disabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using zenterex;
using static lorsarix.cache_system;

namespace lorsarix
{
    public partial class fm_property_battery : System.Windows.Forms.Form
    {



        System.Resources.ResourceManager zenterex_res = new System.Resources.ResourceManager(typeof(zenterex_resource));
        private application app;
        private cache_context ctx;
        private config_util cfu;
        private edamtreenode node;
        private ctrl_info node_ctrlinfo;
		public fm_property_battery(application app)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
            this.app = app;
		}

        private void fm_property_battery_Load(object sender, EventArgs e)
        {
            ctx = app.cache.get_cache();
            cfu = new config_util(ctx);
            // The cast assumes the selected tree node is an edamtreenode; its ctrlno picks which
            // controller's info is read below.
            node = (edamtreenode) app.viewctrl.form_main.treeView_main.SelectedNode;

            String[] value = new String[2];

            node_ctrlinfo = cfu.get_ctrl_info(node.ctrlno);

            this.Text = cfu.get_bbutype_string(node_ctrlinfo.battery_type) +   zenterex_res.GetString("PROP_DIALOG_MESS");

            this.button_property_battery_apply.Enabled = false;
            this.button_property_battery_cancel.Enabled = true;
            this.button_property_battery_ok.Enabled = true;

            // A status row is added only when support_battery is FEATURE_FLAG_ON; otherwise the grid stays empty
            // and only the title shows the battery type.
            if (node_ctrlinfo.support_battery == CODE.FEATURE_FLAG_ON)
            {
                value[0] = zenterex_res.GetString("PROP_STATUS");
                value[1] = cfu.get_bbustate_string(node_ctrlinfo.battery_status);
                this.dataGridView_prop_battery.Rows.Add(value);
            }

            // Clearing the current cell leaves no row highlighted when the dialog opens.
            this.dataGridView_prop_battery.CurrentCell = null;
            // The value column only grows to fit its widest cell and never shrinks; for example,
            // width 100 with preferred width 140 becomes 140, while width 160 stays 160.
            if (this.dataGridView_prop_battery.Columns[1].Width <= this.dataGridView_prop_battery.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true))
            {
                this.dataGridView_prop_battery.Columns[1].Width = this.dataGridView_prop_battery.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
            }
        }

        private void button_property_battery_ok_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void button_property_battery_cancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        private void dataGridView_prop_battery_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled keeps the grid from acting on that key.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
    }
}
