/*
 * Turns one ready physical disk into a dedicated hot spare for the arrays the user checks. Load
 * takes the disk from the main tree's selected node and lists each array of that disk's controller
 * from the cache. Each list item is tagged with its array number and shows an image for its worst
 * LD. Checking items enables OK, which sends the tagged numbers, with the controller and disk
 * numbers, to dedicated_hsp. Socket timeouts are re-thrown to the caller. Other failures show a
 * message and dispose the dialog, except a too-many-arrays refusal, which leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using zenterex;

namespace lorsarix
{
    /// <summary>
    /// Makes the selected ready disk a dedicated hot spare of the disk arrays checked in the list.
    /// </summary>
    public partial class fm_dedicated_hsp : System.Windows.Forms.Form
    {
        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private static extern int PostMessage(int main_handle, int msg, int wParam, int lParam);
        private application app;
        /// <summary>
        /// Set in Load and reused by OK, so the target stays the disk that was selected when the
        /// dialog opened.
        /// </summary>
        private edamtreenode node;
        private System.Resources.ResourceManager zenterex_res = new System.Resources.ResourceManager(typeof(zenterex_resource));

        public fm_dedicated_hsp(application app)
        {
            InitializeComponent();
            this.app = app;
        }

        private void fm_dedicated_hsp_Load(object sender, EventArgs e)
        {
            try
            {
                // The cast expects the main tree's selected node to be the disk this dialog was
                // opened for.
                node = (edamtreenode)app.viewctrl.form_main.treeView_main.SelectedNode;
                config_util cfu = new config_util(app.cache.get_cache());
                config cfg = cfu.get_config(node.ctrlno);
                // Example: disk 4 gives the HSP_DEDICATED text, then " : ", then the PD text and "
                // 4".
                this.Text = zenterex_res.GetString("HSP_DEDICATED") + " : " + zenterex_res.GetString("PD") + " " + node.no.ToString();
                foreach (array_config ar in cfg.array_config_list)
                {
                    // The image shows the array's worst LD: offline error, critical warning, online normal, none base.
                    int img = ZENTEREX_CONST.HSP_DA_BASE_IMAGE;
                    // Math.Max keeps the highest image seen. It picks the worst LD only while the
                    // image constants rise from base through normal and warn to error. An array
                    // with no LDs keeps the base image. Example: one online and one critical LD
                    // give the warn image.
                    foreach (ld_item ld in cfu.get_ld_items_in_array(cfg, ar.array_no))
                    {
                        img = Math.Max(img, ld.state == CODE.LD_STATE_OFFLINE ? ZENTEREX_CONST.HSP_DA_ERR_IMAGE
                                          : ld.state == CODE.LD_STATE_CRITICAL ? ZENTEREX_CONST.HSP_DA_WARN_IMAGE
                                          : ZENTEREX_CONST.HSP_DA_NORMAL_IMAGE);
                    }
                    ListViewItem item = new ListViewItem(zenterex_res.GetString(ar.array_type == CODE.ARRAY_TYPE_SSD_CACHE ? "SSD_CACHE_TEXT" : "ARRAY_TEXT")
                        + " " + ar.array_no.ToString(), img);
                    // The boxed array number is read back by OK with an (int) cast.
                    item.Tag = ar.array_no;
                    listView_hsp.Items.Add(item);
                }
                // With no arrays there is nothing to check, so the dialog shows a message and
                // closes.
                if (listView_hsp.Items.Count == 0)
                {
                    msg_system.msg_box(ZENTEREX_CONST.ERR_NO_ARRAY);
                    Close();
                    return;
                }
                // OK stays off until a box is checked, so dedicated_hsp never receives an empty
                // list from this dialog.
                button_ok_hsp.Enabled = false;
            }
            catch (zenterex.socket_timeout_exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                msg_system.msg_box(ZENTEREX_CONST.ERR_HSP_VIEW_LOAD, ex.ToString());
                Close();
            }
        }

        private void listView_hsp_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Recomputed on every check and uncheck, so clearing the last checked item disables OK
            // again.
            button_ok_hsp.Enabled = listView_hsp.CheckedItems.Count > 0;
        }

        private void button_ok_hsp_Click(object sender, EventArgs e)
        {
            // Collected before the try, in the order of the list's checked items.
            List<int> arrays = new List<int>();
            foreach (ListViewItem item in listView_hsp.CheckedItems)
            {
                arrays.Add((int)item.Tag);
            }
            try
            {
                app.logic.dedicated_hsp(node.ctrlno, node.no, arrays);
                // The dialog is disposed only after the server has accepted the change.
                Dispose();
            }
            catch (zenterex.socket_timeout_exception)
            {
                throw;
            }
            catch (zenterex.update_exception except)
            {
                // The configuration changed in the meantime. Reloading the cache lets the tree
                // show the current state.
                app.cache.update_cache();
                msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_HSP_DEDICATED, except.ToString());
                Dispose();
            }
            catch (zenterex.os_fatal_exception)
            {
                // Empties the cached views and queues the fatal-error message to the main form
                // before the dialog closes.
                app.logic.clear_cache_tree_ope();
                PostMessage(app.viewctrl.form_main.Handle.ToInt32(), ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
                Dispose();
            }
            catch (zenterex.exception except)
            {
                // Too many arrays: the dialog stays, so fewer can be chosen.
                if (except.retcode == ZENTEREX_CONST.ZENTEREX_STATUS_MAX_ARRAYS_DEDICATED)
                {
                    msg_system.msg_box(ZENTEREX_CONST.ERR_MAX_ARRAYS_DEDICATED_IN_HSP);
                    return;
                }
                msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_HSP_DEDICATED, except.ToString());
                Dispose();
            }
            catch (Exception except)
            {
                msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_HSP_DEDICATED, except.ToString());
                Dispose();
            }
        }

        private void button_cancel_hsp_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
