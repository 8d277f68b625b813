/*
 * Shows a read-only grid of the selected controller's properties and a second grid of its
 * adjustable options, then sends the options the user changed to the controller. view_property
 * refreshes the cache, records its system counter and fills both grids. add_option stores each
 * option row's starting value and choice list under the row's tag, which chosen, is_changed and
 * mark_changes read back. change_command checks every row against its starting value and calls the
 * matching app.logic setter for each changed row, but only if the counter has not moved.
 * send_changes wraps that call and then closes the dialog, refills it, or reports the error and
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using zenterex;

namespace lorsarix
{
    /// <summary>
    /// The controller's properties, and its options: one row per option the controller supports,
    /// tagged CTRL_OPT_ITEM_TAG, with a combo cell of its choices. Apply / OK send the changed rows.
    /// </summary>
    public partial class fm_property_ctrl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Queues a window message and returns without waiting for it to be handled; it is called
        /// only from the os_fatal_exception handler, to pass the fatal-error dialog on to the main
        /// form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private static extern int PostMessage(int main_handle, int msg, int wParam, int lParam);
        /// <summary>
        /// Holds the cache, the settings logic and the main form that this dialog reads, writes and
        /// signals.
        /// </summary>
        private application app;
        private edamtreenode node;
        private System.Resources.ResourceManager edam_res = new System.Resources.ResourceManager(typeof(zenterex_resource));
        /// <summary>
        /// The controller state from the latest view_property; change_command builds the new power
        /// saving mask from it, so it must match the snapshot the grid shows.
        /// </summary>
        private ctrl_info node_ctrlinfo;
        /// <summary>The value each option row showed when the dialog was filled.</summary>
        private Dictionary<CTRL_OPT_ITEM_TAG, object> base_values = new Dictionary<CTRL_OPT_ITEM_TAG, object>();
        /// <summary>The choices of each option row: OpPriority, StandByTime or the enable / disable texts.</summary>
        private Dictionary<CTRL_OPT_ITEM_TAG, List<object>> choice_lists = new Dictionary<CTRL_OPT_ITEM_TAG, List<object>>();
        /// <summary>
        /// Counter of the snapshot the grid was filled from; end_sys_count holds the counter read
        /// when the changes are about to be sent.
        /// </summary>
        private int start_sys_count;
        private int end_sys_count;

        /// <summary>Standby times offered, in minutes.</summary>
        private static readonly int[] standby_minutes = { 30, 60, 120, 240, 480, 720, 1440 };
        /// <summary>The power_saving_devices bits of the power saving row.</summary>
        private const int ps_drives = CODE.POWER_SAVING_DEVICES_UNCONFIGURED | CODE.POWER_SAVING_DEVICES_HOTSPARE;

        public fm_property_ctrl(application app)
        {
            InitializeComponent();
            this.app = app;
            // The controller is fixed by the tree selection at construction; selecting another
            // node later does not change what this dialog edits.
            node = (edamtreenode)app.viewctrl.form_main.treeView_main.SelectedNode;
        }

        private void fm_property_ctrl_Load(object sender, EventArgs e)
        {
            view_property();
        }

        public void view_property()
        {
            // Refreshing first makes the grid and start_sys_count reflect current state; after
            // Apply this runs again, so the next comparison uses the new snapshot.
            app.cache.update_cache();
            cache_system.cache_context ctx = app.cache.get_cache();
            // change_command refuses to send when the counter has moved since this snapshot.
            start_sys_count = ctx.syscnt;
            config_util cfu = new config_util(ctx);
            node_ctrlinfo = cfu.get_ctrl_info(node.ctrlno);
            string[] item = new string[2];

            // Apply stays off until mark_changes finds a row that differs.
            button_apply_property_ctrl.Enabled = false;
            dataGridView_prop_ctrl.Rows.Clear();
            dataGridView_property_opt.Rows.Clear();
            // Apply refills the grid, so the old rows' starting values and choices must go with
            // them.
            base_values.Clear();
            choice_lists.Clear();

            this.Text = edam_res.GetString("CTRL_LIST_TEXT") + node_ctrlinfo.ctrl_no.ToString() + edam_res.GetString("PROP_DIALOG_MESS");

            item[0] = edam_res.GetString("PROP_NUM");
            item[1] = node_ctrlinfo.ctrl_no.ToString();
            dataGridView_prop_ctrl.Rows.Add(item);
            item[0] = edam_res.GetString("PROP_ID");
            item[1] = node_ctrlinfo.ctrl_id.ToString();
            dataGridView_prop_ctrl.Rows.Add(item);
            item[0] = edam_res.GetString("PROP_CTRL_VENDOR");
            item[1] = app.logic.chg_string(node_ctrlinfo.vendor);
            dataGridView_prop_ctrl.Rows.Add(item);
            item[0] = edam_res.GetString("PROP_CTRL_MODEL");
            item[1] = app.logic.chg_string(node_ctrlinfo.model);
            dataGridView_prop_ctrl.Rows.Add(item);
            item[0] = edam_res.GetString("PROP_FW");
            item[1] = app.logic.chg_string(node_ctrlinfo.fw_rev);
            dataGridView_prop_ctrl.Rows.Add(item);
            item[0] = edam_res.GetString("PROP_CTRL_CACHE_SIZE");
            // Groups thousands with the culture's separator, e.g. 1024 gives "1,024MB" and 512
            // gives "512MB".
            item[1] = node_ctrlinfo.cache_size.ToString("#,###0") + "MB";
            dataGridView_prop_ctrl.Rows.Add(item);
            // When no known feature bit is set, the row still appears, with an empty value,
            // because string.Join of an empty list gives "".
            if (node_ctrlinfo.support_premium_feature == CODE.FEATURE_FLAG_ON)
            {
                // activated_premium_feature holds the CODE.PREMIUM_FEATURE_* bits.
                List<string> features = new List<string>();
                if ((node_ctrlinfo.activated_premium_feature & CODE.PREMIUM_FEATURE_SSD_FAST_ACCESS) != 0)
                    features.Add(edam_res.GetString("PROP_PF_FAST_PATH"));
                if ((node_ctrlinfo.activated_premium_feature & CODE.PREMIUM_FEATURE_SSD_CACHE) != 0)
                    features.Add(edam_res.GetString("PROP_PF_CACHE_CADE"));
                item[0] = edam_res.GetString("PROP_PF");
                item[1] = string.Join(", ", features.ToArray());
                dataGridView_prop_ctrl.Rows.Add(item);
            }
            dataGridView_prop_ctrl.CurrentCell = null;
            // Widens the value column to fit its longest text but never narrows it.
            if (dataGridView_prop_ctrl.Columns[1].Width <= dataGridView_prop_ctrl.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true))
            {
                dataGridView_prop_ctrl.Columns[1].Width = dataGridView_prop_ctrl.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
            }

            //他の設定
            object[] priorities = { new OpPriority(CODE.OP_PRIORITY_LOW), new OpPriority(CODE.OP_PRIORITY_MIDDLE), new OpPriority(CODE.OP_PRIORITY_HIGH) };
            string enable = edam_res.GetString("ENABLE_TEXT");
            string disable = edam_res.GetString("DISABLE_TEXT");
            // Each option row appears only when its support flag is on, so the grid can have no
            // rows; change_command then finds nothing and returns.
            if (node_ctrlinfo.support_init_priority == CODE.FEATURE_FLAG_ON)
                add_option(CTRL_OPT_ITEM_TAG.INIT_PRIORITY, "PROP_CTRL_INIT_PRI", new OpPriority(node_ctrlinfo.init_priority), priorities);
            if (node_ctrlinfo.support_rbld_priority == CODE.FEATURE_FLAG_ON)
                add_option(CTRL_OPT_ITEM_TAG.RBLD_PRIORITY, "PROP_CTRL_RBL_PRI", new OpPriority(node_ctrlinfo.rbld_priority), priorities);
            if (node_ctrlinfo.support_ccheck_priority == CODE.FEATURE_FLAG_ON)
                add_option(CTRL_OPT_ITEM_TAG.CC_PRIORITY, "PROP_CTRL_CC_PRI", new OpPriority(node_ctrlinfo.ccheck_priority), priorities);
            if (node_ctrlinfo.support_ptrl_read == CODE.FEATURE_FLAG_ON)
                add_option(CTRL_OPT_ITEM_TAG.PR, "PATROL_SETTING",
                    node_ctrlinfo.ptrl_read_status == CODE.PTRL_READ_STATUS_ENABLED ? enable : disable, enable, disable);
            if (node_ctrlinfo.support_ptrl_read_priority == CODE.FEATURE_FLAG_ON)
                add_option(CTRL_OPT_ITEM_TAG.PR_PRIORITY, "PROP_CTRL_PR_PRI", new OpPriority(node_ctrlinfo.ptrl_read_priority), priorities);
            if (node_ctrlinfo.support_alarm_control == CODE.FEATURE_FLAG_ON)
                add_option(CTRL_OPT_ITEM_TAG.BUZZER, "PROP_CTRL_BUZZER",
                    node_ctrlinfo.alarm_status == CODE.ALARM_STATUS_ENABLED ? enable : disable, enable, disable);
            if (node_ctrlinfo.support_power_saving == CODE.FEATURE_FLAG_ON)
            {
                // The row sets power saving for the unused drives and the hot spares together.
                add_option(CTRL_OPT_ITEM_TAG.PS_DRIVES, "PROP_CTRL_POWER_SAVE_HOTSPARE",
                    (node_ctrlinfo.power_saving_devices & ps_drives) != 0 ? enable : disable, enable, disable);
                List<object> times = new List<object>();
                foreach (int minute in standby_minutes) times.Add(new StandByTime(minute));
                // A current time is appended as an extra choice when list.Contains, which uses the
                // type's Equals, does not match any of the seven times.
                add_option(CTRL_OPT_ITEM_TAG.STANBY_TIME, "PROP_CTRL_DEVICE_STANDBY_TIME", new StandByTime(node_ctrlinfo.device_standby_time), times.ToArray());
            }

            // Outside the advanced mode the grid is disabled, the combo arrow is hidden and the
            // text is grey, so the options are shown but cannot be changed.
            if (!app.logic.run_mode())
            {
                // As for the LD's cache mode: the options can only be read outside the advanced mode.
                Column_fm_prop_ctrl_value.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                Column_fm_prop_ctrl_value.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                dataGridView_property_opt.Enabled = false;
            }
            dataGridView_property_opt.CurrentCell = null;
        }

        private void add_option(CTRL_OPT_ITEM_TAG tag, string label_key, object current, params object[] choices)
        {
            // Contains and the later lookup both use Equals, so whether current counts as one of
            // the choices depends on how its type compares.
            List<object> list = new List<object>(choices);
            // A current value outside the choices (e.g. unknown) is listed too, so the cell can show it.
            if (!list.Contains(current)) list.Add(current);
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGridView_property_opt);
            // The tag is the key into base_values and choice_lists; chosen, is_changed and
            // change_command cast it back.
            row.Tag = tag;
            row.Cells[0].Value = edam_res.GetString(label_key);
            // The cell holds the choices' texts (Mono's combo editor finds only texts); chosen() maps them back.
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells[1];
            // Only texts reach the cell, so two choices with the same text cannot be told apart;
            // chosen returns the first.
            foreach (object choice in list) cell.Items.Add(choice.ToString());
            cell.Value = current.ToString();
            // The starting value is kept as the object, not as its text, so is_changed compares
            // objects.
            base_values[tag] = current;
            choice_lists[tag] = list;
            dataGridView_property_opt.Rows.Add(row);
        }

        /// <summary>
        /// The choice the row's combo cell shows.
        /// </summary>
        private object chosen(DataGridViewRow row)
        {
            // Reads the text the cell displays; Find returns null when no choice has that text.
            string text = row.Cells[1].FormattedValue.ToString();
            return choice_lists[(CTRL_OPT_ITEM_TAG)row.Tag].Find(choice => choice.ToString() == text);
        }

        private bool is_changed(DataGridViewRow row)
        {
            object value = chosen(row);
            // A row whose text maps to no choice counts as unchanged and is never sent.
            return value != null && !base_values[(CTRL_OPT_ITEM_TAG)row.Tag].Equals(value);
        }

        //[OK]ボタン、または[適用]ボタンクリック時に呼ばれる。
        public void change_command()
        {
            // Every changed row is collected before the counter check, so nothing is sent when the
            // check fails.
            List<DataGridViewRow> changed = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridView_property_opt.Rows)
            {
                if (is_changed(row)) changed.Add(row);
            }
            // With no changes the counter is not checked and nothing throws; OK still closes and
            // Apply still refills.
            if (changed.Count == 0) return;

            // Reads the cache without refreshing it; a counter different from view_property's
            // means the state moved under the dialog, and update_exception makes send_changes
            // report and close.
            end_sys_count = app.cache.get_cache().syscnt;
            if (start_sys_count != end_sys_count)
            {
                throw new zenterex.update_exception();
            }
            // Setters run one by one in grid order; if one throws, the rows before it have been
            // sent and the rows after it have not.
            foreach (DataGridViewRow row in changed)
            {
                object value = chosen(row);
                // Meaningful only for the enable / disable rows; for priority and time rows the
                // chosen object is not that text, so enabled is false and unused.
                bool enabled = value.Equals(edam_res.GetString("ENABLE_TEXT"));
                switch ((CTRL_OPT_ITEM_TAG)row.Tag)
                {
                    case CTRL_OPT_ITEM_TAG.INIT_PRIORITY:
                        app.logic.change_init_pri(node.ctrlno, ((OpPriority)value).Value);
                        break;
                    case CTRL_OPT_ITEM_TAG.RBLD_PRIORITY:
                        app.logic.change_rebuild_pri(node.ctrlno, ((OpPriority)value).Value);
                        break;
                    case CTRL_OPT_ITEM_TAG.CC_PRIORITY:
                        app.logic.change_cc_pri(node.ctrlno, ((OpPriority)value).Value);
                        break;
                    case CTRL_OPT_ITEM_TAG.PR:
                        app.logic.change_patrol(node.ctrlno, enabled ? CODE.PTRL_READ_STATUS_ENABLED : CODE.PTRL_READ_STATUS_DISABLED);
                        break;
                    case CTRL_OPT_ITEM_TAG.PR_PRIORITY:
                        app.logic.change_pr_pri(node.ctrlno, ((OpPriority)value).Value);
                        break;
                    case CTRL_OPT_ITEM_TAG.BUZZER:
                        app.logic.change_buzzer(node.ctrlno, enabled ? CODE.ALARM_STATUS_ENABLED : CODE.ALARM_STATUS_DISABLED);
                        break;
                    case CTRL_OPT_ITEM_TAG.PS_DRIVES:
                        // The configured drives' bit is kept as it is.
                        app.logic.change_power_saving_devices(node.ctrlno,
                            (uint)(enabled ? node_ctrlinfo.power_saving_devices | ps_drives : node_ctrlinfo.power_saving_devices & ~ps_drives));
                        break;
                    case CTRL_OPT_ITEM_TAG.STANBY_TIME:
                        app.logic.change_device_standby_time(node.ctrlno, ((StandByTime)value).Value);
                        break;
                }
            }
        }

        private void button_ok_property_ctrl_Click(object sender, EventArgs e)
        {
            send_changes(true);
        }

        private void button_apply_property_ctrl_Click(object sender, EventArgs e)
        {
            send_changes(false);
        }

        /// <summary>
        /// Sends the changed options; OK then closes, Apply shows the controller as it is now.
        /// </summary>
        private void send_changes(bool close)
        {
            try
            {
                change_command();
                if (close)
                {
                    // OK closes only after every change was sent without an exception.
                    Dispose();
                }
                else
                {
                    // Apply takes a new snapshot, so the starting values and counter become the
                    // controller's state after the changes, and Apply is disabled again.
                    view_property();
                }
            }
            catch (zenterex.socket_timeout_exception)
            {
                // A timeout leaves the dialog open and goes to the caller unchanged.
                throw;
            }
            catch (zenterex.update_exception except)
            {
                // Reloads the cache so later views see the state that moved, then reports and
                // closes.
                app.cache.update_cache();
                msg_system.msg_box(ZENTEREX_CONST.ERR_SET_CTRL_PROP, except.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                Dispose();
            }
            catch (zenterex.os_fatal_exception)
            {
                // Clears the cached tree, then posts the fatal message to the main form before
                // closing this dialog.
                app.logic.clear_cache_tree_ope();
                app.viewctrl.form_main.Cursor = Cursors.Default;
                PostMessage(app.viewctrl.form_main.Handle.ToInt32(), ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
                Dispose();
            }
            catch (Exception except)
            {
                // Any other failure is reported and closes the dialog; unlike the update path, the
                // cache is not reloaded here.
                msg_system.msg_box(ZENTEREX_CONST.ERR_SET_CTRL_PROP, except.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                Dispose();
            }
        }

        private void button_cancel_property_ctrl_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Drops the choices of the clicked option cell down as a list. The combo cells are read-only:
        /// Mono's combo editor loses the cell's value.
        /// </summary>
        private void dataGridView_property_opt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (index -1) or on the label column open no list.
            if (e.RowIndex < 0 || e.ColumnIndex != 1) return;
            DataGridViewCell cell = dataGridView_property_opt.Rows[e.RowIndex].Cells[1];
            // A new menu is built on every click from the cell's current items.
            ContextMenuStrip list = new ContextMenuStrip();
            foreach (object choice in ((DataGridViewComboBoxCell)cell).Items)
            {
                list.Items.Add(choice.ToString(), null, delegate(object item, EventArgs a)
                {
                    // The item text is a choice's text, which chosen maps back to its object.
                    cell.Value = ((ToolStripItem)item).Text;
                    // Restyles all rows after each pick, so a row set back to its starting value
                    // loses its bold.
                    mark_changes();
                });
            }
            Rectangle rect = dataGridView_property_opt.GetCellDisplayRectangle(1, e.RowIndex, false);
            list.Show(dataGridView_property_opt, new Point(rect.Left, rect.Bottom));
        }

        /// <summary>
        /// Bold text and an enabled Apply button mark the rows whose choice differs from the controller's value.
        /// </summary>
        private void mark_changes()
        {
            bool any = false;
            foreach (DataGridViewRow row in dataGridView_property_opt.Rows)
            {
                bool changed = is_changed(row);
                // Every row gets a font on each pass, so unchanged rows return to regular.
                row.Cells[1].Style.Font = new Font("Tahoma", 9, changed ? FontStyle.Bold : FontStyle.Regular);
                any |= changed;
            }
            // Only Apply is gated; OK stays usable with nothing changed.
            button_apply_property_ctrl.Enabled = any;
        }

        //禁止キー操作時処理
        private void dataGridView_prop_ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete handled keeps the read-only property grid from acting on it.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }
    }
}
