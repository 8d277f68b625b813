/*
 * Plain data holders describe a RAID controller setup: controller capabilities and limits,
 * physical disks, spare disks, arrays with their free regions, logical disks built from spans, and
 * a server's host name, UUID and addresses. Exception types carrying a numeric return code sit
 * alongside them. Each data class implements ICloneable as a deep copy: scalar fields are
 * assigned, fixed-size byte buffers are copied into buffers the new instance's constructor already
 * allocated, and lists are rebuilt. config holds five lists and clones every element through that
 * element's own Clone, so a whole snapshot copies in one call. Callers receive object from Clone
 * and must cast it back to the concrete type.
 */
using System;
using System.Collections.Generic;

namespace zenterex
{
    /// <summary>
    /// 予備ディスク装置情報
    /// </summary>
    public class spare_info : ICloneable
    {
        /// <summary>
        /// Size of pd_id: the constructor allocates exactly this many bytes and Clone copies
        /// exactly this many. If pd_id is replaced by an array shorter than 16 bytes, Array.Copy
        /// throws ArgumentException; bytes beyond the 16th are dropped from the copy.
        /// </summary>
        private const int PD_ID_BYTES = 16;

        /// <summary>装置No</summary>
        public int pd_no;
        /// <summary>装置識別情報</summary>
        public byte[] pd_id;
        /// <summary>予備ディスク装置の種類</summary>
        public int spare_type;

        /// <summary>アレイNoリスト(専用予備ディスク装置のみ有効)</summary>
        public List<int> array_list;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public spare_info()
        {
            // Starting with an empty list rather than null lets Clone pass array_list straight to
            // the List constructor; if a caller sets it to null, Clone throws
            // ArgumentNullException.
            array_list = new List<int>();
            // Allocated zero-filled here so Clone can copy into the new instance's own buffer
            // instead of sharing the source array.
            pd_id = new byte[PD_ID_BYTES];
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // The new instance's constructor already supplies a fresh 16-byte pd_id and an empty
            // list, which the following steps overwrite. Because the copy is built as spare_info,
            // a derived class gets a copy of its own type only by overriding Clone.
            var clone = new spare_info();

            clone.pd_no = this.pd_no;
            // Copies bytes into the clone's separate buffer, so writing clone.pd_id[0] later
            // leaves this.pd_id unchanged; assigning the reference instead would make both
            // instances share one array.
            Array.Copy(this.pd_id, clone.pd_id, PD_ID_BYTES);
            clone.spare_type = this.spare_type;

            // A new List with the same elements in the same order; ints are values, so changes on
            // either side do not reach the other. For example, a source list {0, 2} gives a clone
            // list {0, 2} that can grow to {0, 2, 5} while the source stays {0, 2}.
            clone.array_list = new List<int>(this.array_list);

            return clone;
        }
    }

    /// <summary>
    /// blockの始点と数
    /// </summary>
    public class blocks_info : ICloneable
    {
        /// <summary>blockの始点(sector)</summary>
        public long start;
        /// <summary>blockの数(sector)</summary>
        public long num;

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Both fields are long values, so the object initializer yields a fully independent
            // copy: cloning start 2048 and num 1024, then setting the copy's num to 0, leaves the
            // source at 1024. array_config and span_info rely on this to deep-copy their block
            // entries.
            return new blocks_info()
            {
                start = this.start,
                num = this.num
            };
        }
    }

    /// <summary>
    /// アレイ装置情報
    /// </summary>
    public class array_config : ICloneable
    {
        /// <summary>アレイNo</summary>
        public int array_no;
        /// <summary>アレイ識別子</summary>
        public int array_id;
        /// <summary>容量(Sector)</summary>
        public long blocks;
        /// <summary>構成ディスク装置リスト</summary>
        /// <remarks>配列の要素番号がデータディスク識別子に対応しているものとする。</remarks>
        public List<int> pd_list;
        /// <summary>空き領域リスト</summary>
        public List<blocks_info> free_blocks_list;
        /// <summary>維持状態での省電力動作指定(指定前)</summary>
        public int power_save_mode;
        /// <summary>省電力動作モード</summary>
        public int current_power_save_mode;
        /// <summary>array type</summary>
        public int array_type;
        /// <summary>sector format</summary>
        public int sector_format;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public array_config()
        {
            // Both lists start empty rather than null, because Clone reads Count and copies from
            // them without null checks.
            pd_list = new List<int>();
            free_blocks_list = new List<blocks_info>();
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // The new instance's constructor has already created empty pd_list and
            // free_blocks_list, so the loop below appends into a list that belongs only to the
            // clone.
            var clone = new array_config();

            clone.array_no = this.array_no;
            clone.array_id = this.array_id;
            clone.blocks = this.blocks;

            // Copying keeps element order, which matters because the position of each entry in
            // pd_list stands for the data disk identifier; a reordered copy would change which
            // disk each index refers to.
            clone.pd_list = new List<int>(this.pd_list);

            // Each free region is cloned rather than shared, so moving a region's start in the
            // copy from 100 to 200 leaves the source region at 100. A null entry in the list makes
            // the Clone call throw NullReferenceException.
            for (int i = 0; i < this.free_blocks_list.Count; i++)
            {
                clone.free_blocks_list.Add((blocks_info)this.free_blocks_list[i].Clone());
            }

            // The two power save fields are copied separately, so the copy keeps any difference
            // between the pre-specification setting and the current mode.
            clone.power_save_mode = this.power_save_mode;
            clone.current_power_save_mode = this.current_power_save_mode;
            clone.array_type = this.array_type;
            clone.sector_format = this.sector_format;

            return clone;
        }
    }

    /// <summary>
    /// スパン情報
    /// </summary>
    public class span_info : ICloneable
    {
        /// <summary>blockの始点と数</summary>
        public blocks_info blocks;
        /// <summary>アレイNo</summary>
        public int array_no;
        /// <summary>アレイ識別子</summary>
        public int array_id;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public span_info()
        {
            // blocks starts as a zeroed blocks_info so Clone can call blocks.Clone without a null
            // check; setting blocks to null makes Clone throw NullReferenceException.
            blocks = new blocks_info();
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // blocks is cloned instead of assigned so the copy's start and num can be edited
            // without moving the source span; array_no and array_id are plain ints and copy by
            // value.
            return new span_info()
            {
                blocks = (blocks_info)this.blocks.Clone(),
                array_no = this.array_no,
                array_id = this.array_id
            };
        }
    }

    /// <summary>
    /// 論理ディスク装置情報
    /// </summary>
    public class ld_config : ICloneable
    {
        /// <summary>論理ディスク装置No</summary>
        public int ld_no;
        /// <summary>論理ディスク装置識別子</summary>
        public int ld_id;
        /// <summary>RAIDレベル</summary>
        public int raid_level;
        /// <summary>キャッシュモード - optimization</summary>
        public int cache_mode;
        /// <summary>キャッシュモード - setted</summary>
        public int current_cache_mode;
        /// <summary>ストライプサイズ</summary>
        public int stripe_size;
        /// <summary>初期化モード</summary>
        public int init_mode;
        /// <summary>スパン情報リスト</summary>
        public List<span_info> span_list;
        /// <summary>省電力動作モード</summary>
        public int power_save_mode;
        /// <summary>論理ディスクの種別</summary>
        public int ld_type;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ld_config()
        {
            // Starts empty so Clone can iterate span_list directly; a null list would make Clone
            // throw NullReferenceException.
            span_list = new List<span_info>();
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Scalar settings are copied first, then spans are appended one by one into the
            // clone's own empty list created by its constructor.
            var clone = new ld_config();

            clone.ld_no = this.ld_no;
            clone.ld_id = this.ld_id;
            clone.raid_level = this.raid_level;
            clone.cache_mode = this.cache_mode;
            clone.current_cache_mode = this.current_cache_mode;
            clone.stripe_size = this.stripe_size;
            clone.init_mode = this.init_mode;

            // Every span_info is deep-copied through its own Clone, which in turn clones its
            // blocks_info, so an ld_config copy shares no span or block object with the source.
            // Span order is kept, so the first span of the source is the first span of the copy.
            for (int i = 0; i < this.span_list.Count; i++)
            {
                clone.span_list.Add((span_info)this.span_list[i].Clone());
            }
            // These two fields are copied after the span loop; the order has no effect because
            // nothing in this method reads them.
            clone.power_save_mode = this.power_save_mode;
            clone.ld_type = this.ld_type;

            return clone;
        }
    }

    /// <summary>
    /// コントローラ基本情報
    /// </summary>
    public class ctrl_info : ICloneable
    {
        /// <summary>ベンダー名文字列長</summary>
        public const int VENDOR_BYTES = 64;
        /// <summary>型名文字列長</summary>
        public const int MODEL_BYTES = 64;
        /// <summary>fw文字列長</summary>
        public const int FW_REV_BYTES = 64;

        /// <summary>コントローラNo</summary>
        public int ctrl_no;
        /// <summary>コントローラ識別子</summary>
        public int ctrl_id;
        /// <summary>ベンダー名</summary>
        public byte[] vendor;
        /// <summary>型名</summary>
        public byte[] model;
        /// <summary>FW Rev.</summary>
        public byte[] fw_rev;
        /// <summary>リビルド優先度</summary>
        public int rbld_priority;
        /// <summary>整合性優先度</summary>
        public int ccheck_priority;
        /// <summary>初期化優先度</summary>
        public int init_priority;
        /// <summary>パトロールリード優先度</summary>
        public int ptrl_read_priority;
        /// <summary>アラーム状態</summary>
        public int alarm_status;
        /// <summary>２次電池の状態</summary>
        public int battery_status;
        /// <summary>２次電池の種別</summary>
        public int battery_type;
        /// <summary>パトロールリードの実行状態</summary>
        public int ptrl_read_status;
        /// <summary>搭載キャッシュサイズ</summary>
        public int cache_size;
        /// <summary>RAIDレベル 0対応の有無</summary>
        public int support_raid_0;
        /// <summary>RAIDレベル 1対応の有無</summary>
        public int support_raid_1;
        /// <summary>RAIDレベル 5対応の有無</summary>
        public int support_raid_5;
        /// <summary>RAIDレベル 6対応の有無</summary>
        public int support_raid_6;
        /// <summary>RAIDレベル 10対応の有無</summary>
        public int support_raid_10;
        /// <summary>RAIDレベル 50対応の有無</summary>
        public int support_raid_50;
        /// <summary>混在RAIDレベル対応の有無</summary>
        public int support_mixed_raid_level;
        /// <summary>スパン対応の有無</summary>
        public int support_span;
        /// <summary>RAIDレベル 5/6のリビルド対応の有無</summary>
        public int support_rbld;
        /// <summary>RAIDレベル 5/6のリビルド停止対応の有無</summary>
        public int support_stop_rbld;
        /// <summary>RAIDレベル 5/6のリビルドにおける優先度指定対応の有無</summary>
        public int support_rbld_priority;
        /// <summary>RAIDレベル 5/6の整合性チェック対応の有無</summary>
        public int support_ccheck;
        /// <summary>RAIDレベル 5/6の整合性チェック停止対応の有無</summary>
        public int support_stop_ccheck;
        /// <summary>RAIDレベル 5/6の整合性チェックにおける優先度指定対応の有無</summary>
        public int support_ccheck_priority;
        /// <summary>RAIDレベル 5/6の初期化対応の有無</summary>
        public int support_init;
        /// <summary>RAIDレベル 5/6の初期化停止対応の有無</summary>
        public int support_stop_init;
        /// <summary>RAIDレベル 5/6の初期化における優先度指定対応の有無</summary>
        public int support_init_priority;
        /// <summary>パトロールリードの実行対応の有無</summary>
        public int support_ptrl_read;
        /// <summary>パトロールリードの実行停止対応の有無</summary>
        public int support_stop_ptrl_read;
        /// <summary>パトロールリードの実行における優先度指定対応の有無</summary>
        public int support_ptrl_read_priority;
        /// <summary>アラーム制御対応の有無</summary>
        public int support_alarm_control;
        /// <summary>２次電池対応の有無</summary>
        public int support_battery;
        /// <summary>全アレイ共有予備ディスク対応の有無</summary>
        public int support_global_hotspare;
        /// <summary>アレイ専用予備ディスク対応の有無</summary>
        public int support_dedicated_hotspare;
        /// <summary>論理ディスク装置の運用を開始する機能の対応の有無</summary>
        public int support_make_online;
        /// <summary>論理ディスク装置の運用を停止する機能の対応の有無</summary>
        public int support_make_offline;
        /// <summary>キャッシュモード対応の有無</summary>
        public int support_cache_mode;
        /// <summary>キャッシュモード Write-Back 対応の有無</summary>
        public int support_cache_mode_write_back;
        /// <summary>キャッシュモード Auto設定対応の有無</summary>
        public int support_cache_mode_auto;
        /// <summary>キャッシュサイズ設定対応の有無</summary>
        public int support_cache_size;
        /// <summary>RAIDビルダー位置表示対応の有無</summary>
        public int support_locate;
        /// <summary>RAIDビルダー位置表示停止対応の有無</summary>
        public int support_stop_locate;
        /// <summary>ストライプサイズ - 最小値</summary>
        public int min_stripe_size;
        /// <summary>ストライプサイズ - 最大値</summary>
        public int max_stripe_size;
        /// <summary>ストライプサイズ - 初期値</summary>
        public int default_stripe_size;
        /// <summary>キャッシュモード - 初期値</summary>
        public int default_cache_mode;
        /// <summary>アレイ構成単位の最大装置数</summary>
        public int max_pds_per_array;
        /// <summary>スパンの最大数</summary>
        public int max_spans;
        /// <summary>アレイ装置の最大数</summary>
        public int max_arrays;
        /// <summary>論理ディスク装置の最大数</summary>
        public int max_lds;
        /// <summary>ディスク装置の最大数</summary>
        public int max_pds;
        /// <summary>アレイ専用予備ディスクの最大数</summary>
        public int max_dedicated_hotspares;
        /// <summary>全アレイ共有予備ディスクの最大数</summary>
        public int max_global_hotspares;
        /// <summary>論理ディスク装置の最大数(アレイ単位)</summary>
        public int max_lds_per_array;
        /// <summary>アレイ専用予備ディスクを割り当てることができるアレイ数の最大値</summary>
        public int max_arrays_dedicated;
        /// <summary>RAIDレベル 0で使用するディスク装置数(最小)</summary>
        public int min_pds_for_raid_0;
        /// <summary>RAIDレベル 0で使用するディスク装置数(最大)</summary>
        public int max_pds_for_raid_0;
        /// <summary>RAIDレベル 1で使用するディスク装置数(最小)</summary>
        public int min_pds_for_raid_1;
        /// <summary>RAIDレベル 1で使用するディスク装置数(最大)</summary>
        public int max_pds_for_raid_1;
        /// <summary>RAIDレベル 5で使用するディスク装置数(最小)</summary>
        public int min_pds_for_raid_5;
        /// <summary>RAIDレベル 5で使用するディスク装置数(最大)</summary>
        public int max_pds_for_raid_5;
        /// <summary>RAIDレベル 6で使用するディスク装置数(最小)</summary>
        public int min_pds_for_raid_6;
        /// <summary>RAIDレベル 6で使用するディスク装置数(最大)</summary>
        public int max_pds_for_raid_6;
        /// <summary>RAIDレベル 10で使用するディスク装置数(最小)</summary>
        public int min_pds_for_raid_10;
        /// <summary>RAIDレベル 10で使用するディスク装置数(最大)</summary>
        public int max_pds_for_raid_10;
        /// <summary>RAIDレベル 50で使用するディスク装置数(最小)</summary>
        public int min_pds_for_raid_50;
        /// <summary>RAIDレベル 50で使用するディスク装置数(最大)</summary>
        public int max_pds_for_raid_50;
        /// <summary>プレミアム機能対応の有無</summary>
        public int support_premium_feature;
        /// <summary>省電力モード対応の有無</summary>
        public int support_power_saving;
        /// <summary>２次電池のリフレッシュ機能対応の有無</summary>
        public int support_battery_refresh;
        /// <summary>運用中のプレミアム機能の情報</summary>
        public int activated_premium_feature;
        /// <summary>省電力動作可能機構を持つディスク装置の個数</summary>
        public int power_saving_devices;
        /// <summary>省電力動作可能機構を持つディスク装置の個数 - 初期値</summary>
        public int default_power_saving_devices;
        /// <summary>省電力動作可能機構を持つディスク装置が動作を始めるまでの時間(秒)</summary>
        public int device_standby_time;
        /// <summary>省電力動作モードの状態</summary>
        public int power_save_mode;
        /// <summary>RAIDレベル 60の対応の有無</summary>
        public int support_raid_60;
        /// <summary>RAIDレベル 60 - 最小構成数</summary>
        public int min_pds_for_raid_60;
        /// <summary>RAIDレベル 60 - 最大構成数</summary>
        public int max_pds_for_raid_60;
        /// <summary>SSD EnduranceRemainingの対応の有無</summary>
        public int support_ssd_endurance;
        /// <summary>本体icaドライバによるコントローラのFWアクティベート機能対応の有無</summary>
        public int support_fwup_by_bytes;
        /// <summary>ファイル操作により、コントローラのFWアクティベート機能対応の有無</summary>
        public int support_fwup_by_filename;
        /// <summary>OCR機能対応の有無</summary>
        public int support_ocr;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ctrl_info()
        {
            // Each text field is a fixed 64-byte buffer of raw bytes, not a string; allocating
            // them here zero-filled gives Clone a destination of the expected size.
            vendor = new byte[VENDOR_BYTES];
            model = new byte[MODEL_BYTES];
            fw_rev = new byte[FW_REV_BYTES];
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Everything except the three byte buffers is an int and is assigned by value. A field
            // added to the class stays at its default in copies unless this method also gets an
            // assignment for it.
            var clone = new ctrl_info();

            clone.ctrl_no = this.ctrl_no;
            clone.ctrl_id = this.ctrl_id;
            // Exactly 64 bytes are copied per buffer. If a source buffer was replaced by a shorter
            // array, Array.Copy throws ArgumentException; a longer one is truncated to 64 bytes in
            // the copy.
            Array.Copy(this.vendor, clone.vendor, VENDOR_BYTES);
            Array.Copy(this.model, clone.model, MODEL_BYTES);
            Array.Copy(this.fw_rev, clone.fw_rev, FW_REV_BYTES);
            clone.rbld_priority = this.rbld_priority;
            clone.ccheck_priority = this.ccheck_priority;
            clone.init_priority = this.init_priority;
            clone.ptrl_read_priority = this.ptrl_read_priority;
            clone.alarm_status = this.alarm_status;
            clone.battery_status = this.battery_status;
            clone.battery_type = this.battery_type;
            clone.ptrl_read_status = this.ptrl_read_status;
            clone.cache_size = this.cache_size;
            // Capability values are ints rather than bools and are copied as they stand, with no
            // interpretation of their values.
            clone.support_raid_0 = this.support_raid_0;
            clone.support_raid_1 = this.support_raid_1;
            clone.support_raid_5 = this.support_raid_5;
            clone.support_raid_6 = this.support_raid_6;
            clone.support_raid_10 = this.support_raid_10;
            clone.support_raid_50 = this.support_raid_50;
            clone.support_mixed_raid_level = this.support_mixed_raid_level;
            clone.support_span = this.support_span;
            clone.support_rbld = this.support_rbld;
            clone.support_stop_rbld = this.support_stop_rbld;
            clone.support_rbld_priority = this.support_rbld_priority;
            clone.support_ccheck = this.support_ccheck;
            clone.support_stop_ccheck = this.support_stop_ccheck;
            clone.support_ccheck_priority = this.support_ccheck_priority;
            clone.support_init = this.support_init;
            clone.support_stop_init = this.support_stop_init;
            clone.support_init_priority = this.support_init_priority;
            clone.support_ptrl_read = this.support_ptrl_read;
            clone.support_stop_ptrl_read = this.support_stop_ptrl_read;
            clone.support_ptrl_read_priority = this.support_ptrl_read_priority;
            clone.support_alarm_control = this.support_alarm_control;
            clone.support_battery = this.support_battery;
            clone.support_global_hotspare = this.support_global_hotspare;
            clone.support_dedicated_hotspare = this.support_dedicated_hotspare;
            clone.support_make_online = this.support_make_online;
            clone.support_make_offline = this.support_make_offline;
            clone.support_cache_mode = this.support_cache_mode;
            clone.support_cache_mode_write_back = this.support_cache_mode_write_back;
            clone.support_cache_mode_auto = this.support_cache_mode_auto;
            clone.support_cache_size = this.support_cache_size;
            clone.support_locate = this.support_locate;
            clone.support_stop_locate = this.support_stop_locate;
            // Stripe size bounds and the default are copied as three independent values; nothing
            // here checks that the default lies between the minimum and the maximum.
            clone.min_stripe_size = this.min_stripe_size;
            clone.max_stripe_size = this.max_stripe_size;
            clone.default_stripe_size = this.default_stripe_size;
            clone.default_cache_mode = this.default_cache_mode;
            clone.max_pds_per_array = this.max_pds_per_array;
            clone.max_spans = this.max_spans;
            clone.max_arrays = this.max_arrays;
            clone.max_lds = this.max_lds;
            clone.max_pds = this.max_pds;
            clone.max_dedicated_hotspares = this.max_dedicated_hotspares;
            clone.max_global_hotspares = this.max_global_hotspares;
            clone.max_lds_per_array = this.max_lds_per_array;
            clone.max_arrays_dedicated = this.max_arrays_dedicated;
            // Per-RAID-level disk counts come in min and max pairs, each copied independently with
            // no check that min does not exceed max.
            clone.min_pds_for_raid_0 = this.min_pds_for_raid_0;
            clone.max_pds_for_raid_0 = this.max_pds_for_raid_0;
            clone.min_pds_for_raid_1 = this.min_pds_for_raid_1;
            clone.max_pds_for_raid_1 = this.max_pds_for_raid_1;
            clone.min_pds_for_raid_5 = this.min_pds_for_raid_5;
            clone.max_pds_for_raid_5 = this.max_pds_for_raid_5;
            clone.min_pds_for_raid_6 = this.min_pds_for_raid_6;
            clone.max_pds_for_raid_6 = this.max_pds_for_raid_6;
            clone.min_pds_for_raid_10 = this.min_pds_for_raid_10;
            clone.max_pds_for_raid_10 = this.max_pds_for_raid_10;
            clone.min_pds_for_raid_50 = this.min_pds_for_raid_50;
            clone.max_pds_for_raid_50 = this.max_pds_for_raid_50;
            clone.support_premium_feature = this.support_premium_feature;
            clone.support_power_saving = this.support_power_saving;
            clone.support_battery_refresh = this.support_battery_refresh;
            clone.activated_premium_feature = this.activated_premium_feature;
            clone.power_saving_devices = this.power_saving_devices;
            clone.default_power_saving_devices = this.default_power_saving_devices;
            clone.device_standby_time = this.device_standby_time;
            clone.power_save_mode = this.power_save_mode;
            clone.support_raid_60 = this.support_raid_60;
            clone.min_pds_for_raid_60 = this.min_pds_for_raid_60;
            clone.max_pds_for_raid_60 = this.max_pds_for_raid_60;
            clone.support_ssd_endurance = this.support_ssd_endurance;
            clone.support_fwup_by_bytes = this.support_fwup_by_bytes;
            clone.support_fwup_by_filename = this.support_fwup_by_filename;
            clone.support_ocr = this.support_ocr;

            return clone;
        }
    }

    /// <summary>
    /// ディスク装置情報
    /// </summary>
    public class pd_info : ICloneable
    {
        /// <summary>装置識別情報文字列長</summary>
        public const int PD_ID_BYTES = 16;
        /// <summary>型名文字列長</summary>
        public const int MODEL_BYTES = 28;
        /// <summary>記憶装置リビジョン番号文字列長</summary>
        public const int REV_BYTES = 8;
        /// <summary>機体固有の管理番号データ(SerialNo)文字列長</summary>
        public const int SERIAL_BYTES = 32;

        /// <summary>コントローラNo</summary>
        public int ctrl_no;
        /// <summary>ディスク装置No</summary>
        public int pd_no;
        /// <summary>コントローラ識別子</summary>
        public int ctrl_id;
        /// <summary>装置識別情報</summary>
        public byte[] pd_id;
        /// <summary>装置タイプ</summary>
        public int device_type;
        /// <summary>ドライブ媒体</summary>
        public int is_ssd;
        /// <summary>インタフェースタイプ</summary>
        public int interface_type;
        /// <summary>型名</summary>
        public byte[] model;
        /// <summary>記憶装置リビジョン番号</summary>
        public byte[] revision;
        /// <summary>機体固有の管理番号データ(SerialNo)</summary>
        public byte[] serial_no;
        /// <summary>容量</summary>
        public long blocks;
        /// <summary>ディスク装置の状態</summary>
        public int state;
        /// <summary>SMARTの状態</summary>
        public int smart_state;
        /// <summary>二重化－縮退の状態</summary>
        public int rbld_state;
        /// <summary>リビルドの進捗状態</summary>
        public int rbld_progress;
        /// <summary>Enclosure Number</summary>
        public int enclosure_number;
        /// <summary>Slot Number</summary>
        public int slot_number;
        /// <summary>ディスク装置に接続されているポート番号</summary>
        public int enclosure_port;
        /// <summary>ディスク装置の位置を示す値</summary>
        public int enclosure_position;
        /// <summary>省電力動作モードにおける省電力装置群の状態</summary>
        public int power_status;
        /// <summary>sector format</summary>
        public int sector_format;
        /// <summary>EnduranceRemaining</summary>
        public int endurance_remaining;
        /// <summary>SSD EnduranceRemainingの対応の有無</summary>
        public int support_ssd_endurance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public pd_info()
        {
            // Four fixed buffers of 16, 28, 8 and 32 bytes; Clone copies exactly these lengths, so
            // the arrays must keep these sizes for Clone to succeed.
            pd_id = new byte[PD_ID_BYTES];
            model = new byte[MODEL_BYTES];
            revision = new byte[REV_BYTES];
            serial_no = new byte[SERIAL_BYTES];
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // As in ctrl_info, scalar fields are copied one by one, and any field without an
            // assignment here keeps its default value in the copy.
            var clone = new pd_info();

            clone.ctrl_no = this.ctrl_no;
            clone.pd_no = this.pd_no;
            clone.ctrl_id = this.ctrl_id;
            // Each Array.Copy fills the clone's own buffer from its constructor, so the copy's
            // identifier, model, revision and serial bytes can be rewritten without touching the
            // source disk record.
            Array.Copy(this.pd_id, clone.pd_id, PD_ID_BYTES);
            clone.device_type = this.device_type;
            clone.is_ssd = this.is_ssd;
            clone.interface_type = this.interface_type;
            Array.Copy(this.model, clone.model, MODEL_BYTES);
            Array.Copy(this.revision, clone.revision, REV_BYTES);
            Array.Copy(this.serial_no, clone.serial_no, SERIAL_BYTES);
            clone.blocks = this.blocks;
            clone.state = this.state;
            clone.smart_state = this.smart_state;
            clone.rbld_state = this.rbld_state;
            clone.rbld_progress = this.rbld_progress;
            clone.enclosure_number = this.enclosure_number;
            clone.slot_number = this.slot_number;
            clone.enclosure_port = this.enclosure_port;
            clone.enclosure_position = this.enclosure_position;
            clone.power_status = this.power_status;
            clone.sector_format = this.sector_format;
            clone.endurance_remaining = this.endurance_remaining;
            clone.support_ssd_endurance = this.support_ssd_endurance;
            return clone;
        }
    }

    /// <summary>
    /// 論理ディスク装置情報
    /// </summary>
    public class ld_info : ICloneable
    {
        /// <summary>コントローラNo</summary>
        public int ctrl_no;
        /// <summary>論理ディスク装置No</summary>
        public int ld_no;
        /// <summary>コントローラ識別子</summary>
        public int ctrl_id;
        /// <summary>論理ディスク装置識別子</summary>
        public int ld_id;
        /// <summary>論理ディスク装置の状態</summary>
        public int state;
        /// <summary>RAIDレベル</summary>
        public int raid_level;
        /// <summary>容量</summary>
        public long blocks;
        /// <summary>論理ディスク装置 キャッシュモード - determined</summary>
        public int cache_mode;
        /// <summary>論理ディスク装置 キャッシュモード - setted</summary>
        public int current_cache_mode;
        /// <summary>ストライプサイズ</summary>
        public int stripe_size;
        /// <summary>初期化状態</summary>
        public int init_state;
        /// <summary>初期化の進捗状態</summary>
        public int init_progress;
        /// <summary>整合性チェックの状態</summary>
        public int ccheck_state;
        /// <summary>整合性チェックの進捗状態</summary>
        public int ccheck_progress;
        /// <summary>論理ディスクの種別</summary>
        public int ld_type;
        /// <summary>省電力動作モード</summary>
        public int power_save_mode;
        /// <summary>sector format</summary>
        public int sector_format;

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // ld_info has no reference fields, so an object initializer listing every field is
            // already a full copy; no buffers or lists need separate handling.
            return new ld_info()
            {
                ctrl_no = this.ctrl_no,
                ld_no = this.ld_no,
                ctrl_id = this.ctrl_id,
                ld_id = this.ld_id,
                state = this.state,
                raid_level = this.raid_level,
                blocks = this.blocks,
                cache_mode = this.cache_mode,
                current_cache_mode = this.current_cache_mode,
                stripe_size = this.stripe_size,
                init_state = this.init_state,
                init_progress = this.init_progress,
                ccheck_state = this.ccheck_state,
                ccheck_progress = this.ccheck_progress,
                ld_type = this.ld_type,
                power_save_mode = this.power_save_mode,
                sector_format = this.sector_format
            };
        }
    }

    /// <summary>
    /// 構成情報
    /// </summary>
    public class config : ICloneable
    {
        /// <summary>コントローラNo</summary>
        public int ctrl_no;
        /// <summary>コントローラ識別子</summary>
        public int ctrl_id;

        /// <summary>アレイ装置情報リスト</summary>
        public List<array_config> array_config_list;
        /// <summary>論理ディスク装置情報リスト</summary>
        public List<ld_config> ld_config_list;
        /// <summary>予備ディスク装置情報リスト</summary>
        public List<spare_info> spare_list;
        /// <summary>ディスク装置情報リスト</summary>
        public List<pd_info> pd_info_list;
        /// <summary>論理ディスク装置情報リスト</summary>
        public List<ld_info> ld_info_list;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public config()
        {
            // All five lists start empty so Clone and callers can read Count and add entries
            // without null checks.
            this.array_config_list = new List<array_config>();
            this.ld_config_list = new List<ld_config>();
            this.spare_list = new List<spare_info>();
            this.pd_info_list = new List<pd_info>();
            this.ld_info_list = new List<ld_info>();
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // The copy is built in two stages: identifiers are assigned, then each list is
            // refilled by cloning its elements into the clone's own empty lists. Since every
            // element type clones its own nested lists and buffers, the resulting config shares no
            // list, buffer or element with the source.
            var clone = new config();
            clone.ctrl_no = this.ctrl_no;
            clone.ctrl_id = this.ctrl_id;

            // Arrays are deep-copied through array_config.Clone, which also clones their free
            // regions. For a source with two arrays, the clone ends with two distinct array_config
            // objects in the same order.
            for (int i = 0; i < this.array_config_list.Count; i++)
            {
                clone.array_config_list.Add((array_config)this.array_config_list[i].Clone());
            }

            // Logical disk settings, including their spans and block ranges, are copied through
            // ld_config.Clone.
            for (int i = 0; i < this.ld_config_list.Count; i++)
            {
                clone.ld_config_list.Add((ld_config)this.ld_config_list[i].Clone());
            }

            // Spare disk records are copied with their own identifier bytes and array number
            // lists.
            for (int i = 0; i < this.spare_list.Count; i++)
            {
                clone.spare_list.Add((spare_info)this.spare_list[i].Clone());
            }

            // Physical disk records are copied with all four byte buffers duplicated.
            for (int i = 0; i < this.pd_info_list.Count; i++)
            {
                clone.pd_info_list.Add((pd_info)this.pd_info_list[i].Clone());
            }

            // ld_info objects hold only value fields, so each clone is an independent status
            // record. A null entry in any of these five lists makes the corresponding Clone call
            // throw NullReferenceException.
            for (int i = 0; i < this.ld_info_list.Count; i++)
            {
                clone.ld_info_list.Add((ld_info)this.ld_info_list[i].Clone());
            }

            return clone;
        }
    }

    /// <summary>
    /// IPv6 アドレス
    /// </summary>
    public class ipv6_addr : ICloneable
    {
        /// <summary>IPv6アドレス文字列長</summary>
        public const int IPV6_ADDR_BYTES = 16;

        /// <summary>アドレス</summary>
        public byte[] data;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ipv6_addr()
        {
            // The address is held as 16 raw bytes, the size of an IPv6 address, and starts
            // zero-filled.
            data = new byte[IPV6_ADDR_BYTES];
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            var clone = new ipv6_addr();
            // Copies all 16 bytes into the clone's own buffer; a source array shorter than 16
            // bytes makes Array.Copy throw ArgumentException.
            Array.Copy(this.data, clone.data, IPV6_ADDR_BYTES);

            return clone;
        }
    }

    /// <summary>
    /// サーバ情報構造体
    /// </summary>
    public class server_info : ICloneable
    {
        /// <summary>OSホスト名文字列長</summary>
        public const int HOSTNAME_BYTES = 256;

        /// <summary>UUID文字列長</summary>
        public const int UUID_BYTES = 16;

        /// <summary>OSホスト名</summary>
        public byte[] host_name;

        /// <summary>UUID</summary>
        public byte[] uuid;

        /// <summary>IPv4 アドレス リスト</summary>
        public List<int> ipv4_addr_list;

        /// <summary>IPv6 アドレス リスト</summary>
        public List<ipv6_addr> ipv6_addr_list;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public server_info()
        {
            // host_name is a fixed 256-byte buffer and uuid a fixed 16-byte buffer; Clone copies
            // exactly these lengths into the new instance.
            host_name = new byte[HOSTNAME_BYTES];
            uuid = new byte[UUID_BYTES];
            // Each IPv4 entry is an int, which a copy can take by value, while IPv6 entries are
            // ipv6_addr objects that must be cloned one by one.
            ipv4_addr_list = new List<int>();
            ipv6_addr_list = new List<ipv6_addr>();
        }

        /// <summary>
        /// インスタンスの複製
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            var clone = new server_info();

            // The copies fill the clone's own buffers, so the copy's host name and UUID bytes are
            // independent of the source.
            Array.Copy(this.host_name, clone.host_name, HOSTNAME_BYTES);
            Array.Copy(this.uuid, clone.uuid, UUID_BYTES);

            // Ints are copied by value one at a time, giving the same result as building a new
            // list from the source; order is preserved.
            for (int i = 0; i < this.ipv4_addr_list.Count; i++)
            {
                clone.ipv4_addr_list.Add(this.ipv4_addr_list[i]);
            }

            for (int i = 0; i < this.ipv6_addr_list.Count; i++)
            {
                // Each address object is cloned, so changing a byte in the copy's address leaves
                // the source address unchanged.
                clone.ipv6_addr_list.Add((ipv6_addr)this.ipv6_addr_list[i].Clone());
            }

            return clone;
        }
    }

    /// <summary>
    /// 例外
    /// </summary>
    public class exception : System.Exception
    {
        /// <summary>拡張リターンコード</summary>
        public int retcode;

        /// <summary>コンストラクタ</summary>
        public exception()
        {
            // Sets a return code of 0 when none is given. update_exception,
            // socket_timeout_exception and os_fatal_exception all reach this constructor through
            // their own parameterless constructors, so they carry retcode 0 unless a caller
            // assigns the public field afterwards.
            retcode = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="retcode"></param>
        public exception(int retcode)
        {
            // Stores the caller's return code as given, with no range check. No message is passed
            // to System.Exception, so Message holds its default text and callers must read retcode
            // for detail.
            this.retcode = retcode;
        }
    }

    /// <summary>
    /// アップデータ済みか、アップデート中であることを把握するための例外
    /// </summary>
    public class update_exception : exception
    {
        /// <summary>コンストラクタ</summary>
        public update_exception()
        {
        }
    }

    /// <summary>
    /// 応答なし(タイムアウトした)ことを示す例外
    /// </summary>
    public class socket_timeout_exception : exception
    {
        /// <summary>コンストラクタ</summary>
        public socket_timeout_exception()
        {
        }
    }

    /// <summary>
    /// OSへの致命的な通信エラーが発生したことを把握するための例外
    /// </summary>
    public class os_fatal_exception : exception
    {
        /// <summary>コンストラクタ</summary>
        public os_fatal_exception()
        {
        }
    }
}
