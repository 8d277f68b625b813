/*
 * Runs a two-page wizard that builds one RAID 1 SSD-cache logical drive from unused ("ready") SSDs
 * on the controller selected in the main tree. Load takes a cache snapshot and records its syscnt.
 * It then builds all_pd_items, an eight-slot table of ready-drive lists indexed by interface and
 * sector format. The first page's two combo boxes filter that table into the drive list view, and
 * checking enough drives enables Next. The second page computes the LD number and capacity. Finish
 * checks that the cache generation is unchanged before sending the new config through
 * app.logic.add_config. Load must run first, because every handler uses cfu, cfg and all_pd_items
 * set there.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using zenterex;

namespace lorsarix {
    /// <summary>
    /// $fm_mkscd フォーム.
    /// </summary>
    public partial class fm_mkscd :Form {
        /// <summary>
        /// $zenterex_res リソースマネージャ.
        /// </summary>
        private ResourceManager zenterex_res = new ResourceManager (typeof (zenterex_resource));
        /// <summary>
        /// $app アプリケーションオブジェクト.
        /// </summary>
        private application app;
        /// <summary>
        /// $ctx キャッシュコンテナオブジェクト.
        /// </summary>
        private cache_system.cache_context ctx;
        /// <summary>
        /// $cfu configデータ操作オブジェクト.
        /// </summary>
        private config_util cfu;
        /// <summary>
        /// $node ツリーのデータ情報.
        /// </summary>
        private edamtreenode node;
        /// <summary>
        /// $cfg 現在のコントローラのコンフィグ情報.
        /// </summary>
        private config cfg;
        /// <summary>
        /// $ctrlinfo 現在のコントローラのコントローラ情報.
        /// </summary>
        private ctrl_info ctrlinfo;
        /// <summary>
        /// $interface_types インタフェース分類の表示.
        /// </summary>
        private String[] interface_types = new String[] { 
            "SAS-HDD",
            "SATA-HDD",
            "SAS-SSD",
            "SATA-SSD"
        };
        /// <summary>
        /// $ready_sas_ssd_pd_items_512 512/512E SSDインタフェース分類(SAS)のコンフィグに格納されていない（未使用）SSDのpd_itemオブジェクトのリスト.
        /// </summary>
        private List<pd_item> ready_sas_ssd_pd_items_512;
        /// <summary>
        /// $ready_sas_ssd_pd_items_4K 4Kn SSDインタフェース分類(SAS)のコンフィグに格納されていない（未使用）SSDのpd_itemオブジェクトのリスト.
        /// </summary>
        private List<pd_item> ready_sas_ssd_pd_items_4K;
        /// <summary>
        /// $ready_sata_ssd_pd_items_512 512/512E SSDインタフェース分類(SATA)のコンフィグに格納されていない（未使用）SSDのpd_itemオブジェクトのリスト.
        /// </summary>
        private List<pd_item> ready_sata_ssd_pd_items_512;
        /// <summary>
        /// $ready_sata_ssd_pd_items_4K 4Kn SSDインタフェース分類(SATA)のコンフィグに格納されていない（未使用）SSDのpd_itemオブジェクトのリスト.
        /// </summary>
        private List<pd_item> ready_sata_ssd_pd_items_4K;
        /// <summary>
        /// $empty_pd_items 空のpd_itemのリスト.
        /// </summary>
        private List<pd_item> empty_pd_items = new List<pd_item>();
        /// <summary>
        /// $all_pd_items すべてのpd_itemのリスト.
        /// </summary>
        private List<List<pd_item>> all_pd_items;
        /// <summary>
        /// $make_ld_no 作成するLD番号.
        /// </summary>
        private int make_ld_no;
        /// <summary>
        /// $min_blocks 最小ブロックサイズ.
        /// </summary>
        private long min_blocks;
        /// <summary>
        /// $start_sys_count 開始時のデータ世代数.
        /// </summary>
        private int start_sys_count;
        /// <summary>
        /// $end_sys_count 終了時のデータ世代数.
        /// </summary>
        private int end_sys_count;
        /// <summary>
        /// $sector_formats セクタフォーマットの分類.
        /// </summary>
        private String[] sector_formats = new string[]{
            "512/512e",
            "4Kn"
        };

        /// <summary>
        /// Win32 PostMessage, used only in the os_fatal_exception path to post a message to the
        /// main form's window.
        /// </summary>
        [DllImport("USER32.DLL")]
        private static extern int PostMessage(int main_handle, int msg, int wParam, int lParam);
        
        /// <summary>
        /// $fm_mkscd フォームのコンストラクタ.
        /// </summary>
        /// <param name="app">lorsarix::application.</param>
        public fm_mkscd(application app){
            // Must come first: uc_mkscd1 and its child controls only exist once
            // InitializeComponent has created them, and the handler hookups below dereference
            // them.
            InitializeComponent();
            //アプリケーションオブジェクトを保持する
            this.app = app;
            //イベントハンドラ
            uc_mkscd1.listView_ucmkscd1.ItemChecked += new ItemCheckedEventHandler(listView_mkscd_ItemChecked);
            // Changing the interface rebuilds the sector-format combo box and then the drive list,
            // so setting SelectedIndex in view_mkscd_wizard also runs this chain.
            uc_mkscd1.comboBox_cs_mkscd1.SelectedIndexChanged += new System.EventHandler(comboBox_cs_mkscd_SelectedIndexChanged);
            // A sector-format change only rebuilds the drive list; the interface stays as
            // selected.
            uc_mkscd1.comboBox_SectorFormat.SelectedIndexChanged += new System.EventHandler(comboBox_SectorFormat_SelectedIndexChanged);
        }

        /// <summary>
        /// $fm_mkscd ウィンドウfmmkscdLoad処理.
        /// </summary>
        /// <param name="sender">FmMkscd、us_fmmkscdLoad.</param>
        /// <param name="e">EventArgs、　($inheritdoc).</param>
        private void fm_mkscd_Load(object sender, EventArgs e) {
            // A socket timeout is passed up to the caller. Any other failure shows ERR_MKSCD with
            // the exception text and closes the wizard.
            try {
                // This snapshot is the source of cfg and ctrl_info for the whole wizard.
                ctx = app.cache.get_cache();
                // Kept so add_config_info can fetch the cache again and refuse to build if the
                // generation count has moved since the wizard opened.
                start_sys_count = ctx.syscnt;
                //config_utilを初期化
                cfu = new config_util(ctx);
                //選択しているアイテム
                node = (edamtreenode)app.viewctrl.form_main.treeView_main.SelectedNode;
                //対象アレイフィールドの取得
                cfg = cfu.get_config(node.ctrlno);
                //コントローラ情報の取得
                ctrlinfo = cfu.get_ctrl_info(node.ctrlno);
                //configからすべてのready_sas_ssdフィールドのpdを抽出
                ready_sas_ssd_pd_items_512 = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS512);
                // Each call filters cfg by interface type and block size, giving four independent
                // lists; 512 and 512e drives share the BS512 list.
                ready_sas_ssd_pd_items_4K = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SAS_SSD, (int)BLOCK_SIZE.BS4K);
                //configからすべてのready_sata_ssdフィールドのpdを抽出
                ready_sata_ssd_pd_items_512 = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS512);
                // SATA counterparts of the two SAS lists above.
                ready_sata_ssd_pd_items_4K = cfu.get_ready_pd_items_in_ctrl(cfg, (int)HDD_TYPE.SATA_SSD, (int)BLOCK_SIZE.BS4K);
                //インタフェースタイプ、セクタフォーマットごとに番号に対応したpd_itemsをリストに格納
                all_pd_items = new List<List<pd_item>> ();
                // Slots 0 to 3 stand for the HDD interface/format pairs and all share the single
                // empty_pd_items list, so they never offer drives.
                all_pd_items.Add(empty_pd_items);
                all_pd_items.Add(empty_pd_items);
                all_pd_items.Add(empty_pd_items);
                all_pd_items.Add(empty_pd_items);
                // Slot layout: even index means 512/512e and odd means 4Kn, and index/2 selects
                // the entry in interface_types. For example, slot 5 is interface_types[2]
                // "SAS-SSD" with 4Kn.
                all_pd_items.Add(ready_sas_ssd_pd_items_512);
                all_pd_items.Add(ready_sas_ssd_pd_items_4K);
                all_pd_items.Add(ready_sata_ssd_pd_items_512);
                all_pd_items.Add(ready_sata_ssd_pd_items_4K);
                //ウィザード表示操作
                uc_mkscd1.Visible = true;
                // Start on page one; page two is only shown by Next.
                uc_mkscd2.Visible = false;
                button_mkscd_back.Enabled = false;
                button_mkscd_cancel.Enabled = true;
                // Next stays off until listView_mkscd_ItemChecked sees enough checked drives.
                button_mkscd_next.Enabled = false;
                // Back is hidden on the first page because there is nothing to go back to.
                button_mkscd_back.Visible = false;
                button_mkscd_cancel.Visible = true;
                button_mkscd_next.Visible = true;
                // Headline and sub-text for the drive-selection page, read from the zenterex
                // resources.
                label_fm_mkscd_3.Text = zenterex_res.GetString("MKSCD_TEXT");
                label_fm_mkscd_4.Text = zenterex_res.GetString("MKSCD_SUB_TEXT");
                //インタフェースとセクタフォーマットの組み合わせの中でもっともpd数が多いものを取得
                int all_pd_max = 0;
                // Only the maximum is needed here, to decide whether any slot has at least one
                // drive.
                for (int list_idx = 0; list_idx < all_pd_items.Count; list_idx++) {
                    all_pd_max = Math.Max(all_pd_items[list_idx].Count, all_pd_max);
                }
                // With no ready SSD in any slot, the error is shown and the form closes from
                // inside its own Load handler.
                if (all_pd_max < 1) {
                    //使用可能なPDが存在しない場合
                    msg_system.msg_box(ZENTEREX_CONST.ERR_MKSCD_NOPD);
                    this.Close();
                } else {
                    //シンプルRAID構築ウィザードを表示
                    view_mkscd_wizard();
                }
            } catch (socket_timeout_exception) {
                //ソケットタイムアウトの場合は、main_fm_loadで処理するため例外再送出
                throw;
            } catch (Exception exobj) {
                //その他エラー
                msg_system.msg_box(ZENTEREX_CONST.ERR_MKSCD, exobj.ToString());
                // Close only covers non-timeout failures; the timeout branch above propagates
                // without closing.
                this.Close();
            }
        }

        /// <summary>
        /// $comboBox_cs_mkscd インタフェース選択変更時のイベントハンドラー処理.
        /// </summary>
        /// <param name="sender">Object、comboBoxcsSelectedIndexChanged.</param>
        /// <param name="e">EventArgs、　($inheritdoc).</param>
        private void comboBox_cs_mkscd_SelectedIndexChanged(object sender, EventArgs e) {
            // Rebuilds the format choices for the newly chosen interface, so a format that the new
            // interface lacks disappears.
            uc_mkscd1.comboBox_SectorFormat.Items.Clear();
            // i is 0 for "512/512e" and 1 for "4Kn", matching sector_formats and the even/odd slot
            // order.
            for (int i = 0; i < 2; i++) {
                //ComboBoxで現在選択しているインタフェースとセクタフォーマットに対応したall_pd_itemsのインデックス
                int all_pd_idx = cfu.pd_items_index(uc_mkscd1.comboBox_cs_mkscd1.SelectedItem.ToString(), i);
                // -1 means pd_items_index found no slot for this interface/format pair, so the
                // format is skipped.
                if (all_pd_idx != -1) {
                    // A format is only offered when its slot actually holds drives.
                    if (all_pd_items[all_pd_idx].Count > 0) {
                        //対象pdが存在する場合、セクタフォーマットコンボボックスに追加
                        uc_mkscd1.comboBox_SectorFormat.Items.Add(sector_formats[i]);
                    }
                }
            }
            //セクタフォーマットコンボボックスに項目が複数ある場合は、有効化
            uc_mkscd1.comboBox_SectorFormat.Enabled = uc_mkscd1.comboBox_SectorFormat.Items.Count > 1;
            //先頭のセクタフォーマットを選択
            uc_mkscd1.comboBox_SectorFormat.SelectedIndex = 0;
            // The SelectedIndex assignment above can already have rebuilt the list through the
            // sector-format handler. Rebuilding again is harmless because add_pd_list_from_type
            // starts by clearing the list.
            add_pd_list_from_type();
        }
        
        /// <summary>
        /// $comboBox_SectorFormat セクタフォーマットを選択する機能.
        /// </summary>
        /// <param name="sender">Object、comboBoxSectorFormatSelectedIndexChanged.</param>
        /// <param name="e">EventArgs、　($inheritdoc).</param>
        private void comboBox_SectorFormat_SelectedIndexChanged(object sender, EventArgs e) {
            // Uses whatever interface is currently selected together with the new format.
            add_pd_list_from_type();
        }
        
        /// <summary>
        /// $add_pd_list SSDのセクタサイズに基づいて、リストビューに一覧表示.
        /// </summary>
        private void add_pd_list_from_type() {
            // Cleared on every call because both combo boxes trigger a rebuild; no drive is
            // checked then, so Next waits for new checks.
            uc_mkscd1.listView_ucmkscd1.Items.Clear();
            button_mkscd_next.Enabled = false;
            // This overload takes the displayed format text. On -1 the list stays empty and Next
            // stays disabled.
            int all_pd_idx = cfu.pd_items_index(uc_mkscd1.comboBox_cs_mkscd1.SelectedItem.ToString(), uc_mkscd1.comboBox_SectorFormat.SelectedItem.ToString());
            // Even slots hold 512/512e drives and odd slots hold 4Kn drives, so the slot parity
            // picks the blocks-per-GB divisor. For example, slot 6 (SATA 512/512e) uses CHANGE_GB.
            if (all_pd_idx != -1) {
                //ブロックサイズ除算値
                long blocks_divider = all_pd_idx % 2 == 0 ? ZENTEREX_CONST.CHANGE_GB : ZENTEREX_CONST.CHANGE_GB_4K;
                // One list row per drive in the selected slot, in the order the list was returned.
                for (int i = 0; i < all_pd_items[all_pd_idx].Count; i++) {
                    // The display name is the enclosure string followed by the slot string, as
                    // formatted by config_util.
                    string name_str = " PD " + cfu.get_pd_enclosure_str(all_pd_items[all_pd_idx][i].enclosure_number) + cfu.get_pd_slot_str(all_pd_items[all_pd_idx][i].slot_number);
                    //G単位の調整
                    string size_str = (all_pd_items[all_pd_idx][i].blocks / blocks_divider).ToString("#,###0") + "GB";
                    // Column order is relied on elsewhere: column 2 holds the PD number, which
                    // view_confirm_wizard and add_config_info read back from SubItems[2].
                    // Reordering these columns breaks both.
                    string[] pd_arr = new string[] { name_str, size_str, System.Convert.ToString(all_pd_items[all_pd_idx][i].pd_no) };
                    //エラー状態の物理ドライブ、または寿命残量が0の場合はfalseにする
                    bool pd_usable = !(all_pd_items[all_pd_idx][i].state == CODE.PD_STATE_UNKNOWN || (all_pd_items[all_pd_idx][i].support_ssd_endurance == CODE.FEATURE_FLAG_ON && all_pd_items[all_pd_idx][i].endurance_remaining == CODE.ENDURANCE_REMAINING_UNKNOWN));
                    //リストビューに項目を追加する
                    ListViewItem pd_litem = new ListViewItem(pd_arr, pd_usable? 1 : 0);
                    // Drives in an unknown state or with unknown endurance are still listed; only
                    // the image index differs (0 instead of 1).
                    uc_mkscd1.listView_ucmkscd1.Items.Add(pd_litem);
                }
            }
        }
        
        /// <summary>
        /// $listView_mkscd リストビュー系ウィザードアクションイベントハンドラー処理.
        /// </summary>
        /// <param name="sender">Object、listViewucmkscd1ItemChecked.</param>
        /// <param name="e">EventArgs、　($inheritdoc).</param>
        private void listView_mkscd_ItemChecked(object sender, System.EventArgs e) {
            //チェックされた項目の有無に応じて次へボタンを切り替える
            if (uc_mkscd1.listView_ucmkscd1.CheckedItems.Count >= cfu.check_min_pds_raid_level(ctrlinfo, CODE.RAID_LEVEL_1)) {
                // Next depends on there being enough checked drives for RAID 1.
                button_mkscd_next.Enabled = true;
            } else {
                // Too few checked drives for RAID 1 keeps the wizard on page one.
                button_mkscd_next.Enabled = false;
            }
        }
        
        /// <summary>
        /// $add_config_info 選択した情報に基づき構成情報を作成し、LDを構築する.
        /// </summary>
        private void add_config_info() {
            // A one-array, one-LD config is assembled here and sent as a single add_config
            // request.
            config build_config = new config();
            ld_config add_ld = new ld_config();
            array_config add_ar = new array_config();
            span_info add_span = new span_info();
            blocks_info add_blocks = new blocks_info();
            // Created before the try block so every catch branch can dispose it.
            fm_progress progress_form = new fm_progress();
            //ブロック数の情報を作成
            add_blocks.start = 0;
            //デフォルトStripeサイズの文字列を取得
            string stripe_str = cfu.get_stripe_string(ctx.ctrl_info_cache[node.ctrlno].default_stripe_size);
            //選択した物理ドライブ中最小BlockサイズをStripeサイズの倍数に丸めた値
            add_blocks.num = cfu.get_block_size_for_stripe(min_blocks, System.Convert.ToInt64(stripe_str.Replace("KB", "").Replace(",", "")));
            // The single span covers blocks from 0 up to the stripe-aligned size. The stripe text
            // is reduced to its number first: for example, "1,024KB" becomes 1024.
            add_span.blocks = add_blocks;
            //設定で使用されていないアレイの内最小のアレイ番号を取得しスパン用アレイ番号登録
            add_span.array_no = cfu.get_min_none_ar_no(cfg);
            //設定で使用されていないアレイの内最小のアレイ番号を取得しアレイコンフィグ用アレイ番号登録
            add_ar.array_no = cfu.get_min_none_ar_no(cfg);
            // Every checked row becomes a member drive, using the PD number from column 2.
            for (int i = 0; i < uc_mkscd1.listView_ucmkscd1.CheckedItems.Count; i++) {
                //アレイコンフィグに物理ドライブ番号登録
                add_ar.pd_list.Add(System.Convert.ToInt32(uc_mkscd1.listView_ucmkscd1.CheckedItems[i].SubItems[2].Text));
            }
            //省電力化設定
            add_ar.power_save_mode = CODE.POWER_SAVE_MODE_CONTROLLER_SETTING;
            //アレイタイプ
            add_ar.array_type = CODE.ARRAY_TYPE_SSD_CACHE;
            //LD番号
            add_ld.ld_no = make_ld_no;
            //RAIDレベル
            add_ld.raid_level = CODE.RAID_LEVEL_1;
            //キャッシュ設定取得
            add_ld.cache_mode = ctx.ctrl_info_cache[node.ctrlno].default_cache_mode;
            //Stripeサイズ
            add_ld.stripe_size = ctx.ctrl_info_cache[node.ctrlno].default_stripe_size;
            //初期化取得
            add_ld.init_mode = CODE.INIT_MODE_FULL;
            //スパンリスト
            add_ld.span_list.Add(add_span);
            //ownerToDisplay属性
            add_ld.ld_type = CODE.LD_TYPE_SSD_CACHE;
            // The LD and its array both use the controller's power-save setting.
            add_ld.power_save_mode = CODE.POWER_SAVE_MODE_CONTROLLER_SETTING;
            // The span's array_no and the array's array_no both come from get_min_none_ar_no(cfg)
            // on the same cfg, which links the LD to this new array.
            build_config.array_config_list.Add(add_ar);
            build_config.ld_config_list.Add(add_ld);
            //コントローラ番号
            build_config.ctrl_no = node.ctrlno;
            //進捗表示
            try {
                // Fixed height set before centering, because the centering math uses
                // progress_form.Height.
                progress_form.Height = 113;
                //ウィンドウを中央に表示
                progress_form.StartPosition = FormStartPosition.Manual;
                // Centers the progress window over this form. For example, Left 100, Width 600 and
                // a progress width of 400 give a Left of 100 + 100 = 200.
                progress_form.Left = this.Left + (this.Width - progress_form.Width) / 2;
                progress_form.Top = this.Top + (this.Height - progress_form.Height) / 2;
                progress_form.Text = zenterex_res.GetString("MKSCD_PROGRESS_TITLE_TEXT");
                progress_form.label.Text = zenterex_res.GetString("MKSCD_PROGRESS_TEXT");
                // Shown modeless, so the add_config call below runs while it is visible.
                progress_form.Show();
                
                // A second snapshot taken just before building, to compare its generation with the
                // one recorded at Load.
                cache_system.cache_context new_ctx = app.cache.get_cache();
                end_sys_count = new_ctx.syscnt;
                //syscnt比較
                if (start_sys_count != end_sys_count) {
                    // Throwing before add_config means nothing is sent to the controller when the
                    // configuration changed while the wizard was open.
                    throw new update_exception();
                }
                //LD構築
                app.logic.add_config(node.ctrlno, build_config);
                //progress終了
                progress_form.Dispose();
            }catch(socket_timeout_exception){
                // The progress window is closed before the timeout is passed up to the caller.
                progress_form.Dispose();
                //ソケットタイムアウトの場合は、main_fm_loadで処理するため例外再送出
                throw;
            }catch(os_fatal_exception){
                //Fatalエラーの場合は、クリアを行う
                app.logic.clear_cache_tree_ope();
                // Resets the main form's cursor after the cache and tree have been cleared.
                app.viewctrl.form_main.Cursor = Cursors.Default;
                //エラー発生直後に連打操作による再ログインが失敗することの対応策
                PostMessage(app.viewctrl.form_main.Handle.ToInt32(), ZENTEREX_CONST.SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE, 0, 0);
                //ウィンドウを閉じる
                progress_form.Dispose();
                // Closes the wizard; the caller then calls Dispose again once add_config_info
                // returns.
                this.Dispose();
            }catch(exception exobj){
                //edameventerrorからのエラー
                msg_system.msg_box(ZENTEREX_CONST.ERR_MKSCD, exobj.ToString());
                // Errors of the zenterex exception type are reported with the same message as
                // generic ones.
                app.viewctrl.form_main.Cursor = Cursors.Default;
                //ウィンドウを閉じる
                progress_form.Dispose();
                // Disposes the wizard after the error message has been shown.
                this.Dispose();
            }catch(Exception exobj){
                //その他エラー
                msg_system.msg_box(ZENTEREX_CONST.ERR_MKSCD, exobj.ToString());
                // Fallback for every other exception type; it reports, restores the cursor and
                // closes the wizard in the same way.
                app.viewctrl.form_main.Cursor = Cursors.Default;
                //ウィンドウを閉じる
                progress_form.Dispose();
                // Disposes the wizard after any other failure has been reported.
                this.Dispose();
            }
        }

        /// <summary>
        /// $view_mkscd_wizard シンプルRAID構築ウィザード表示.
        /// </summary>
        public void view_mkscd_wizard () {
            //クリア操作
            uc_mkscd1.comboBox_cs_mkscd1.Items.Clear();
            // The interface combo box only becomes selectable when more than one interface has
            // drives.
            uc_mkscd1.comboBox_cs_mkscd1.Enabled = false;
            //現在のコントローラ上に接続されている、ready状態のSSDの存在を確認し、インタフェース用ComboBoxに表示
            //リストのidxは0～3:HDD(空)、4:SAS-SSD、512/512e、5:SAS-SSD、4Kn、6:SATA-SSD、512/512e、7:SATA-SSD、4Kn,と格納
            for (int i = 0 ; i < all_pd_items.Count; i += 2) {
                // Slots i and i+1 are the two sector formats of the same interface, so an
                // interface is offered if either format has drives.
                if (all_pd_items[i].Count > 0 || all_pd_items[i + 1].Count > 0) {
                    // i/2 maps slot 4 to "SAS-SSD" and slot 6 to "SATA-SSD"; slots 0 and 2 are
                    // always empty.
                    uc_mkscd1.comboBox_cs_mkscd1.Items.Add(interface_types[i / 2]);
                }
            }
            // Load only calls this method when some slot has drives, so at least one SSD interface
            // is listed here.
            if (uc_mkscd1.comboBox_cs_mkscd1.Items.Count > 0) {
                // Selecting the first interface runs its change handler, which fills the format
                // combo box and the drive list.
                uc_mkscd1.comboBox_cs_mkscd1.SelectedIndex = 0;
            }
            // With a single interface the combo box stays disabled, because there is no choice to
            // make.
            if (uc_mkscd1.comboBox_cs_mkscd1.Items.Count > 1) {
                uc_mkscd1.comboBox_cs_mkscd1.Enabled = true;
            }
            // The format combo box is rebuilt here as well, repeating the work the interface
            // handler just did.
            uc_mkscd1.comboBox_SectorFormat.Items.Clear();
            // Starts disabled; only re-enabled below when both formats exist.
            uc_mkscd1.comboBox_SectorFormat.Enabled = false;
            //現在選択しているインタフェースのセクタフォーマット取得
            for (int i = 0 ; i < 2; i++) {
                //ComboBoxで現在選択しているインタフェースとセクタフォーマットに対応したall_pd_itemsのインデックス
                int all_pd_idx = cfu.pd_items_index(uc_mkscd1.comboBox_cs_mkscd1.SelectedItem.ToString(), i);
                // Same -1 check as in the interface handler.
                if (all_pd_idx != -1) {
                    if (all_pd_items[all_pd_idx].Count > 0) {
                        //対象pdが存在する場合、セクタフォーマットコンボボックスに追加
                        uc_mkscd1.comboBox_SectorFormat.Items.Add(sector_formats[i]);
                    }
                }
            }
            // Selecting the first format runs the format handler, which rebuilds the drive list.
            if (uc_mkscd1.comboBox_SectorFormat.Items.Count > 0) {
                uc_mkscd1.comboBox_SectorFormat.SelectedIndex = 0;
            }
            // Both formats present means the user may switch between them.
            if (uc_mkscd1.comboBox_SectorFormat.Items.Count > 1) {
                uc_mkscd1.comboBox_SectorFormat.Enabled = true;
            }
        }
        
        /// <summary>
        /// $view_confirm_wizard 選択した物理ドライブから取得する構築情報に基づいた確認ページ.
        /// </summary>
        public void view_confirm_wizard () {
            //LD番号取得
            make_ld_no = cfu.get_min_none_ld_no(cfu.get_config(node.ctrlno));
            //PDの最小サイズ取得
            min_blocks = 0;
            // Finds the smallest block count among the checked drives. For example, drives of
            // 1000, 800 and 900 blocks give 800.
            for (int i = 0; i < uc_mkscd1.listView_ucmkscd1.CheckedItems.Count; i++) {
                //チェックをしたリストビューアイテムの物理ドライブ番号
                int pd_no = System.Convert.ToInt32(uc_mkscd1.listView_ucmkscd1.CheckedItems[i].SubItems[2].Text);
                //物理ドライブ番号から物理ドライブ情報を取得
                pd_info pd_info = cfu.get_pd_info(cfg, pd_no);
                // A PD number with no pd_info in cfg does not affect the minimum.
                if (pd_info != null) {
                    //チェックされた物理ドライブの中でのブロックサイズを取得し、最小値と比較
                    if (min_blocks == 0) {
                        // The first drive found seeds the minimum, since 0 marks "not set yet".
                        min_blocks = pd_info.blocks;
                    } else if (min_blocks >= pd_info.blocks) {
                        // Uses >= so an equal size also replaces the minimum; the result is the
                        // same either way.
                        min_blocks = pd_info.blocks;
                    }
                }
            }
            //GB値について、512/512eは1024MB分のブロック数で割る、4Knは128MB分のブロック数で割る
            long div_block = -1;
            // Compares the displayed text, so these cases must match the sector_formats strings
            // exactly.
            switch (uc_mkscd1.comboBox_SectorFormat.SelectedItem.ToString()) {
                case "512/512e":
                    div_block = ZENTEREX_CONST.CHANGE_GB;
                    break;
                case "4Kn":
                    div_block = ZENTEREX_CONST.CHANGE_GB_4K;
                    break;
                // An unrecognized format leaves div_block at -1, and the summary list is not
                // refreshed.
                default:
                    break;
            }
            // Capacity shown is the smallest drive times the checked count, over blocks-per-GB.
            // For example, 800 blocks with 2 drives gives 1600 / div_block GB.
            if (div_block != -1) {
                //チェック数分への対応はPD数を掛けた値
                double min_size = (double)min_blocks * uc_mkscd1.listView_ucmkscd1.CheckedItems.Count / div_block;
                //アイテム生成
                string[] summary_strs = new string[] {
                    " LD #" + make_ld_no.ToString(),
                    min_size.ToString("#,0.000") + "GB"
                };
                // The old summary row is removed so going Back and Next again shows a single,
                // updated row.
                uc_mkscd2.listView_mkscd2.Items.Clear();
                // One summary row holding the LD number and the computed capacity.
                uc_mkscd2.listView_mkscd2.Items.Add(new ListViewItem(summary_strs, 0));
            }
        }
        
        /// <summary>
        /// $button_mkscd_next 次へボタン押下処理.
        /// </summary>
        /// <param name="sender">Object、us_mkscdNextButtonClick.</param>
        /// <param name="e">EventArgs、　($inheritdoc).</param>
        private void button_mkscd_next_Click(object sender, EventArgs e) {
            // Which page is visible decides whether Next advances to confirmation or builds the
            // drive.
            if (uc_mkscd1.Visible) {
                //選択したドライブの確認ページ
                view_confirm_wizard();
                // On the confirmation page, Next is always enabled and acts as Finish.
                button_mkscd_cancel.Enabled = true;
                button_mkscd_next.Enabled = true;
                button_mkscd_back.Enabled = true;
                button_mkscd_back.Visible = true;
                // Only the button label changes; the same click handler performs the build.
                button_mkscd_next.Text = zenterex_res.GetString("FINISH_TEXT");
                label_fm_mkscd_3.Text = zenterex_res.GetString("MKSCD_CONFIRM_TEXT");
                label_fm_mkscd_4.Text = zenterex_res.GetString("MKSCD_CONFIRM_SUB_TEXT");
                // The checks in uc_mkscd1 are kept while it is hidden, so Back returns to the same
                // selection.
                uc_mkscd1.Visible = false;
                uc_mkscd2.Visible = true;
            } else if (uc_mkscd2.Visible) {
                add_config_info();
                // Disposal happens after add_config_info returns, including when its error
                // handlers already disposed the form; a socket timeout passes up before reaching
                // this line.
                this.Dispose();
            }
        }
        
        /// <summary>
        /// $button_mkscd_back 戻るボタン押下処理.
        /// </summary>
        /// <param name="sender">Object、us_mkscdBackButtonClick.</param>
        /// <param name="e">EventArgs、　($inheritdoc).</param>
        private void button_mkscd_back_Click(object sender, EventArgs e) {
            // Returns to page one without rebuilding the drive list, so the previous checks are
            // kept.
            button_mkscd_back.Enabled = false;
            button_mkscd_back.Visible = false;
            // Next is re-enabled because the checks that qualified it are still in place.
            button_mkscd_next.Enabled = true;
            // Restores the "Next" label replaced by Finish on the confirmation page.
            button_mkscd_next.Text = zenterex_res.GetString("NEXT_TEXT");
            // Restores page one's headline and sub-text.
            label_fm_mkscd_3.Text = zenterex_res.GetString("MKSCD_TEXT");
            label_fm_mkscd_4.Text = zenterex_res.GetString("MKSCD_SUB_TEXT");
            // Hides the confirmation page and shows the drive-selection page again.
            uc_mkscd2.Visible = false;
            uc_mkscd1.Visible = true;
        }
        
        /// <summary>
        /// $button_mkscd_cancel キャンセルボタン押下処理.
        /// </summary>
        /// <param name="sender">Object、us_mkscdCancelButtonClick.</param>
        /// <param name="e">EventArgs、　($inheritdoc).</param>
        private void button_mkscd_cancel_Click(object sender, EventArgs e) {
            // Closes the wizard without building anything; the designer also maps this button to
            // DialogResult.Cancel and the form's CancelButton.
            this.Dispose();
        }
     }
}
