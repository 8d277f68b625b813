/*
 * Runs the step of the custom LD wizard that lists the drives to create and then commits them. The
 * custom_ld object passed in drives the wizard: it holds the drive list (add_cfg), the controller
 * node and the system counts, and each exit path here ends in its close_form_customld. Add hands
 * control back to custom_ld, which opens the per-drive dialog. OK compares the cache's syscnt with
 * the count recorded when the wizard started, and only then calls add_config. Socket timeouts are
 * re-thrown to the caller; every other failure shows a message and closes the wizard.
 */
using System;
using System.Windows.Forms;
using static lorsarix.cache_system;
using zenterex;

namespace lorsarix
{
    /// <summary>
    /// List of the logical drives the custom wizard will create. Add runs fm_registld once per
    /// drive; OK sends them all in one add_config.
    /// </summary>
    public partial class fm_customld : Form
    {
        /// <summary>
        /// Used on the OS-fatal path to queue a message to the main form instead of showing the
        /// dialog from inside this handler.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private extern static int PostMessage(int main_handle, int msg, int wParam, int lParam);
        private application app;
        private custom_ld ctmld;

        public fm_customld(application app, custom_ld ctmld)
        {
            InitializeComponent();
            this.app = app;
            this.ctmld = ctmld;
        }

        private void fm_customld_Load(object sender, EventArgs e)
        {
            try
            {
                // Called at load so that OK starts disabled while the list is still empty.
                change_button_sts();
            }
            catch (zenterex.socket_timeout_exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                msg_system.msg_box(ZENTEREX_CONST.ERR_CUSTOM_LOAD, ex.ToString());
                // A load failure ends the whole wizard through custom_ld, not only this form.
                ctmld.close_form_customld();
            }
        }

        /// <summary>
        /// OK is enabled once fm_registld has added a drive to the list.
        /// </summary>
        public void change_button_sts()
        {
            // An empty list gives false, so OK cannot send an empty add_config. No list event is
            // wired to this, so the button changes only when this method is called.
            button_customld_ok.Enabled = listView_customld.Items.Count > 0;
        }

        private void button_customld_add_Click(object sender, EventArgs e)
        {
            try
            {
                ctmld.view_form_registld();
            }
            catch (zenterex.socket_timeout_exception)
            {
                throw;
            }
            catch (Exception ex)
            {
                msg_system.msg_box(ZENTEREX_CONST.ERR_REG_LD, ex.ToString());
                ctmld.close_form_customld();
            }
        }

        /// <summary>
        /// Sends the drives only if the cache has not changed since the wizard opened, because
        /// the free disks and extents they use were read from it.
        /// </summary>
        private void button_customld_ok_Click(object sender, EventArgs e)
        {
            try
            {
                cache_context end_ctx = app.cache.get_cache();
                ctmld.end_sys_count = end_ctx.syscnt;
                // Example: the wizard opened at syscnt 12 and another change has raised it to 13.
                // The drives are refused, and the update_exception thrown here is caught a few
                // lines below in this same method.
                if (ctmld.start_sys_count != ctmld.end_sys_count)
                {
                    throw new update_exception();
                }
                // Sends every listed drive for the node's controller in one call; the wizard
                // closes here only after that call succeeds.
                app.logic.add_config(ctmld.node.ctrlno, ctmld.add_cfg);
                ctmld.close_form_customld();
            }
            catch (zenterex.socket_timeout_exception)
            {
                throw;
            }
            catch (update_exception ex)
            {
                // Reloads the cache so the next attempt reads the new configuration. This clause
                // sits above the broader catch clauses so that they do not take it.
                app.cache.update_cache();
                msg_system.msg_box(ZENTEREX_CONST.ERR_CUSTOM_ADD_CFG, ex.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                ctmld.close_form_customld();
            }
            catch (os_fatal_exception)
            {
                // Empties the cached views before the main form is told. The post is queued, so
                // its message box appears after this handler returns.
                app.logic.clear_cache_tree_ope();
                app.viewctrl.form_main.Cursor = Cursors.Default;
                PostMessage(app.viewctrl.form_main.Handle.ToInt32(), ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
                ctmld.close_form_customld();
            }
            catch (zenterex.exception ex)
            {
                // Too many disks in one array gets its own message without exception text; any
                // other refusal shows the exception.
                if (ex.retcode == ZENTEREX_CONST.ZENTEREX_STATUS_MAX_PDS_IN_ARRAY)
                {
                    msg_system.msg_box(ZENTEREX_CONST.ERR_MAX_PDS_IN_MKLDC);
                }
                else
                {
                    msg_system.msg_box(ZENTEREX_CONST.ERR_CUSTOM_ADD_CFG, ex.ToString());
                }
                app.viewctrl.form_main.Cursor = Cursors.Default;
                ctmld.close_form_customld();
            }
            catch (Exception ex)
            {
                msg_system.msg_box(ZENTEREX_CONST.ERR_CUSTOM_ADD_CFG, ex.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                ctmld.close_form_customld();
            }
        }

        private void button_customld_cancel_Click(object sender, EventArgs e)
        {
            ctmld.close_form_customld();
        }
    }
}
