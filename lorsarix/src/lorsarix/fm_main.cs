/*
 * Draws the server's storage as a tree, lists the running operations and offers per-node actions
 * through a context menu. update_tree and update_ope rebuild their controls from the cache_context
 * they are given. The other *_ope methods edit single rows keyed by type, controller and target,
 * and read progress from the current cache. The menu is rebuilt at each opening from the node's
 * type and state and the controller's feature flags. Dialogs find their target through
 * treeView_main.SelectedNode, so the selection must be set first. Socket timeouts close the
 * window; OS-fatal errors clear the views and post a message that WndProc shows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using zenterex;
using static lorsarix.cache_system;

namespace lorsarix
{
    /// <summary>
    /// Messages the event listener posts to the main form when its connection ends.
    /// </summary>
    public enum WINMSG
    {
        /// <summary>
        /// WndProc uses these as case labels beside SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, so the
        /// three constants must stay distinct for the switch to compile.
        /// </summary>
        CONNECTION_FORCECLOSE = ZENTEREX_CONST.END_MESSAGE,
        CONNECTION_TIMEOUT    = ZENTEREX_CONST.END_SOCKET_MESSAGE
    }

    /// <summary>
    /// The main window: the tree of the server's controllers, arrays, logical drives and disks,
    /// and the pane of running operations.
    /// </summary>
    public partial class fm_main : Form
    {
        /// <summary>
        /// Holds the strings for node labels, operation statuses and confirmation questions; menu
        /// item texts come from menu_res instead.
        /// </summary>
        System.Resources.ResourceManager zenterex_res = new System.Resources.ResourceManager(typeof(zenterex_resource));
        /// <summary>The menu texts (fm_main.resx).</summary>
        System.ComponentModel.ComponentResourceManager menu_res = new System.ComponentModel.ComponentResourceManager(typeof(fm_main));
        private application app;

        public fm_main(application app)
        {
            InitializeComponent();
            this.app = app;
            // Set after InitializeComponent, so it replaces any title that the designer resources
            // applied.
            this.Text = zenterex_res.GetString("APP_NAME");
        }

        private void main_fm_load(object sender, EventArgs e)
        {
            // Expands whatever nodes exist when the form loads; update_tree expands the tree again
            // after each rebuild.
            this.treeView_main.ExpandAll();
        }

        //-----------//
        //ツリー表示  //
        //-----------//
        public void update_tree(cache_context cache)
        {
            // Discards and rebuilds every node from the cache on each call instead of patching the
            // tree, then restores the earlier selection by value. Any exception leaves whatever
            // was built so far and shows an error message.
            try
            {
                config_util cfu = new config_util(cache);
                // Captured before Clear. The old node object outlives the clear, and find_node
                // later matches a new node to it by type, controller and number.
                edamtreenode selected = this.treeView_main.SelectedNode as edamtreenode;
                // Suspends repainting while the tree is rebuilt. Both the success path and the
                // catch call EndUpdate, so the tree is not left frozen.
                this.treeView_main.BeginUpdate();
                this.treeView_main.Nodes.Clear();

                // A null host name becomes empty, and trailing NUL characters are trimmed so that
                // they do not show in the label.
                edamtreenode root = new_node(edamtreenode.NODE_TYPE.COMPUTER, 0, 0, ZENTEREX_CONST.CP_IMG,
                    (app.logic.get_host_name() ?? "").TrimEnd('\0'));
                this.treeView_main.Nodes.Add(root);

                // Adds one controller node per cache entry; the entry key serves as both the
                // node's controller number and its own number.
                foreach (var entry in cache.ctrl_info_cache)
                {
                    ctrl_info ctrl = entry.Value;
                    config cfg = cfu.get_config(entry.Key);
                    edamtreenode ctrl_node = new_node(edamtreenode.NODE_TYPE.CONTROLLER, entry.Key, entry.Key, ZENTEREX_CONST.RC_IMG,
                        zenterex_res.GetString("CONTROLLER") + " " + entry.Key + " : " + app.logic.chg_string(ctrl.model));
                    root.Nodes.Add(ctrl_node);

                    // The battery node's number is always 0, so find_node identifies it by type
                    // and controller alone.
                    if (ctrl.support_battery == CODE.FEATURE_FLAG_ON)
                    {
                        edamtreenode batt = new_node(edamtreenode.NODE_TYPE.BATTERY, entry.Key, 0, ZENTEREX_CONST.BATT_IMG,
                            cfu.get_bbutype_string(ctrl.battery_type) + " : " + cfu.get_bbustate_string(ctrl.battery_status));
                        batt.status = ctrl.battery_status;
                        ctrl_node.Nodes.Add(batt);
                    }
                    // Without a config, the controller still shows with its battery but has no
                    // array or disk nodes.
                    if (cfg == null) continue;

                    foreach (array_config ar in cfg.array_config_list)
                    {
                        bool ssd = ar.array_type == CODE.ARRAY_TYPE_SSD_CACHE;
                        // SSD cache arrays get their own node type and image, so build_menu
                        // handles them as SSD_DA.
                        edamtreenode ar_node = new_node(ssd ? edamtreenode.NODE_TYPE.SSD_DA : edamtreenode.NODE_TYPE.DA, entry.Key, ar.array_no,
                            ssd ? ZENTEREX_CONST.DA_SSD_IMG : ZENTEREX_CONST.DA_IMG,
                            zenterex_res.GetString(ssd ? "SSD_CACHE_TEXT" : "ARRAY_TEXT") + " " + ar.array_no);
                        ctrl_node.Nodes.Add(ar_node);
                        // Example: if LD 3's array list starts with array 1, the LD is drawn under
                        // array 1 and skipped when array 2 is walked, so it appears once.
                        foreach (int ld_no in cfu.get_ld_num_from_arno(cfg, ar.array_no))
                        {
                            // An LD spanning several arrays is shown under the first one only.
                            if (cfu.get_arrayno_from_ldno(cfg, ld_no)[0] != ar.array_no) continue;
                            ld_info ld = cfu.get_ld_info(cfg, ld_no);
                            // An LD number that has no info gets no node.
                            if (ld == null) continue;
                            edamtreenode ld_node = new_node(ssd ? edamtreenode.NODE_TYPE.SSD_LDEV : edamtreenode.NODE_TYPE.LDEV, entry.Key, ld_no,
                                ssd ? ZENTEREX_CONST.LD_SSD_IMG : ZENTEREX_CONST.LD_IMG,
                                zenterex_res.GetString("LD") + " " + ld_no + " : " + cfu.get_raidlv_string(ld.raid_level) + " "
                                + capacity_string(ld.blocks, ld.sector_format) + " : " + cfu.get_ldstatus_string(ld.state));
                            // The LD's state is kept on the node, but the LD menu rereads the
                            // state from the cache.
                            ld_node.status = ld.state;
                            ld_node.in_da = true;
                            ar_node.Nodes.Add(ld_node);
                        }
                    }

                    foreach (pd_info pd in cfg.pd_info_list)
                    {
                        // Hot spares (global or dedicated), rebuilding disks and ready disks get
                        // their own images; every other state, failed included, gets the online
                        // image.
                        int img = pd.state == CODE.PD_STATE_GLOBAL_HOTSPARE || pd.state == CODE.PD_STATE_DEDICATED_HOTSPARE ? ZENTEREX_CONST.PD_HSP_IMG
                                : pd.state == CODE.PD_STATE_REBUILD ? ZENTEREX_CONST.PD_RBD_IMG
                                : pd.state == CODE.PD_STATE_READY ? ZENTEREX_CONST.PD_RDY_IMG
                                : ZENTEREX_CONST.PD_ONL_IMG;
                        edamtreenode pd_node = new_node(edamtreenode.NODE_TYPE.PDEV, entry.Key, pd.pd_no, img,
                            zenterex_res.GetString("PD") + " " + pd.pd_no + " : " + cfu.get_tree_interface_string(pd.interface_type)
                            + cfu.get_devicetype_string(pd.device_type, pd.is_ssd) + " "
                            + capacity_string(pd.blocks, pd.sector_format) + " : " + cfu.get_pdstatus_string(pd.state));
                        // Disk state is copied onto the node because build_menu decides the disk
                        // entries from node.status and node.in_da, not from the cache.
                        pd_node.status = pd.state;
                        pd_node.smart_status = pd.smart_state;
                        pd_node.device_type = pd.device_type;
                        pd_node.power_status = pd.power_status;
                        pd_node.endurance_remaining = pd.endurance_remaining;
                        pd_node.support_ssd_endurance = pd.support_ssd_endurance;
                        // True when any array's disk list holds this disk number. Example: a disk
                        // listed in array 2's pd_list gets true.
                        pd_node.in_da = cfg.array_config_list.Exists(a => a.pd_list.Contains(pd.pd_no));
                        ctrl_node.Nodes.Add(pd_node);
                    }
                }

                this.treeView_main.ExpandAll();
                // Falls back to the root when nothing was selected or the old target is gone, such
                // as a deleted LD. This is done inside the same suspended update.
                this.treeView_main.SelectedNode = find_node(root, selected) ?? root;
                this.treeView_main.EndUpdate();
            }
            catch (Exception ex)
            {
                // The tree may be only partly built here; EndUpdate is still needed so that
                // painting resumes.
                this.treeView_main.EndUpdate();
                msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_TREEVIEW, ex.ToString());
            }
        }

        /// <summary>
        /// Setting both ImageIndex and SelectedImageIndex keeps the same icon when the node is
        /// selected; img also keeps the index on the node itself.
        /// </summary>
        private edamtreenode new_node(edamtreenode.NODE_TYPE type, int ctrlno, int no, int img, string text)
        {
            edamtreenode node = new edamtreenode((int)type);
            node.ctrlno = ctrlno;
            node.no = no;
            node.img = img;
            node.ImageIndex = img;
            node.SelectedImageIndex = img;
            node.Text = text;
            return node;
        }

        /// <summary>
        /// The node of the same kind and number as the one selected before a redraw, or null.
        /// </summary>
        private edamtreenode find_node(TreeNode parent, edamtreenode old)
        {
            // Nothing was selected before the redraw.
            if (old == null) return null;
            // Searches the new tree depth-first. Each child is cast to edamtreenode, which holds
            // because every node here is built by new_node.
            foreach (edamtreenode node in parent.Nodes)
            {
                // Example: disk 5 on controller 0, selected before a redraw, is found again as the
                // new PDEV node with controller 0 and number 5.
                if (node.type == old.type && node.ctrlno == old.ctrlno && node.no == old.no) return node;
                edamtreenode found = find_node(node, old);
                if (found != null) return found;
            }
            return null;
        }

        private string capacity_string(long blocks, int sector_format)
        {
            // Integer division by the blocks-per-GB constant for the sector format truncates: a
            // disk of 2.9 times that constant shows 2GB. The format adds group separators, so 1234
            // becomes 1,234GB under a culture that uses commas.
            return (blocks / (sector_format == CODE.SECTOR_FORMAT_4KN ? ZENTEREX_CONST.CHANGE_GB_4K : ZENTEREX_CONST.CHANGE_GB)).ToString("#,###0") + "GB";
        }

        //-------------//
        //処理中の操作 //
        //-------------//
        public void update_ope(cache_context cache)
        {
            // Replaces every row with the operations the given cache shows as running:
            // initialization and consistency check per LD and rebuild per disk, each with its
            // progress.
            try
            {
                this.listView_ope.BeginUpdate();
                this.listView_ope.Items.Clear();
                foreach (var entry in cache.config_cache)
                {
                    foreach (ld_info ld in entry.Value.ld_info_list)
                    {
                        if (ld.init_state == CODE.OP_STATE_RUNNING)
                            set_ope_row(ZENTEREX_CONST.OPE_INIT, entry.Key, ld.ld_no.ToString(), zenterex_res.GetString("OPE_RUNNING") + " " + ld.init_progress + "%");
                        if (ld.ccheck_state == CODE.OP_STATE_RUNNING)
                            set_ope_row(ZENTEREX_CONST.OPE_CC, entry.Key, ld.ld_no.ToString(), zenterex_res.GetString("OPE_RUNNING") + " " + ld.ccheck_progress + "%");
                    }
                    foreach (pd_info pd in entry.Value.pd_info_list)
                    {
                        // Rebuild rows are keyed by the disk's converted pd_id string, not by its
                        // number. ope_progress looks the disk up through the same conversion, so
                        // the two must stay alike.
                        if (pd.rbld_state == CODE.OP_STATE_RUNNING)
                            set_ope_row(ZENTEREX_CONST.OPE_RBLD, entry.Key, app.logic.chg_string(pd.pd_id), zenterex_res.GetString("OPE_RUNNING") + " " + pd.rbld_progress + "%");
                    }
                }
                this.listView_ope.EndUpdate();
            }
            catch (Exception ex)
            {
                // Resumes painting even when the rows were only partly rebuilt.
                this.listView_ope.EndUpdate();
                msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_OPEVIEW, ex.ToString());
            }
        }

        public void clear_ope()
        {
            // Removes the rows without touching the cache.
            this.listView_ope.Items.Clear();
        }

        public void update_start_ope(int type, int result, int ctrl, string sub_id)
        {
            // Example: result OPE_QUEUED with 40% progress in the cache gives the OPE_QUEUED text
            // followed by " 40%". Any result other than paused or queued reads as running.
            string status = result == ZENTEREX_CONST.OPE_PAUSED ? "OPE_PAUSED"
                          : result == ZENTEREX_CONST.OPE_QUEUED ? "OPE_QUEUED" : "OPE_RUNNING";
            set_ope_row(type, ctrl, sub_id, zenterex_res.GetString(status) + " " + ope_progress(type, ctrl, sub_id) + "%");
        }

        public void update_prog_ope(int type, int ctrl, string sub_id)
        {
            // Only the status column of a listed row changes; an operation not yet listed is added
            // as a new row.
            set_ope_row(type, ctrl, sub_id, zenterex_res.GetString("OPE_RUNNING") + " " + ope_progress(type, ctrl, sub_id) + "%");
        }

        public void clean_ope(int type, int ctrl, string sub_id)
        {
            // Uses the same key as set_ope_row, so the type, controller and target must match the
            // row's original values.
            this.listView_ope.Items.RemoveByKey(ope_key(type, ctrl, sub_id));
        }

        public void update_fix_ope(int type, int result, int ctrl, string sub_id)
        {
            // Fix reads as complete, fail as failed and any other result as stopped; a final
            // status carries no percentage.
            string status = result == ZENTEREX_CONST.OPE_FIX ? "OPE_COMPLETE"
                          : result == ZENTEREX_CONST.OPE_FAIL ? "OPE_FAIL" : "OPE_STOPPED";
            set_ope_row(type, ctrl, sub_id, zenterex_res.GetString(status));
        }

        private string ope_key(int type, int ctrl, string sub_id)
        {
            // Example: type T, controller 1 and target 3 give the key T:1:3. set_ope_row stores it
            // as the item's Name, so the string indexer finds the row.
            return type + ":" + ctrl + ":" + sub_id;
        }

        /// <summary>
        /// Adds the row of one operation, or updates its status when it is already listed.
        /// </summary>
        private void set_ope_row(int type, int ctrl, string sub_id, string status)
        {
            string key = ope_key(type, ctrl, sub_id);
            // The string indexer looks items up by Name and returns null when none matches, which
            // marks a new operation.
            ListViewItem item = this.listView_ope.Items[key];
            if (item == null)
            {
                // The columns are the operation (init, consistency check, or rebuild for any other
                // type), the controller, the target (PD for rebuild, LD otherwise) and the status.
                item = new ListViewItem(new string[] {
                    zenterex_res.GetString(type == ZENTEREX_CONST.OPE_INIT ? "INIT" : type == ZENTEREX_CONST.OPE_CC ? "CC" : "REBUILD"),
                    zenterex_res.GetString("CONTROLLER") + " " + ctrl,
                    zenterex_res.GetString(type == ZENTEREX_CONST.OPE_RBLD ? "PD" : "LD") + " " + sub_id,
                    status });
                item.Name = key;
                this.listView_ope.Items.Add(item);
            }
            else
            {
                // The fourth column holds the status; the other three are fixed by the key.
                item.SubItems[3].Text = status;
            }
        }

        /// <summary>
        /// The progress of an operation, read from the cache that the event's handler refreshed.
        /// </summary>
        private int ope_progress(int type, int ctrl, string sub_id)
        {
            // Reads the cache that is current at call time, not the one update_ope was given.
            cache_context cache = app.cache.get_cache();
            config cfg;
            // An unknown controller, disk or LD gives 0 instead of failing.
            if (!cache.config_cache.TryGetValue(ctrl, out cfg)) return 0;
            if (type == ZENTEREX_CONST.OPE_RBLD)
            {
                pd_info pd = cfg.pd_info_list.Find(p => app.logic.chg_string(p.pd_id) == sub_id);
                return pd == null ? 0 : pd.rbld_progress;
            }
            // LD rows store the LD number as text, so the match compares strings: sub_id 3 finds
            // LD 3.
            ld_info ld = cfg.ld_info_list.Find(l => l.ld_no.ToString() == sub_id);
            if (ld == null) return 0;
            // Any type other than init reaching this point reads the consistency check progress.
            return type == ZENTEREX_CONST.OPE_INIT ? ld.init_progress : ld.ccheck_progress;
        }

        //-----------------//
        //右クリックメニュー//
        //-----------------//
        private void treeView_main_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting on click lets the dialogs and menu actions read the clicked node through
            // SelectedNode.
            this.treeView_main.SelectedNode = e.Node;
        }

        private void contextMenuStrip_main_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu is rebuilt at every opening, so it reflects the node's state in the current
            // cache.
            this.contextMenuStrip_main.Items.Clear();
            // A right click opens the menu before NodeMouseClick: the node under the mouse is the one meant.
            TreeNode clicked = this.treeView_main.GetNodeAt(this.treeView_main.PointToClient(Cursor.Position));
            if (clicked != null) this.treeView_main.SelectedNode = clicked;
            edamtreenode node = this.treeView_main.SelectedNode as edamtreenode;
            // Clicks away from any edamtreenode show no menu.
            if (node == null) { e.Cancel = true; return; }
            build_menu(node);
            // A node with no available actions does not show an empty menu.
            e.Cancel = this.contextMenuStrip_main.Items.Count == 0;
        }

        /// <summary>
        /// Fills the menu with the actions the selected node offers.
        /// </summary>
        private void build_menu(edamtreenode node)
        {
            // The controller's info and config are read from the current cache; the computer
            // node's case uses neither.
            config_util cfu = new config_util(app.cache.get_cache());
            ctrl_info ctrl = cfu.get_ctrl_info(node.ctrlno);
            config cfg = cfu.get_config(node.ctrlno);
            // The lambdas capture these copies, so each action runs on the numbers of the node it
            // was built for.
            int c = node.ctrlno, no = node.no;
            switch ((edamtreenode.NODE_TYPE)node.type)
            {
                case edamtreenode.NODE_TYPE.COMPUTER:
                    // Rescan asks for no confirmation and reports both kinds of failure with the
                    // same code.
                    add_menu("menu_rescan", () => run_action(null, null, app.logic.rescan, ZENTEREX_CONST.ERR_RESCAN, ZENTEREX_CONST.ERR_RESCAN));
                    break;

                case edamtreenode.NODE_TYPE.CONTROLLER:
                    // Dialogs receive only app and read their target from the selected node, as
                    // fm_dedicated_hsp does.
                    add_menu("menu_property", () => show_dialog(() => new fm_property_ctrl(app), ZENTEREX_CONST.ERR_DISP_CTRL_PROP));
                    if (ctrl.support_alarm_control == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_silence_buzzer", () => run_action("SILENT_BUZZER_MESS1", "SILENT_BUZZER_MESS2", () => app.logic.silence_buzz(c),
                            ZENTEREX_CONST.ERR_STOP_BUZZ_LOGIC, ZENTEREX_CONST.ERR_STOP_BUZZ));
                    // create LD wizards
                    add_menu("menu_create_ld_simple", () => show_dialog(() => new fm_simpleld(app), ZENTEREX_CONST.ERR_MAKE_LD_SIMPLE));
                    // The custom wizard is the advanced configuration (msg_system 5530); custom_ld shows its own dialog.
                    if (app.logic.run_mode())
                        add_menu("menu_create_ld_custom", () => {
                            // Constructing custom_ld runs the wizard. Its failures are handled
                            // here as in show_dialog, and finally re-enables this form in every
                            // case.
                            try { new custom_ld(app); }
                            catch (zenterex.socket_timeout_exception ex) { socket_timeout(ex); }
                            catch (Exception ex) { msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_LD_CUSTOM, ex.ToString()); }
                            finally { this.Enabled = true; }
                        });
                    // Creating an SSD cache needs run mode, premium feature support and the SSD
                    // cache bit set in the activated feature mask.
                    if (app.logic.run_mode() && ctrl.support_premium_feature == CODE.FEATURE_FLAG_ON && (ctrl.activated_premium_feature & CODE.PREMIUM_FEATURE_SSD_CACHE) != 0)
                        add_menu("menu_create_scd", () => show_dialog(() => new fm_mkscd(app), ZENTEREX_CONST.ERR_MKSCD));
                    break;

                case edamtreenode.NODE_TYPE.BATTERY:
                    add_menu("menu_property", () => show_dialog(() => new fm_property_battery(app), ZENTEREX_CONST.ERR_DISP_BATT_PROP));
                    // The returned item's Text replaces the resx text with the REFRESH_BATTERY
                    // string.
                    if (ctrl.support_battery_refresh == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_refresh_battery", () => run_action("REFRESH_BATTERY_MESS", null, () => app.logic.refresh_battery(c),
                            ZENTEREX_CONST.ERR_REFRESH_BATT_LOGIC, ZENTEREX_CONST.ERR_REFRESH_BATT)).Text = zenterex_res.GetString("REFRESH_BATTERY");
                    break;

                case edamtreenode.NODE_TYPE.DA:
                case edamtreenode.NODE_TYPE.SSD_DA:
                    add_menu("menu_property", () => show_dialog(() => new fm_property_da(app), ZENTEREX_CONST.ERR_DISP_DA_PROP));
                    break;

                case edamtreenode.NODE_TYPE.LDEV:
                case edamtreenode.NODE_TYPE.SSD_LDEV:
                    bool ssd = node.type == (int)edamtreenode.NODE_TYPE.SSD_LDEV;
                    // This ld, read from the current config, decides which init and check entries
                    // appear below.
                    ld_info ld = cfu.get_ld_info(cfg, no);
                    add_menu("menu_property", () => show_dialog(() => new fm_property_ld(app), ZENTEREX_CONST.ERR_DISP_LD_PROP));
                    // Full and quick init share their confirmation texts and the partition case: a
                    // ZENTEREX_STATUS_LD_HAS_PARTITION retcode shows ERR_START_INIT_PARTITION
                    // instead of the general refusal.
                    if (!ssd && ld.init_state != CODE.OP_STATE_RUNNING && ctrl.support_init == CODE.FEATURE_FLAG_ON)
                    {
                        add_menu("menu_full_init", () => run_action("INIT_START_MESS1", "INIT_START_MESS2", () => app.logic.full_init(c, no),
                            ZENTEREX_CONST.ERR_START_INIT_LOGIC, ZENTEREX_CONST.ERR_START_INIT, ZENTEREX_CONST.ZENTEREX_STATUS_LD_HAS_PARTITION, ZENTEREX_CONST.ERR_START_INIT_PARTITION));
                        add_menu("menu_quick_init", () => run_action("INIT_START_MESS1", "INIT_START_MESS2", () => app.logic.quick_init(c, no),
                            ZENTEREX_CONST.ERR_START_INIT_LOGIC, ZENTEREX_CONST.ERR_START_INIT, ZENTEREX_CONST.ZENTEREX_STATUS_LD_HAS_PARTITION, ZENTEREX_CONST.ERR_START_INIT_PARTITION));
                    }
                    // Stop init is offered whenever an init is running, SSD cache LDs included,
                    // even though those never get a start entry.
                    if (ld.init_state == CODE.OP_STATE_RUNNING && ctrl.support_stop_init == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_stop_init", () => run_action(null, null, () => app.logic.stop_init(c, no),
                            ZENTEREX_CONST.ERR_STOP_INIT_LOGIC, ZENTEREX_CONST.ERR_STOP_INIT));
                    // A consistency check can start only on a non-SSD LD that is not already being
                    // checked.
                    if (!ssd && ld.ccheck_state != CODE.OP_STATE_RUNNING && ctrl.support_ccheck == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_start_cc", () => run_action("CC_START_MESS1", "CC_START_MESS2", () => app.logic.ccheck_ld(c, no, 0),
                            ZENTEREX_CONST.ERR_START_CC_LOGIC, ZENTEREX_CONST.ERR_START_CC));
                    if (ld.ccheck_state == CODE.OP_STATE_RUNNING && ctrl.support_stop_ccheck == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_stop_cc", () => run_action(null, null, () => app.logic.stop_ccheck(c, no),
                            ZENTEREX_CONST.ERR_STOP_CC_LOGIC, ZENTEREX_CONST.ERR_STOP_CC));
                    // An SSD cache is deleted the same way, with its own texts.
                    add_menu(ssd ? "menu_delete_scd" : "menu_delete_ld", () => run_action(ssd ? "DEL_SCD_MESS1" : "DEL_LD_MESS1", ssd ? "DEL_SCD_MESS2" : "DEL_LD_MESS2",
                        () => app.logic.delete_ld(c, no), ZENTEREX_CONST.ERR_DEL_LD_LOGIC, ssd ? ZENTEREX_CONST.ERR_DELSCD : ZENTEREX_CONST.ERR_DEL_LD,
                        ZENTEREX_CONST.ZENTEREX_STATUS_LD_HAS_PARTITION, ZENTEREX_CONST.ERR_DEL_LD_PARTITION));
                    break;

                case edamtreenode.NODE_TYPE.PDEV:
                    // Rebuild needs a failed disk that belongs to an array, as recorded in in_da
                    // by update_tree.
                    if (node.status == CODE.PD_STATE_FAILED && node.in_da && ctrl.support_rbld == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_rebuild", () => run_action("REBUILD_STATRT_MESS1", "REBUILD_STATRT_MESS2", () => app.logic.rebuild_pd(c, no),
                            ZENTEREX_CONST.ERR_START_RBD_LOGIC, ZENTEREX_CONST.ERR_START_RBD));
                    if (node.status == CODE.PD_STATE_REBUILD && ctrl.support_stop_rbld == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_stop_rebuild", () => run_action(null, null, () => app.logic.stop_rebuild(c, no),
                            ZENTEREX_CONST.ERR_STOP_RBD_LOGIC, ZENTEREX_CONST.ERR_STOP_RBD));
                    // A ready disk can become a global spare directly here, or a dedicated spare
                    // through fm_dedicated_hsp, which lists the arrays.
                    if (node.status == CODE.PD_STATE_READY && ctrl.support_global_hotspare == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_global_hsp", () => run_action("GLOBAL_HSP_MESS1", "GLOBAL_HSP_MESS2", () => app.logic.global_hsp(c, no),
                            ZENTEREX_CONST.ERR_MAKE_HSP_GLOBAL_LOG, ZENTEREX_CONST.ERR_MAKE_HSP_GLOBAL)).Text = zenterex_res.GetString("HSP_GLOBAL");
                    if (node.status == CODE.PD_STATE_READY && ctrl.support_dedicated_hotspare == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_dedicated_hsp", () => show_dialog(() => new fm_dedicated_hsp(app), ZENTEREX_CONST.ERR_HSP_FORM)).Text = zenterex_res.GetString("HSP_DEDICATED");
                    // Removing a spare depends only on the disk's state; no feature flag is
                    // checked.
                    if (node.status == CODE.PD_STATE_GLOBAL_HOTSPARE || node.status == CODE.PD_STATE_DEDICATED_HOTSPARE)
                        add_menu("menu_remove_hsp", () => run_action("REMOVE_HSP_MESS1", "REMOVE_HSP_MESS2", () => app.logic.remove_hsp(c, no),
                            ZENTEREX_CONST.ERR_CANCEL_HSP_LOGIC, ZENTEREX_CONST.ERR_CANCEL_HSP));
                    if (node.status == CODE.PD_STATE_FAILED && ctrl.support_make_online == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_make_online", () => run_action("MAKE_ONL_MESS1", "MAKE_ONL_MESS2", () => app.logic.make_online(c, no),
                            ZENTEREX_CONST.ERR_MAKE_ONL_LOGIC, ZENTEREX_CONST.ERR_MAKE_ONL));
                    if (node.status == CODE.PD_STATE_ONLINE && ctrl.support_make_offline == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_make_offline", () => run_action("MAKE_OFF_MESS1", "MAKE_OFF_MESS2", () => app.logic.make_offline(c, no),
                            ZENTEREX_CONST.ERR_MAKE_OFF_LOGIC, ZENTEREX_CONST.ERR_MAKE_OFF));
                    // Locate on and locate off each depend only on their own feature flag, not on
                    // the disk's state, so both can show together.
                    if (ctrl.support_locate == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_locate_on", () => run_action(null, null, () => app.logic.locate_pd_on(c, no),
                            ZENTEREX_CONST.ERR_LOCATE_ON_LOGIC, ZENTEREX_CONST.ERR_LOCATE_ON));
                    if (ctrl.support_stop_locate == CODE.FEATURE_FLAG_ON)
                        add_menu("menu_locate_off", () => run_action(null, null, () => app.logic.locate_pd_off(c, no),
                            ZENTEREX_CONST.ERR_LOCATE_OFF_LOGIC, ZENTEREX_CONST.ERR_LOCATE_OFF));
                    break;
            }
        }

        /// <summary>
        /// Adds a menu item; its text is the fm_main.resx entry "name.Text" (callers may set another).
        /// </summary>
        private ToolStripMenuItem add_menu(string name, Action click)
        {
            // ApplyResources applies the resx entries whose keys start with the name. The item is
            // returned so callers can replace its text.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = name;
            menu_res.ApplyResources(item, name);
            // The click handler ignores its arguments and runs the given action.
            item.Click += delegate { click(); };
            this.contextMenuStrip_main.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Asks with the MESS1 (+ MESS2) text when the action has one, runs it, and reports a failure:
        /// logic_code for an exception of the program, refused_code when the server refuses, and
        /// cause_code when the refusal's retcode is cause_retcode.
        /// </summary>
        private void run_action(string mess1, string mess2, Action call, int logic_code, int refused_code, int cause_retcode = 0, int cause_code = 0)
        {
            // Example: stop init passes no message and runs at once. Delete LD shows DEL_LD_MESS1,
            // a line break and DEL_LD_MESS2, and any answer but Yes returns without calling.
            if (mess1 != null && MessageBox.Show(zenterex_res.GetString(mess1) + (mess2 == null ? "" : "\n" + zenterex_res.GetString(mess2)),
                    zenterex_res.GetString("CONFIRM_MESS"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                call();
            }
            catch (zenterex.socket_timeout_exception ex)
            {
                // Ends the program through socket_timeout.
                socket_timeout(ex);
            }
            catch (zenterex.os_fatal_exception)
            {
                os_fatal();
            }
            catch (zenterex.update_exception ex)
            {
                // The server's configuration moved on: show it as it is now.
                msg_system.msg_box(refused_code, ex.ToString());
                // This clause sits before the zenterex.exception clause, so this refusal also
                // reloads the cache, the tree and the operations.
                app.logic.update_cache_tree_ope();
            }
            catch (zenterex.exception ex)
            {
                // A cause_code of 0 means no special case. Example: deleting an LD that has a
                // partition shows ERR_DEL_LD_PARTITION with no exception text.
                if (cause_code != 0 && ex.retcode == cause_retcode)
                    msg_system.msg_box(cause_code);
                else
                    msg_system.msg_box(refused_code, ex.ToString());
            }
            catch (Exception ex)
            {
                // Anything that is not a server exception is reported with logic_code.
                msg_system.msg_box(logic_code, ex.ToString());
            }
        }

        /// <summary>
        /// Shows a dialog of the selected node; err_code reports a failure to open or fill it.
        /// </summary>
        private void show_dialog(Func<Form> create, int err_code)
        {
            // Starts as null, so the filter and the finally block can tell whether create
            // succeeded.
            Form dialog = null;
            try
            {
                dialog = create();
                // Modal, with this form as owner; the call returns when the dialog closes or
                // disposes itself.
                dialog.ShowDialog(this);
            }
            catch (zenterex.socket_timeout_exception ex)
            {
                socket_timeout(ex);
            }
            catch (ObjectDisposedException) when (dialog != null && dialog.IsDisposed)
            {
                // The dialog closed itself while loading, after its own message.
            }
            catch (Exception ex)
            {
                // Reports a failure to create or show the dialog.
                msg_system.msg_box(err_code, ex.ToString());
            }
            finally
            {
                // Disposed on every path, even when the dialog has already disposed itself.
                if (dialog != null) dialog.Dispose();
                // The dialogs end with Dispose(); under Mono that leaves the main form disabled.
                this.Enabled = true;
            }
        }

        /// <summary>
        /// The server stopped answering (the dialogs re-throw it to here): tell the user and end the program.
        /// </summary>
        private void socket_timeout(Exception ex)
        {
            msg_system.msg_box(ZENTEREX_CONST.ERR_SOCKET_TIMEOUT, ex.ToString());
            this.Close();
        }

        /// <summary>
        /// A fatal error of the server's OS: empty the views, then WndProc shows 5040, as the dialogs do it.
        /// </summary>
        private void os_fatal()
        {
            // Clearing comes first, so the views are empty when the message box appears.
            app.logic.clear_cache_tree_ope();
            // Posted rather than sent, so WndProc shows the box only after the current menu
            // handler returns.
            PostMessage(this.Handle.ToInt32(), ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
        }

        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private static extern int PostMessage(int main_handle, int msg, int wParam, int lParam);

        //----------------//
        //メッセージ処理  //
        //----------------//
        protected override void WndProc(ref Message m)
        {
            // Handles the three program messages itself and returns without calling the base class
            // for them.
            switch (m.Msg)
            {
                case ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE:
                    msg_system.msg_box(ZENTEREX_CONST.ERR_SYSTEM_OS_FATAL);
                    return;
                // A connection timeout shows an error and then closes the window; a forced close
                // closes it without a message.
                case (int)WINMSG.CONNECTION_TIMEOUT:
                    msg_system.msg_box(ZENTEREX_CONST.ERR_SOCKET);
                    this.Close();
                    return;
                case (int)WINMSG.CONNECTION_FORCECLOSE:
                    this.Close();
                    return;
            }
            // Every other message must reach the base class for the form to keep working.
            base.WndProc(ref m);
        }
    }
}
