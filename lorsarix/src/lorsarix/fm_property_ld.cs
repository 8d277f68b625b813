/*
 * Shows the properties of the logical drive selected in the main tree and lets the user change its
 * cache mode. view_property refreshes the cache, records its syscnt as start_sys_count, fills a
 * read-only grid of general properties and builds a combo column listing the cache modes the
 * controller supports. chg_font compares the combo's pending choice with cache_mode_base to bold
 * the cell and enable Apply. change_command, run by OK and Apply, sends update_ld_info only when
 * the choice differs from cache_mode_base, and throws update_exception if syscnt moved since
 * view_property. Apply then re-reads the properties until the reported mode matches what was sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace lorsarix
{
    public partial class fm_property_ld : System.Windows.Forms.Form
    {
        private application app;
        private cache_system.cache_context ctx;
        private config_util cfu;
        private edamtreenode node;
        /// <summary>
        /// Display strings come from this manager, and the combo entries are compared by their text
        /// in chg_font and change_command, so the localized strings are also the keys that identify
        /// cache modes.
        /// </summary>
        private System.Resources.ResourceManager edam_res = new System.Resources.ResourceManager(typeof(zenterex_resource)); 
        private zenterex.config cfg;
        /// <summary>
        /// Filled by view_property; the OK handler reads ld_type from it, so view_property must
        /// have run (it does on Load) before any button is used.
        /// </summary>
        private zenterex.ld_info node_ldinfo;
        private zenterex.ctrl_info node_ctrlinfo;
        /// <summary>
        /// Recreated on every view_property call; the Apply loop reads its
        /// DefaultCellStyle.NullValue as the mode the drive currently reports.
        /// </summary>
        private DataGridViewComboBoxColumn column;

        /// <summary>
        /// -1 means no cache row was built; chg_font then does nothing and change_command falls to
        /// its default branch. Otherwise it holds the drive's mode, and after a successful update
        /// the mode just sent.
        /// </summary>
        public int cache_mode_base = -1;
        /// <summary>
        /// Mode last sent by change_command; the Apply retry loop waits until the drive reports
        /// this mode.
        /// </summary>
        public int cache_mode_apply_base = -1;
        /// <summary>
        /// Cache syscnt taken in view_property; change_command compares it with end_sys_count to
        /// detect a configuration change made while the dialog was open.
        /// </summary>
        private int start_sys_count;
        private int end_sys_count;

        /// <summary>
        /// The selected tree node is taken once here, so the dialog keeps describing that drive
        /// even if the tree selection changes; the cast throws if the selected node is not an
        /// edamtreenode.
        /// </summary>
        public fm_property_ld(application app)
        {
            InitializeComponent();
            this.app = app;

            // Fires as soon as the combo choice changes, before it is committed, so Apply and the
            // bold font react immediately.
            dataGridView_property_opt.CurrentCellDirtyStateChanged +=
                new EventHandler(dataGridView_property_opt_CurrentCellDirtyStateChanged);

            node = (edamtreenode)app.viewctrl.form_main.treeView_main.SelectedNode;
        }

        /// <summary>
        /// Builds the first view; Apply calls view_property again later to refresh.
        /// </summary>
        private void fm_property_ld_Load(object sender, EventArgs e)
        {
            view_property();
        }

        public void view_property()
        {
            // The cache is refreshed before the snapshot is taken, so start_sys_count is the
            // baseline from the newest state.
            app.cache.update_cache();
            ctx = app.cache.get_cache();
            start_sys_count = ctx.syscnt;

            cfu = new config_util(ctx);
            cfg = cfu.get_config(node.ctrlno);
            // The same two-element array is refilled as label and value before each Rows.Add.
            string[] item = new string[2];
            this.node_ldinfo = cfu.get_ld_info(cfg, node.no);
            this.node_ctrlinfo = cfu.get_ctrl_info(node.ctrlno);


            // Apply starts disabled on every refresh; only chg_font enables it, when the choice
            // differs from the current mode.
            button_apply_property_ld.Enabled = false;
            button_cancel_property_ld.Enabled = true;
            button_ok_property_ld.Enabled = true;
            // Clearing both grids lets view_property run repeatedly (the Apply loop) without
            // duplicating rows.
            dataGridView_prop_ld.Rows.Clear();
            dataGridView_property_opt.Rows.Clear();

            //[LD_No]
            this.Text = edam_res.GetString("LD_LIST_TEXT") + node_ldinfo.ld_no.ToString() + edam_res.GetString("PROP_DIALOG_MESS");

            //[LD番号]
            item[0] = edam_res.GetString("PROP_NUM");
            item[1] = node_ldinfo.ld_no.ToString();
            dataGridView_prop_ld.Rows.Add(item);
            //[LDID]
            item[0] = edam_res.GetString("PROP_ID");
            item[1] = node_ldinfo.ld_id.ToString();
            dataGridView_prop_ld.Rows.Add(item);

            item[0] = edam_res.GetString("PROP_LD_ARNUM");
            //LDからアレイ番号を取得する
            var array_nos = this.cfu.get_arrayno_from_ldno(cfg,node.no);
            string array_text = null;

            for (int i = 0; i < array_nos.Count; i++)
            {
                List<ld_item> ld_items = new List<ld_item>();

                ld_items = cfu.get_ld_items_in_array(cfg, array_nos[i]);
                if (ld_items.Count != 0)
                {
                    // Sorted by start ascending so the list index follows the drives' order in the
                    // array; empty lists are not sorted.
                    ld_items.Sort(new double_sort<ld_item>().Combine(
                                (a, b) => a.start != b.start ? a.start < b.start ? -1 : 1 : 0));
                }
                // Stays 0 when the drive is not found in the array, giving text such as "0/4".
                int pos = 0;
                for (int j = 0; j < ld_items.Count; j++)
                {
                    if (ld_items[j].ld_no == node.no)
                    {
                        //LUNの順番が0～nの小さい順になっているのでposに＋1した値をいれる
                        pos = j + 1;
                        break;
                    }
                }
                array_text += array_nos[i].ToString() + " (" + edam_res.GetString("LD_POSITION1") + pos.ToString() + "/" + ld_items.Count.ToString() + edam_res.GetString("LD_POSITION2") + ")";
                // The separator goes between entries only, not after the last one.
                if (i != array_nos.Count - 1)
                {
                    array_text += ", ";
                }
            }
            item[1] = array_text;
            dataGridView_prop_ld.Rows.Add(item);
            //[LDレベル]
            if (this.node_ldinfo.ld_type != zenterex.CODE.LD_TYPE_SSD_CACHE)
            {
                item[0] = edam_res.GetString("PROP_LD_LEVEL");
                item[1] = cfu.get_raidlv_string(this.node_ldinfo.raid_level);
                dataGridView_prop_ld.Rows.Add(item);
            }
            //[セクタフォーマット]
            item[0] = edam_res.GetString("PROP_SECTOR_FORMAT");
            item[1] = cfu.get_sector_format_string(this.node_ldinfo.sector_format);
            dataGridView_prop_ld.Rows.Add(item);
            //[容量]
            item[0] = edam_res.GetString("PROP_CAPA");
            // Capacity divides blocks by a constant chosen by sector format; 512 and 512e share
            // one, 4Kn uses another, and any other format shows UNKNOWN_TEXT. "#,###0" inserts
            // group separators, e.g. 1234 becomes "1,234GB".
            if (node_ldinfo.sector_format == zenterex.CODE.SECTOR_FORMAT_512 || node_ldinfo.sector_format == zenterex.CODE.SECTOR_FORMAT_512E)
            {
                item[1] = (node_ldinfo.blocks / ZENTEREX_CONST.CHANGE_GB).ToString("#,###0") + "GB";
            }
            else if (node_ldinfo.sector_format == zenterex.CODE.SECTOR_FORMAT_4KN)
            {
                item[1] = (node_ldinfo.blocks / ZENTEREX_CONST.CHANGE_GB_4K).ToString("#,###0") + "GB";
            }
            else
            {
                item[1] = edam_res.GetString("UNKNOWN_TEXT");
            }
            dataGridView_prop_ld.Rows.Add(item);
            //[ストライプサイズ]
            if (this.node_ldinfo.ld_type != zenterex.CODE.LD_TYPE_SSD_CACHE)
            {
                item[0] = edam_res.GetString("PROP_LD_STRIPE");
                item[1] = cfu.get_stripe_string(this.node_ldinfo.stripe_size);
                dataGridView_prop_ld.Rows.Add(item);
                //[キャッシュモード]
                item[0] = edam_res.GetString("PROP_LD_CACHE_CURRENT");
                item[1] = cfu.get_cachemode_string(this.node_ldinfo.current_cache_mode);
                dataGridView_prop_ld.Rows.Add(item);
            }
            //[LDタイプ]
            item[0] = edam_res.GetString("PROP_LD_TYPE");
            item[1] = cfu.get_ldtype_string(this.node_ldinfo.ld_type);
            dataGridView_prop_ld.Rows.Add(item);
            //[状態]
            item[0] = edam_res.GetString("PROP_STATUS");
            item[1] = cfu.get_ldstatus_string(this.node_ldinfo.state);
            dataGridView_prop_ld.Rows.Add(item);
            //選択解除
            dataGridView_prop_ld.CurrentCell = null;
            // The value column is widened to fit its longest text but never shrunk.
            if (dataGridView_prop_ld.Columns[1].Width <= dataGridView_prop_ld.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true))
            {
                dataGridView_prop_ld.Columns[1].Width = dataGridView_prop_ld.Columns[1].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
            }


            //他の設定
            column = new DataGridViewComboBoxColumn();
            column.Width = 205;
            column.HeaderText = edam_res.GetString("VALUE_TEXT");
            column.DataPropertyName = "prop_ld_val";
            column.Name = "prop_ld_val";

            // On a repeated call the previous combo column is still present (two columns), so it
            // is removed first to keep exactly one.
            if (dataGridView_property_opt.Columns.Count == 2)
            {
                dataGridView_property_opt.Columns.Remove("prop_ld_val");
            }
            // Inserted at index 1, which makes Rows[0].Cells[1] the combo cell that every other
            // handler reads.
            dataGridView_property_opt.Columns.Insert(1, column);

            // The cache row is added only when the controller reports FEATURE_FLAG_ON for cache-mode support and
            // the drive's cache mode is nonzero. Otherwise the grid has no rows and
            // cache_mode_base is not set here. Write-through is always offered; auto and
            // write-back are offered only when the controller reports FEATURE_FLAG_ON for each.
            if (node_ctrlinfo.support_cache_mode == zenterex.CODE.FEATURE_FLAG_ON && this.node_ldinfo.cache_mode != zenterex.CODE.CACHE_MODE_UNKNOWN)
            {

                // Only the label cell gets a value; the combo cell stays null so the column's
                // NullValue below is what it displays.
                dataGridView_property_opt.Rows.Add(new object[] { edam_res.GetString("PROP_LD_CACHE") });
                if (node_ctrlinfo.support_cache_mode_auto == zenterex.CODE.FEATURE_FLAG_ON)
                {
                    column.Items.Add(edam_res.GetString("CACHE_MODE_AUTO"));
                }
                if (node_ctrlinfo.support_cache_mode_write_back == zenterex.CODE.FEATURE_FLAG_ON)
                {
                    column.Items.Add(edam_res.GetString("CACHE_MODE_BACK"));
                }
                // Item order is auto, write-back, then write-through, each present only when
                // supported except write-through.
                column.Items.Add(edam_res.GetString("CACHE_MODE_TURU"));

                // Until the user picks an entry the cell shows this text, so an untouched cell's
                // formatted value equals the current mode string; change_command then sends
                // nothing and the Apply loop uses it to detect the new mode.
                column.DefaultCellStyle.NullValue = cfu.get_cachemode_string(node_ldinfo.cache_mode);

                cache_mode_base = node_ldinfo.cache_mode;
            }

                // When run_mode is false the grid is shown but disabled and greyed, with no combo
                // button drawn.
                if (app.logic.run_mode())
                {
                    dataGridView_property_opt.Enabled = true;
                }
                else
                {
                    column.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    //キャンセルボタンと、閉じるボタンだけを有効にする。
                    button_apply_property_ld.Enabled = false;
                    dataGridView_property_opt.Enabled = false;
                    if (dataGridView_property_opt.Columns.Count > 1)
                    {
                        dataGridView_property_opt.Columns[1].DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                    }
                }

            // The label column is locked so the combo is the only editable cell.
            if (dataGridView_property_opt.Columns.Count > 0)
                dataGridView_property_opt.Columns[0].ReadOnly = true;

            //Spareの場合は拡張プロパティを表示しない
            if (this.node_ldinfo.ld_type == zenterex.CODE.LD_TYPE_SSD_CACHE)
            {
                //タブ全体を抑止
                tabPage_option.SuspendLayout();
                // Disposing the tab page takes the option tab out of the dialog for SSD cache
                // drives; the OK handler also skips change_command for them.
                tabPage_option.Dispose();
            }
        }

        //[OK]ボタン、または[適用]ボタンクリック時に呼ばれる。
        //ここの状態から設定の内容が変更されているかを判定して、
        //コマンドを送る。




        public void change_command()
        {
            //end_sys_countを取得
            end_sys_count = app.cache.get_cache().syscnt;


            // Each case tests the cell text against the two modes other than the base one; a
            // choice equal to the base, or a base of -1, sends nothing. Before sending, a changed
            // syscnt throws update_exception. Example: base write-back, user picks the
            // write-through text, so WRITE_THROUGH is sent and both base fields become
            // WRITE_THROUGH. Rows[0] is read only inside cases, which need a cache row to exist.
            switch (cache_mode_base)
            {
                case zenterex.CODE.CACHE_MODE_AUTO://オート
                    if (dataGridView_property_opt.Rows[0].Cells[1].FormattedValue.ToString() == edam_res.GetString("CACHE_MODE_BACK"))
                    {
                        if (start_sys_count != end_sys_count)
                        {
                            throw new zenterex.update_exception();
                        }
                        app.logic.update_ld_info(node.ctrlno, node.no, zenterex.CODE.CACHE_MODE_WRITE_BACK);
                        cache_mode_base = zenterex.CODE.CACHE_MODE_WRITE_BACK;
                        cache_mode_apply_base = zenterex.CODE.CACHE_MODE_WRITE_BACK;
                    }
                    if (dataGridView_property_opt.Rows[0].Cells[1].FormattedValue.ToString() == edam_res.GetString("CACHE_MODE_TURU"))
                    {
                        if (start_sys_count != end_sys_count)
                        {
                            throw new zenterex.update_exception();
                        }
                        app.logic.update_ld_info(node.ctrlno, node.no, zenterex.CODE.CACHE_MODE_WRITE_THROUGH);
                        cache_mode_base = zenterex.CODE.CACHE_MODE_WRITE_THROUGH;
                        cache_mode_apply_base = zenterex.CODE.CACHE_MODE_WRITE_THROUGH;
                    }
                    break;
                case zenterex.CODE.CACHE_MODE_WRITE_BACK://ライトバック
                    if (dataGridView_property_opt.Rows[0].Cells[1].FormattedValue.ToString() == edam_res.GetString("CACHE_MODE_AUTO"))
                    {
                        if (start_sys_count != end_sys_count)
                        {
                            throw new zenterex.update_exception();
                        }
                        app.logic.update_ld_info(node.ctrlno, node.no, zenterex.CODE.CACHE_MODE_AUTO);
                        cache_mode_base = zenterex.CODE.CACHE_MODE_AUTO;
                        cache_mode_apply_base = zenterex.CODE.CACHE_MODE_AUTO;
                    }
                    if (dataGridView_property_opt.Rows[0].Cells[1].FormattedValue.ToString() == edam_res.GetString("CACHE_MODE_TURU"))
                    {
                        if (start_sys_count != end_sys_count)
                        {
                            throw new zenterex.update_exception();
                        }
                        app.logic.update_ld_info(node.ctrlno, node.no, zenterex.CODE.CACHE_MODE_WRITE_THROUGH);
                        cache_mode_base = zenterex.CODE.CACHE_MODE_WRITE_THROUGH;
                        cache_mode_apply_base = zenterex.CODE.CACHE_MODE_WRITE_THROUGH;
                    }
                    break;
                case zenterex.CODE.CACHE_MODE_WRITE_THROUGH://ライトスルー
                    if (dataGridView_property_opt.Rows[0].Cells[1].FormattedValue.ToString() == edam_res.GetString("CACHE_MODE_AUTO"))
                    {
                        if (start_sys_count != end_sys_count)
                        {
                            throw new zenterex.update_exception();
                        }
                        app.logic.update_ld_info(node.ctrlno, node.no, zenterex.CODE.CACHE_MODE_AUTO);
                        cache_mode_base = zenterex.CODE.CACHE_MODE_AUTO;
                        cache_mode_apply_base = zenterex.CODE.CACHE_MODE_AUTO;
                    }
                    if (dataGridView_property_opt.Rows[0].Cells[1].FormattedValue.ToString() == edam_res.GetString("CACHE_MODE_BACK"))
                    {
                        if (start_sys_count != end_sys_count)
                        {
                            throw new zenterex.update_exception();
                        }
                        app.logic.update_ld_info(node.ctrlno, node.no, zenterex.CODE.CACHE_MODE_WRITE_BACK);
                        cache_mode_base = zenterex.CODE.CACHE_MODE_WRITE_BACK;
                        cache_mode_apply_base = zenterex.CODE.CACHE_MODE_WRITE_BACK;
                    }
                    break;
                default:
                    break;
            }
        }

        //[適用]、[キャンセル]ボタンの状態覧変更を検知して戻す
        private void dataGridView_property_opt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //フォントを変更
            chg_font();

        }


        //[OK]ボタンクリック時
        private void button_ok_property_ld_Click(object sender, EventArgs e)
        {
            // SSD cache drives have no option tab, so nothing is sent for them; the dialog closes
            // either way.
            try
            {
                if (this.node_ldinfo.ld_type != zenterex.CODE.LD_TYPE_SSD_CACHE)
                {
                    change_command();
                }



                //ダイアログ終了
                Dispose();
            }
            catch (zenterex.socket_timeout_exception)
            {
                // Socket timeouts are passed on to the caller unhandled; every other failure below
                // ends with the dialog disposed.
                throw;
            }
            catch (zenterex.update_exception except)
            {
                //view_propertyの前に更新する
                app.cache.update_cache();
                // The cache was refreshed just before, so the next open of the dialog shows the
                // state that caused the conflict.
                msg_system.msg_box(ZENTEREX_CONST.ERR_SET_LD_PROP, except.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                Dispose();
            }
            catch (zenterex.os_fatal_exception)
            {
                // Clears the cached tree state and posts a message to the main form so it handles
                // the fatal condition after this handler has returned.
                app.logic.clear_cache_tree_ope();
                app.viewctrl.form_main.Cursor = Cursors.Default;
                PostMessage(app.viewctrl.form_main.Handle.ToInt32(), ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
                Dispose();
            }
            catch (Exception except)
            {
                msg_system.msg_box(ZENTEREX_CONST.ERR_SET_LD_PROP, except.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                Dispose();
            }
        }


        //[適用]ボタンクリック時
        private void button_apply_property_ld_Click(object sender, EventArgs e)
        {
            try
            {



                // Throws update_exception when the configuration changed since the last
                // view_property; the catch below then closes the dialog.
                change_command();



                //状態を取りに行くので、それまで[適用]ボタンを使えなくしておく
                button_apply_property_ld.Enabled = false;

                // The guard covers drives with no cache row; the font reset drops the bold mark of
                // a pending change.
                if (dataGridView_property_opt.Rows.Count > 0)
                    dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                        new Font("Tahoma", 9, FontStyle.Regular);

                // Each pass calls view_property, which refreshes the cache, resets start_sys_count
                // and rebuilds the combo, then stops once the NullValue (the reported mode)
                // matches the mode just sent; otherwise it sleeps LD_PROP_RETRY_TIME and tries
                // again, up to LD_PROP_RETRY_CNT passes.
                app.viewctrl.form_main.Cursor = Cursors.WaitCursor;
                //最大10秒待つまで反映されない（設定値１秒でリトライ）
                for (int i = 0; i < ZENTEREX_CONST.LD_PROP_RETRY_CNT; i++)
                {
                    //今の状態を取りに行く(cachemodeをとる)
                    view_property();
                    if (cfu.get_cachemode_string(cache_mode_apply_base) ==
                        column.DefaultCellStyle.NullValue.ToString())
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(ZENTEREX_CONST.LD_PROP_RETRY_TIME);
                }
                app.viewctrl.form_main.Cursor = Cursors.Default;

            }
            catch (zenterex.socket_timeout_exception)
            {
                throw;
            }
            catch (zenterex.update_exception except)
            {
                //view_propertyの前に更新する
                app.cache.update_cache();
                // Same handling as in the OK handler: refresh, report, restore the cursor and
                // close.
                msg_system.msg_box(ZENTEREX_CONST.ERR_SET_LD_PROP, except.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                Dispose();
            }
            catch (zenterex.os_fatal_exception)
            {
                app.logic.clear_cache_tree_ope();
                app.viewctrl.form_main.Cursor = Cursors.Default;
                PostMessage(app.viewctrl.form_main.Handle.ToInt32(), ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
                Dispose();
            }
            catch (Exception except)
            {
                msg_system.msg_box(ZENTEREX_CONST.ERR_SET_LD_PROP, except.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                Dispose();
            }
        }
        /// <summary>
        /// PostMessage queues the message without waiting, so the main form processes it after this
        /// dialog is disposed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private static extern int PostMessage(int main_handle, int msg, int wParam, int lParam);
        //[キャンセル]ボタンクリック時
        private void button_cancel_property_ld_Click(object sender, EventArgs e)
        {
            // Also reached by Escape, since this button is the form's CancelButton; nothing is
            // sent.
            Dispose();
        }

        //拡張プロパティフォントを変更する
        private void dataGridView_property_opt_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Editing starts from the regular font; chg_font sets bold again if the new choice
            // differs from the current mode.
            dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                new Font("Tahoma", 9, FontStyle.Regular);
        }

        /// <summary>
        /// Re-evaluates the choice when the pointer leaves a cell, catching selections the
        /// dirty-state event did not settle.
        /// </summary>
        private void dataGridView_property_opt_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            chg_font();
        }

        //拡張プロパティフォントを変更する
        private void chg_font()
        {
            // Does nothing without a cache row. EditedFormattedValue counts the uncommitted
            // choice, e.g. base auto with the write-back text picked enables Apply and bolds the
            // cell; picking auto again disables it and restores regular.
            if (cache_mode_base != -1)
            {
                switch (cache_mode_base)
                {
                    case zenterex.CODE.CACHE_MODE_AUTO://オートの場合
                        if (dataGridView_property_opt.Rows[0].Cells[1].EditedFormattedValue.ToString() == edam_res.GetString("CACHE_MODE_BACK")
                            || dataGridView_property_opt.Rows[0].Cells[1].EditedFormattedValue.ToString() == edam_res.GetString("CACHE_MODE_TURU"))
                        {
                            button_apply_property_ld.Enabled = true;
                            dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                                new Font("Tahoma", 9, FontStyle.Bold);
                        }
                        else
                        {
                            button_apply_property_ld.Enabled = false;
                            dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                                new Font("Tahoma", 9, FontStyle.Regular);
                        }
                        break;
                    case zenterex.CODE.CACHE_MODE_WRITE_BACK://ライトバックの場合
                        if (dataGridView_property_opt.Rows[0].Cells[1].EditedFormattedValue.ToString() == edam_res.GetString("CACHE_MODE_AUTO")
                            || dataGridView_property_opt.Rows[0].Cells[1].EditedFormattedValue.ToString() == edam_res.GetString("CACHE_MODE_TURU"))
                        {
                            button_apply_property_ld.Enabled = true;
                            dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                                new Font("Tahoma", 9, FontStyle.Bold);
                        }
                        else
                        {
                            button_apply_property_ld.Enabled = false;
                            dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                                new Font("Tahoma", 9, FontStyle.Regular);
                        }
                        break;
                    case zenterex.CODE.CACHE_MODE_WRITE_THROUGH://ライトスルーの場合
                        if (dataGridView_property_opt.Rows[0].Cells[1].EditedFormattedValue.ToString() == edam_res.GetString("CACHE_MODE_AUTO")
                            || dataGridView_property_opt.Rows[0].Cells[1].EditedFormattedValue.ToString() == edam_res.GetString("CACHE_MODE_BACK"))
                        {
                            button_apply_property_ld.Enabled = true;
                            dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                                new Font("Tahoma", 9, FontStyle.Bold);
                        }
                        else
                        {
                            button_apply_property_ld.Enabled = false;
                            dataGridView_property_opt.Rows[0].Cells[1].Style.Font =
                                new Font("Tahoma", 9, FontStyle.Regular);
                        }
                        break;
                    default:
                        break;
                }

                // Commits the edit so change_command, which reads FormattedValue, sees the user's
                // choice.
                dataGridView_property_opt.EndEdit();
            }
        }

        //禁止キー操作時処理
        private void dataGridView_prop_ld_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is swallowed so it cannot act on the read-only property grid.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        //コンボボックス開く
        private void dataGridView_property_opt_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the combo cell sends F4 so its drop-down list opens without a second click;
            // other cells are left alone.
            var dgv = sender as DataGridView;

            // コンボボックスのセルであればドロップダウンリストを表示
            if (dgv.Columns[e.ColumnIndex].Name == "prop_ld_val" &&
                dgv.Columns[e.ColumnIndex] is System.Windows.Forms.DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");
            }

        }
    }
}
