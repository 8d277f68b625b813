/*
 * Runs a four-page wizard that builds one logical drive from ready physical drives on the
 * controller selected in the main tree. On load it takes the cache, sorts the ready drives into
 * eight groups by interface and sector format, and offers only the RAID levels that the largest
 * group can meet. Next and Back choose their action from whichever page control is visible. Page 2
 * lists one group's drives, page 3 works out a summary from the checked drives, and leaving page 3
 * submits the configuration. The cache system count saved at load is checked again before
 * submitting, so a cache change made in the meantime stops the add.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using static lorsarix.cache_system;
using zenterex;
using lorsarix.form;


namespace lorsarix{
    public partial class fm_simpleld : Form{
        /// <summary>
        /// Win32 PostMessage queues a message and returns without waiting; it is used to hand the
        /// OS-fatal dialog over to the main window after this form is disposed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("USER32.DLL")]
        private extern static int PostMessage(int main_handle, int msg, int wParam, int lParam);
        private application app;
        private cache_context ctx;
        /// <summary>
        /// Supplies the step titles, subtitles and button captions shown as the wizard moves
        /// between pages.
        /// </summary>
        private ResourceManager zenterex_res = new ResourceManager(typeof(zenterex_resource));
        private config_util cfu;
        private edamtreenode node;
        private zenterex.config cfg;
        private ctrl_info ctrlinfo;
        private List<pd_item> ready_sas_hdd_pd_items_512;
        private List<pd_item> ready_sas_hdd_pd_items_4K;
        private List<pd_item> ready_sas_ssd_pd_items_512;
        private List<pd_item> ready_sas_ssd_pd_items_4K;
        private List<pd_item> ready_sata_hdd_pd_items_512;
        private List<pd_item> ready_sata_hdd_pd_items_4K;
        private List<pd_item> ready_sata_ssd_pd_items_512;
        private List<pd_item> ready_sata_ssd_pd_items_4K;
        /// <summary>
        /// Holds eight lists in a fixed order: SAS-HDD 512, SAS-HDD 4K, SATA-HDD 512, SATA-HDD 4K,
        /// SAS-SSD 512, SAS-SSD 4K, SATA-SSD 512, SATA-SSD 4K. Even indexes are 512/512e and odd
        /// ones 4Kn, and index/2 matches interface_types.
        /// </summary>
        private List<List<pd_item>> all_pd_items;
        /// <summary>
        /// Set on page 3 (make_ld_no) and when leaving page 1 (make_raid_level); add_config_info
        /// reads both.
        /// </summary>
        private int make_ld_no;
        private int make_raid_level;
        /// <summary>
        /// Smallest block count among the checked drives, worked out on page 3 and used by
        /// add_config_info as the span length.
        /// </summary>
        private long min_blocks;
        private string[] raid_levels ={ "RAID 1", "RAID 5" };
        private string[] interface_types = { "SAS-HDD", "SATA-HDD" , "SAS-SSD", "SATA-SSD"};
        /// <summary>
        /// These strings fill the sector-format combo, and view_simple_step3_wizard switches on the
        /// same literals, so the two must stay identical.
        /// </summary>
        private string[] sector_formats = { "512/512e", "4Kn" }; 
        /// <summary>
        /// start_sys_count is the cache's syscnt at load and end_sys_count is the value read just
        /// before submitting; a difference means the cache changed.
        /// </summary>
        private int start_sys_count;
        private int end_sys_count;
        /// <summary>
        /// The page-2 handlers are attached after InitializeComponent because the user-control
        /// children only exist from that point on.
        /// </summary>
        public fm_simpleld(application app){
            InitializeComponent();
            this.app = app;
            uc_simpleld2.listView_ucsimple2.ItemChecked += new ItemCheckedEventHandler(listView_ucsimple2_ItemChecked);
            uc_simpleld2.comboBox_cs_simpleld2.SelectedIndexChanged+= new EventHandler(comboBox_cs_simpleld2_SelectedIndexChanged);
            uc_simpleld2.comboBox_SectorFormat.SelectedIndexChanged+=new EventHandler(comboBox_SectorFormat_SelectedIndexChanged);
        }
        private void fm_simpleld_Load(object sender, EventArgs e){//Simple Configuration表示
            try{
                ctx = app.cache.get_cache();
                // This snapshot is what add_config_info compares against to detect a cache update
                // that happened while the wizard was open.
                start_sys_count = ctx.syscnt;
                cfu = new config_util(ctx);
                // The selected tree node supplies the controller number for every later config,
                // info and submit call.
                node = (edamtreenode)app.viewctrl.form_main.treeView_main.SelectedNode;
                cfg = cfu.get_config(node.ctrlno);
                ctrlinfo = cfu.get_ctrl_info(node.ctrlno);//取得
                ready_sas_hdd_pd_items_512 = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SAS_HDD,(int)BLOCK_SIZE.BS512);
                ready_sas_hdd_pd_items_4K = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SAS_HDD,(int)BLOCK_SIZE.BS4K);
                ready_sata_hdd_pd_items_512 = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SATA_HDD,(int)BLOCK_SIZE.BS512);
                ready_sata_hdd_pd_items_4K = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SATA_HDD, (int)BLOCK_SIZE.BS4K);
                ready_sas_ssd_pd_items_512 = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS512);
                ready_sas_ssd_pd_items_4K = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS4K);
                ready_sata_ssd_pd_items_512 = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS512);
                ready_sata_ssd_pd_items_4K = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS4K);
                // The Add order here fixes the index layout that the interface and sector-format
                // lookups rely on.
                all_pd_items = new List<List<pd_item>>();
                all_pd_items.Add(ready_sas_hdd_pd_items_512);
                all_pd_items.Add(ready_sas_hdd_pd_items_4K);
                all_pd_items.Add(ready_sata_hdd_pd_items_512);
                all_pd_items.Add(ready_sata_hdd_pd_items_4K);
                all_pd_items.Add(ready_sas_ssd_pd_items_512);
                all_pd_items.Add(ready_sas_ssd_pd_items_4K);
                all_pd_items.Add(ready_sata_ssd_pd_items_512);
                all_pd_items.Add(ready_sata_ssd_pd_items_4K);
                uc_simpleld1.Visible = true;
                uc_simpleld2.Visible = false;
                uc_simpleld3.Visible = false;
                uc_simpleld4.Visible = false;
                // Page 1 has no previous page, so Back starts disabled.
                button_simple_back.Enabled = false;
                button_simple_cancel.Enabled = true;
                button_simple_next.Enabled = true;
                label_fm_simple_2.Text = "1";
                label_fm_simple_3.Text = zenterex_res.GetString("SIMPLE_STEP_1_TEXT");
                label_fm_simple_4.Text = zenterex_res.GetString("SIMPLE_STEP_1_SUB_TEXT");
                //2) PDの数によりRAIDコンボボックスの選択肢を変更
                int max_pd_num = 0;
                // max_pd_num is the drive count of the largest single group, because an array is
                // built from one group only. Example: 3 SAS-HDD 512 and 2 SATA-SSD 4K drives give
                // 3.
                for(int i=0;i<all_pd_items.Count;i++){
                    max_pd_num = Math.Max(all_pd_items[i].Count,max_pd_num);
                }
                // If even the largest group is below the minimum for RAID_LEVEL_1, nothing can be
                // built and the dialog closes.
                if(max_pd_num < cfu.check_min_pds_raid_level(ctrlinfo, CODE.RAID_LEVEL_1)){
                    msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_LD_NOPD);//Physical Device is not enough.
                    this.Close();
                    return;
                }else if (max_pd_num >= cfu.check_min_pds_raid_level(ctrlinfo, CODE.RAID_LEVEL_5)){
                    // With enough drives for RAID 5, both levels are listed and RAID 5 is
                    // preselected if the controller supports it; otherwise only RAID 1 is offered,
                    // and with neither flag on the dialog closes.
                    if(ctrlinfo.support_raid_5 == CODE.FEATURE_FLAG_ON){
                        uc_simpleld1.comboBox_simpleld1.Items.AddRange(raid_levels);
                        uc_simpleld1.comboBox_simpleld1.Text = raid_levels[1];
                    }else if(ctrlinfo.support_raid_1 == CODE.FEATURE_FLAG_ON){
                        uc_simpleld1.comboBox_simpleld1.Items.Add(raid_levels[0]);
                        uc_simpleld1.comboBox_simpleld1.Text = raid_levels[0];
                    }else{
                        msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_LD_NOPD);//Physical Device is not enough.
                        this.Close();
                        return;
                    }
                }else if (ctrlinfo.support_raid_1 == CODE.FEATURE_FLAG_ON){
                    // Enough drives for RAID 1 but not RAID 5: only RAID 1 is offered, and only if
                    // the controller supports it.
                    uc_simpleld1.comboBox_simpleld1.Items.Add(raid_levels[0]);
                    uc_simpleld1.comboBox_simpleld1.Text = raid_levels[0];
                }else{
                    msg_system.msg_box(ZENTEREX_CONST.ERR_MAKE_LD_NOPD);//Physical Device is not enough.
                    this.Close();
                    return;
                }
            }catch(zenterex.socket_timeout_exception){
                // Socket timeouts are rethrown to the caller; any other failure during load is
                // shown and the form closed.
                throw;
            }catch (Exception ex){
                msg_system.msg_box(ZENTEREX_CONST.ERR_SIMPLE_LOAD, ex.ToString());
                this.Close();
            }
        }
        /// <summary>
        /// Changing the interface rebuilds the sector-format choices and then the drive list. A
        /// format is offered only when its group has more than one drive, and the combo is enabled
        /// only when both formats qualify.
        /// </summary>
        private void comboBox_cs_simpleld2_SelectedIndexChanged(object sender, EventArgs e){
            //１)Sector Format更新
            uc_simpleld2.comboBox_SectorFormat.Items.Clear();
            for(int i=0;i<2;i++){
                int index = cfu.pd_items_index(uc_simpleld2.comboBox_cs_simpleld2.SelectedItem.ToString(), i);
                if(index != -1 && all_pd_items[index].Count > 1){
                    uc_simpleld2.comboBox_SectorFormat.Items.Add(sector_formats[i]);
                }
            }
            if(uc_simpleld2.comboBox_SectorFormat.Items.Count > 1){
                uc_simpleld2.comboBox_SectorFormat.Enabled = true;
            }else{
                uc_simpleld2.comboBox_SectorFormat.Enabled = false;
            }
            // Selecting index 0 also raises comboBox_SectorFormat_SelectedIndexChanged, which
            // refills the list; the direct call below then refills it again.
            uc_simpleld2.comboBox_SectorFormat.SelectedIndex = 0;
            add_pd_list_from_type();
        }
        private void comboBox_SectorFormat_SelectedIndexChanged(object sender,EventArgs e){
            add_pd_list_from_type();
        }
        /// <summary>
        /// Fills the drive list from the group chosen by interface and sector format. Capacity is
        /// blocks divided by CHANGE_GB for 512-byte sectors or CHANGE_GB_4K for 4Kn, both 1 GiB. The
        /// integer division drops the fraction, e.g. 3907029168 blocks at 512 shows as 1,863GB.
        /// </summary>
        private void add_pd_list_from_type() {
            uc_simpleld2.listView_ucsimple2.Items.Clear();
            //１)インターフェース＋セクタータイプからindexを取得
            int index = cfu.pd_items_index(uc_simpleld2.comboBox_cs_simpleld2.SelectedItem.ToString(), uc_simpleld2.comboBox_SectorFormat.SelectedItem.ToString());
            //添え字が０は「Sector Format＝５１２/５１２e」、添え字が１は「Sector Format＝４Kn」
            long denominator = index % 2 == 0 ? ZENTEREX_CONST.CHANGE_GB : ZENTEREX_CONST.CHANGE_GB_4K;
            //２)選択された添え字に該当するPDをpd_itemsから取得
            if(index != -1){//add pd_list
                for(int i=0;i<all_pd_items[index].Count;i++){
                    // Columns are location, whole-GB capacity and pd_no. Column 2 is parsed back
                    // into a drive number on page 3 and at submit.
                    string[] strs = { 
                            " PD " + cfu.get_pd_enclosure_str(all_pd_items[index][i].enclosure_number) + cfu.get_pd_slot_str(all_pd_items[index][i].slot_number) + " ",
                            ((Double)(all_pd_items[index][i].blocks / denominator)).ToString("#,###0") + "GB",
                            Convert.ToString(all_pd_items[index][i].pd_no)
                    };
                    // Image 0 marks a drive whose state is unknown, or whose endurance is reported
                    // (support_ssd_endurance FEATURE_FLAG_ON) but its remaining value unknown. All other drives get image 1.
                    uc_simpleld2.listView_ucsimple2.Items.Add(new ListViewItem(strs, 
                        ( (all_pd_items[index][i].state == CODE.PD_STATE_UNKNOWN) || 
                        ( (all_pd_items[index][i].support_ssd_endurance == CODE.FEATURE_FLAG_ON) && 
                        (all_pd_items[index][i].endurance_remaining == CODE.ENDURANCE_REMAINING_UNKNOWN) ) 
                        ) ? 0 : 1));
                }
            }
        }
        /// <summary>
        /// Next is enabled only while the checked count is between the minimum and maximum drive
        /// counts for make_raid_level, both inclusive, so the user cannot move on with too few or
        /// too many drives.
        /// </summary>
        private void listView_ucsimple2_ItemChecked(object sender, EventArgs e){
            if (uc_simpleld2.listView_ucsimple2.CheckedItems.Count >= cfu.check_min_pds_raid_level(ctrlinfo, make_raid_level) &&
                uc_simpleld2.listView_ucsimple2.CheckedItems.Count <= cfu.check_max_pds_raid_level(ctrlinfo, make_raid_level)){
                button_simple_next.Enabled = true;
            }else{
                button_simple_next.Enabled = false;
            }
        }
        /// <summary>
        /// Builds a config holding one array and one logical drive with a single span over the
        /// checked drives, then submits it with add_config. Stripe size and cache mode come from
        /// the controller defaults and initialisation is full.
        /// </summary>
        private void add_config_info(){//コントローラ情報
            //１)makeConfig()
            zenterex.config make_cfg = new zenterex.config();
            zenterex.ld_config ld_cfg = new zenterex.ld_config();
            zenterex.array_config ld_ar_cfg = new zenterex.array_config();
            zenterex.span_info new_span = new zenterex.span_info();
            zenterex.blocks_info blo = new zenterex.blocks_info();
            blo.start = 0;
            string stripe = cfu.get_stripe_string(ctx.ctrl_info_cache[node.ctrlno].default_stripe_size);
            // The stripe display string is turned back into a number by removing "KB" and commas,
            // e.g. "1,024KB" becomes 1024; that value and min_blocks give the span length.
            blo.num = cfu.get_block_size_for_stripe(min_blocks, Convert.ToInt64(stripe.Replace("KB", "").Replace(",", "")));
            new_span.blocks = blo;
            //１−１)使用されていないArray Noを検索
            new_span.array_no = cfu.get_min_none_ar_no(cfg);
            ld_ar_cfg.array_no = cfu.get_min_none_ar_no(cfg);
            //１－２) ld_ar_cfg.pd_list add
            for (int i = 0; i < uc_simpleld2.listView_ucsimple2.CheckedItems.Count; i++) {
                // Drive numbers come from column 2 of the checked rows, which
                // add_pd_list_from_type filled with pd_no.
                ld_ar_cfg.pd_list.Add(Convert.ToInt32(uc_simpleld2.listView_ucsimple2.CheckedItems[i].SubItems[2].Text));
            }
            ld_ar_cfg.power_save_mode = CODE.POWER_SAVE_MODE_CONTROLLER_SETTING;
            ld_ar_cfg.array_type = CODE.ARRAY_TYPE_NORMAL;
            ld_cfg.ld_no = make_ld_no;
            ld_cfg.raid_level = make_raid_level;
            ld_cfg.cache_mode = ctx.ctrl_info_cache[node.ctrlno].default_cache_mode;
            ld_cfg.stripe_size = ctx.ctrl_info_cache[node.ctrlno].default_stripe_size;
            ld_cfg.init_mode = CODE.INIT_MODE_FULL;
            ld_cfg.span_list.Add(new_span);
            ld_cfg.ld_type = CODE.LD_TYPE_NORMAL;
            ld_cfg.power_save_mode = CODE.POWER_SAVE_MODE_CONTROLLER_SETTING;
            //１－３)config に設定する値を追加、さらに、add_configを実行する。
            make_cfg.array_config_list.Add(ld_ar_cfg);
            make_cfg.ld_config_list.Add(ld_cfg);
            make_cfg.ctrl_no = node.ctrlno;
            //２)CONF_ADDの応答
            try{
                // The cache is read again so its syscnt can be compared with the value saved at
                // load.
                cache_context end_ctx = app.cache.get_cache();
                end_sys_count = end_ctx.syscnt;
                // A different count means the cache was updated since load; update_exception skips
                // the submit, refreshes the cache and closes the wizard.
                if (start_sys_count != end_sys_count){//キャッシュ更新の二重実行防止
                    throw new update_exception();
                }
                app.logic.add_config(node.ctrlno, make_cfg);
            }catch(zenterex.socket_timeout_exception){
                throw;
            }catch (update_exception e){
                // The cache is refreshed before the message so the main view shows the current
                // state.
                app.cache.update_cache();
                msg_system.msg_box(ZENTEREX_CONST.ERR_SIMPLE_ADD_CFG, e.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                this.Dispose();
            }catch (os_fatal_exception){
                // fatal error
                app.logic.clear_cache_tree_ope();
                app.viewctrl.form_main.Cursor = Cursors.Default;
                // The main window handle is cast to int to match this PostMessage declaration; the
                // message goes on the main form's queue and is handled after this form is
                // disposed.
                PostMessage(app.viewctrl.form_main.Handle.ToInt32(),
                    ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
                this.Dispose();
            }catch (zenterex.exception ex) {//make_ld失敗(Not enough size of physical device area)
                // Return code ZENTEREX_STATUS_MAX_PDS_IN_ARRAY gets its own message. Every other
                // library error shows its details.
                if (ex.retcode == ZENTEREX_CONST.ZENTEREX_STATUS_MAX_PDS_IN_ARRAY) {
                    // Every failure path below also resets the main form's cursor and disposes
                    // this wizard.
                    msg_system.msg_box(ZENTEREX_CONST.ERR_MAX_PDS_IN_MKLDS);
                }else {
                    msg_system.msg_box(ZENTEREX_CONST.ERR_SIMPLE_ADD_CFG, ex.ToString());
                }
                app.viewctrl.form_main.Cursor = Cursors.Default;
                this.Dispose();
            }catch (Exception e){//その他
                msg_system.msg_box(ZENTEREX_CONST.ERR_SIMPLE_ADD_CFG, e.ToString());
                app.viewctrl.form_main.Cursor = Cursors.Default;
                this.Dispose();
            }
        }
        /// <summary>
        /// Fills page 2. An interface is listed when either of its two sector-format groups has at
        /// least the RAID minimum; the loop steps by 2 over each pair, e.g. i=2 checks SATA-HDD 512
        /// and 4K and adds interface_types[1].
        /// </summary>
        public void view_simple_step2_wizard(){
            uc_simpleld2.comboBox_cs_simpleld2.Items.Clear();
            uc_simpleld2.comboBox_cs_simpleld2.Enabled = false;
            int min_pds_raid_level = cfu.check_min_pds_raid_level(ctrlinfo, make_raid_level);
            for(int i=0;i<all_pd_items.Count;i+=2){
                if( all_pd_items[i].Count >= min_pds_raid_level || 
                    all_pd_items[i+1].Count >= min_pds_raid_level){
                    uc_simpleld2.comboBox_cs_simpleld2.Items.Add(interface_types[i/2]);
                }
            }
            // Selecting the first interface also raises
            // comboBox_cs_simpleld2_SelectedIndexChanged, which builds the format combo and list
            // as well; the code below repeats that work.
            if(uc_simpleld2.comboBox_cs_simpleld2.Items.Count>0){
                uc_simpleld2.comboBox_cs_simpleld2.SelectedIndex = 0;
            }
            // The interface combo stays disabled when there is only one choice.
            if(uc_simpleld2.comboBox_cs_simpleld2.Items.Count > 1){
                uc_simpleld2.comboBox_cs_simpleld2.Enabled = true;
            }
            // Here a format needs more than one drive in its group, the same rule used when the
            // interface changes.
            uc_simpleld2.comboBox_SectorFormat.Items.Clear();
            for(int i=0;i<2;i++){
                int index = cfu.pd_items_index(uc_simpleld2.comboBox_cs_simpleld2.SelectedItem.ToString(), i);
                if(index != -1 && all_pd_items[index].Count > 1){
                    uc_simpleld2.comboBox_SectorFormat.Items.Add(sector_formats[i]);
                }
            }
            if(uc_simpleld2.comboBox_SectorFormat.Items.Count > 1){
                uc_simpleld2.comboBox_SectorFormat.Enabled = true;
            }else{
                uc_simpleld2.comboBox_SectorFormat.Enabled = false;
            }
            uc_simpleld2.comboBox_SectorFormat.SelectedIndex = 0;
            add_pd_list_from_type();
        }

        public void view_simple_step3_wizard(){
            // The lowest unused LD number is looked up from a fresh get_config result, not from
            // the cfg saved at load.
            make_ld_no = cfu.get_min_none_ld_no(cfu.get_config(node.ctrlno));//使用されていないLD番号を提示
            //RAIDレベル
            string make_vd_level_string = uc_simpleld1.comboBox_simpleld1.SelectedItem.ToString();
            //物理デバイスの最小容量
            min_blocks = 0L;
            // min_blocks starts at 0 as a "not set" marker: the first found drive sets it and
            // later drives lower it. Drives that get_pd_info does not find are skipped.
            for(int i=0;i<uc_simpleld2.listView_ucsimple2.CheckedItems.Count;i++){//物理デバイスの最小容量を取得
                int pd_no = Convert.ToInt32(uc_simpleld2.listView_ucsimple2.CheckedItems[i].SubItems[2].Text);
                pd_info pdinfo = cfu.get_pd_info(cfg, pd_no);
                if(pdinfo != null){
                    if(min_blocks == 0){
                        min_blocks = pdinfo.blocks;
                    }else if(min_blocks >= pdinfo.blocks){
                        min_blocks = pdinfo.blocks;
                    }
                }
            }            
            // -1 marks a format string outside the two known literals, in which case the summary
            // row is not built.
            long denominator=-1;
            switch(uc_simpleld2.comboBox_SectorFormat.SelectedItem.ToString()){
                case "512/512e":
                    denominator = ZENTEREX_CONST.CHANGE_GB;
                    break;
                case "4Kn":
                    denominator = ZENTEREX_CONST.CHANGE_GB_4K;
                    break;
                default:
                    break;
            }
            if(denominator == -1){//そんなのはありえないはず
                return;
            }
            Double size = 0;
            // Exactly two drives give the capacity of one drive (mirror); any other count gives
            // count-1 drives. Example: 4 drives with smallest B blocks show 3×B/denominator GB, to
            // three decimals.
            if (uc_simpleld2.listView_ucsimple2.CheckedItems.Count == 2) {
                size = (Double)min_blocks / (Double)denominator;
            }else {
                size = (Double)(uc_simpleld2.listView_ucsimple2.CheckedItems.Count - 1) * (Double)min_blocks / denominator;
            }
            //cm
            string stripe_str = cfu.get_stripe_string(ctx.ctrl_info_cache[node.ctrlno].default_stripe_size);
            // The summary columns take stripe_str and cachemode_str in that order, with the init
            // mode between them.
            string cachemode_str = cfu.get_cachemode_string(ctx.ctrl_info_cache[node.ctrlno].default_cache_mode);
            //initmode=initmodefull
            string init_mode_str = zenterex_res.GetString("INIT_MODE_FULL");
            // The columns are LD number, RAID level, size, stripe, init mode and cache mode.
            string[] strs = { 
                " LD #"+make_ld_no.ToString(),
                make_vd_level_string, 
                size.ToString("#,0.000") + "GB", 
                stripe_str, 
                init_mode_str,
                cachemode_str
            };
            // The list is cleared first because going Back and Next again rebuilds this row.
            uc_simpleld3.listView_simpleld3.Items.Clear();
            uc_simpleld3.listView_simpleld3.Items.Add(new ListViewItem(strs, 0));
        }

        /// <summary>
        /// Which page control is visible decides the step: page 1 to 2 saves the RAID level, page 2
        /// to 3 builds the summary, page 3 to 4 submits, and page 4 closes.
        /// </summary>
        private void button_simple_next_Click(object sender, EventArgs e){
            if(uc_simpleld1.Visible){
                make_raid_level = cfu.get_raidlv_int((uc_simpleld1.comboBox_simpleld1.SelectedItem.ToString()));
                view_simple_step2_wizard();
                button_simple_back.Enabled = true;
                // Next stays disabled on page 2 until listView_ucsimple2_ItemChecked finds a valid
                // drive count.
                button_simple_next.Enabled = false;
                label_fm_simple_2.Text = "2";
                label_fm_simple_3.Text = zenterex_res.GetString("SIMPLE_STEP_2_TEXT");
                label_fm_simple_4.Text = zenterex_res.GetString("SIMPLE_STEP_2_SUB_TEXT");
                uc_simpleld1.Visible = false;
                uc_simpleld2.Visible = true;
            }else if(uc_simpleld2.Visible){
                view_simple_step3_wizard();
                button_simple_cancel.Enabled = true;
                button_simple_next.Enabled = true;
                button_simple_back.Enabled = true;
                // On the summary page Next becomes OK, since pressing it submits the
                // configuration.
                button_simple_next.Text = zenterex_res.GetString("OK_TEXT");
                label_fm_simple_2.Text = "3";
                label_fm_simple_3.Text = zenterex_res.GetString("SIMPLE_STEP_3_TEXT");
                label_fm_simple_4.Text = zenterex_res.GetString("SIMPLE_STEP_3_SUB_TEXT");
                uc_simpleld2.Visible = false;
                uc_simpleld3.Visible = true;
            }else if(uc_simpleld3.Visible){
                // The configuration is submitted before the finish page is shown; Cancel and Back
                // are then disabled because the change cannot be undone from here.
                add_config_info();
                button_simple_next.Text = zenterex_res.GetString("FINISH_TEXT");
                button_simple_cancel.Enabled = false;
                label_fm_simple_1.Text = zenterex_res.GetString("SIMPLE_FINISH_TEXT");
                label_fm_simple_2.Text = "";
                label_fm_simple_3.Text = "";
                label_fm_simple_4.Text = zenterex_res.GetString("SIMPLE_FINISH_SUB_TEXT");
                button_simple_back.Enabled = false;
                uc_simpleld3.Visible = false;
                uc_simpleld4.Visible = true;
            }else if(uc_simpleld4.Visible){
                // The finish page's button only closes the wizard.
                this.Dispose();
            }
        }
        /// <summary>
        /// Back works only from pages 2 and 3. Page 2 returns to page 1 with Next enabled, and page
        /// 3 returns to page 2 and sets the button caption back to Next.
        /// </summary>
        private void button_simple_back_Click(object sender, EventArgs e){
            if(uc_simpleld2.Visible){
                button_simple_back.Enabled = false;
                button_simple_next.Enabled = true;
                label_fm_simple_2.Text = "1";
                label_fm_simple_3.Text = zenterex_res.GetString("SIMPLE_STEP_1_TEXT");
                label_fm_simple_4.Text = zenterex_res.GetString("SIMPLE_STEP_1_SUB_TEXT");
                uc_simpleld2.Visible = false;
                uc_simpleld1.Visible = true;
                return;
            }else if(uc_simpleld3.Visible){
                button_simple_back.Enabled = true;
                button_simple_next.Enabled = true;
                button_simple_next.Text = zenterex_res.GetString("NEXT_TEXT");
                label_fm_simple_2.Text = "2";
                label_fm_simple_3.Text = zenterex_res.GetString("SIMPLE_STEP_2_TEXT");
                label_fm_simple_4.Text = zenterex_res.GetString("SIMPLE_STEP_2_SUB_TEXT");
                uc_simpleld3.Visible = false;
                uc_simpleld2.Visible = true;
            }
        }
        private void button_simple_cancel_Click(object sender, EventArgs e){
            // Cancel disposes the form, the same way the finish and failure paths close it.
            this.Dispose();
        }
    }
}
