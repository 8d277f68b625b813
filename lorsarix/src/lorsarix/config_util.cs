/*
 * Answers questions about a controller's configuration held in a cache_context. It fetches a
 * controller's config and ctrl_info from the context's dictionaries, then searches the config's
 * pd, ld, array and ld_config lists by number, linking LDs and arrays through the span lists of
 * each ld_config. Higher-level helpers build on these lookups: ld_item lists per array, an array's
 * drive type, the smallest drive capacity, and the unused drives of one type and sector class. The
 * remaining methods turn CODE values into display text and back, using static tables whose
 * positions stand for the codes. Besides the context the class keeps no state, so every lookup
 * reads the cache as it is when called.
 */
using System;
using System.Collections.Generic;
using zenterex;

namespace lorsarix
{
    /// <summary>
    /// Lookups in a cache snapshot's configs and the display texts of their codes.
    /// </summary>
    public class config_util
    {
        /// <summary>
        /// Held by reference and read on each call to get_config and get_ctrl_info, which both need
        /// it non-null.
        /// </summary>
        private cache_system.cache_context ctx;

        /// <summary>Index = CODE.RAID_LEVEL_* ordinal.</summary>
        private static readonly string[] raid_strings = {
            ZENTEREX_CONST.RAID_UNKNOWN, ZENTEREX_CONST.RAID0, ZENTEREX_CONST.RAID1, ZENTEREX_CONST.RAID5,
            ZENTEREX_CONST.RAID6, ZENTEREX_CONST.RAID10, ZENTEREX_CONST.RAID50, ZENTEREX_CONST.RAID00,
            ZENTEREX_CONST.RAID1E, ZENTEREX_CONST.RAID60
        };
        /// <summary>Index = CODE.STRIPE_SIZE_* ordinal.</summary>
        private static readonly string[] stripe_strings = {
            ZENTEREX_CONST.STRIPE_UNKNOWN, ZENTEREX_CONST.STRIPE_1, ZENTEREX_CONST.STRIPE_2, ZENTEREX_CONST.STRIPE_4,
            ZENTEREX_CONST.STRIPE_8, ZENTEREX_CONST.STRIPE_16, ZENTEREX_CONST.STRIPE_32, ZENTEREX_CONST.STRIPE_64,
            ZENTEREX_CONST.STRIPE_128, ZENTEREX_CONST.STRIPE_256, ZENTEREX_CONST.STRIPE_512, ZENTEREX_CONST.STRIPE_1024
        };
        /// <summary>Index = HDD_TYPE value.</summary>
        private static readonly string[] interface_types = {
            ZENTEREX_CONST.SAS_HDD_TEXT, ZENTEREX_CONST.SATA_HDD_TEXT, ZENTEREX_CONST.SAS_SSD_TEXT, ZENTEREX_CONST.SATA_SSD_TEXT
        };
        /// <summary>Index = BLOCK_SIZE value.</summary>
        private static readonly string[] sector_formats = { ZENTEREX_CONST.BS512_TEXT, ZENTEREX_CONST.BS4K_TEXT };

        /// <summary>
        /// Only stores the context; nothing is read until a lookup runs, so caches filled later are
        /// still seen by later calls.
        /// </summary>
        public config_util(cache_system.cache_context ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>The controller's config, null when the controller is not in the cache.</summary>
        public config get_config(int ctrl_no)
        {
            config cfg;
            // TryGetValue leaves cfg null when ctrl_no is not a key, so an unknown controller
            // gives null instead of a KeyNotFoundException.
            return ctx.config_cache.TryGetValue(ctrl_no, out cfg) ? cfg : null;
        }

        /// <summary>
        /// Same pattern as get_config for ctrl_info_cache: null when ctrl_no is not a key.
        /// </summary>
        public ctrl_info get_ctrl_info(int ctrl_no)
        {
            ctrl_info info;
            return ctx.ctrl_info_cache.TryGetValue(ctrl_no, out info) ? info : null;
        }

        public pd_info get_pd_info(config cfg, int pd_no)
        {
            // A null cfg, as get_config returns for an unknown controller, gives null here instead
            // of an exception, so get_config's result can be passed straight in.
            if (cfg == null)
            {
                return null;
            }
            // Linear search by pd_no; the first match wins if a number appears twice, and null
            // means the drive is not listed.
            foreach (pd_info pd in cfg.pd_info_list)
            {
                if (pd.pd_no == pd_no)
                {
                    return pd;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search by ld_no in ld_info_list, first match wins, null when absent; cfg must be
        /// non-null here, unlike in get_pd_info.
        /// </summary>
        public ld_info get_ld_info(config cfg, int ld_no)
        {
            foreach (ld_info ld in cfg.ld_info_list)
            {
                if (ld.ld_no == ld_no)
                {
                    return ld;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search by array_no in array_config_list, first match wins, null when absent; cfg
        /// must be non-null.
        /// </summary>
        public array_config get_array_config(config cfg, int array_no)
        {
            foreach (array_config ar in cfg.array_config_list)
            {
                if (ar.array_no == array_no)
                {
                    return ar;
                }
            }
            return null;
        }

        /// <summary>The arrays the LD's spans lie on, in span order.</summary>
        public List<int> get_arrayno_from_ldno(config cfg, int ld_no)
        {
            List<int> list = new List<int>();
            // Every ld_config entry with this ld_no contributes, and Contains keeps each array
            // once at its first span's position: spans on arrays 2, 1, 2 give [2, 1]. An unknown
            // ld_no gives an empty list.
            foreach (ld_config ld in cfg.ld_config_list)
            {
                if (ld.ld_no != ld_no)
                {
                    continue;
                }
                foreach (span_info span in ld.span_list)
                {
                    if (!list.Contains(span.array_no))
                    {
                        list.Add(span.array_no);
                    }
                }
            }
            return list;
        }

        /// <summary>The LDs with a span on the array, in ld_config_list order.</summary>
        public List<int> get_ld_num_from_arno(config cfg, int array_no)
        {
            List<int> list = new List<int>();
            // Walks every span of every LD; Contains keeps an LD once even when several of its
            // spans lie on the array, so LD 3 with two spans on array 1 appears once. No match
            // gives an empty list.
            foreach (ld_config ld in cfg.ld_config_list)
            {
                foreach (span_info span in ld.span_list)
                {
                    if (span.array_no == array_no && !list.Contains(ld.ld_no))
                    {
                        list.Add(ld.ld_no);
                    }
                }
            }
            return list;
        }

        /// <summary>One ld_item per span on the array; state and sector format come from the LD's ld_info.</summary>
        public List<ld_item> get_ld_items_in_array(config cfg, int array_no)
        {
            List<ld_item> list = new List<ld_item>();
            foreach (ld_config ld in cfg.ld_config_list)
            {
                // Nothing is deduplicated here, unlike get_ld_num_from_arno: an LD with two spans
                // on the array yields two items, each with its own start and num.
                foreach (span_info span in ld.span_list)
                {
                    if (span.array_no != array_no)
                    {
                        continue;
                    }
                    ld_item item = new ld_item();
                    item.ar_no = span.array_no;
                    item.raid_level = ld.raid_level;
                    item.ld_no = ld.ld_no;
                    item.ld_id = ld.ld_id;
                    // start and num are the span's block range on this array, not the LD's total
                    // size.
                    item.start = span.blocks.start;
                    item.num = span.blocks.num;
                    item.power_save_mode = ld.power_save_mode;
                    item.ld_type = ld.ld_type;
                    // ld_info is found by a linear search for each span; when the LD has none,
                    // state and sector_format keep the ld_item defaults.
                    ld_info info = get_ld_info(cfg, ld.ld_no);
                    if (info != null)
                    {
                        item.state = info.state;
                        item.sector_format = info.sector_format;
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>The span that lies furthest into the array, null when the array has none.</summary>
        public ld_item get_last_ld_item_in_array(config cfg, int array_no)
        {
            ld_item last = null;
            foreach (ld_item item in get_ld_items_in_array(cfg, array_no))
            {
                // Strict > keeps the earlier item when two spans start at the same block; for
                // starts 0, 2048 and 1024 the item at 2048 is returned.
                if (last == null || item.start > last.start)
                {
                    last = item;
                }
            }
            return last;
        }

        /// <summary>HDD_TYPE of the array's first known drive; TYPE_UNKNOWN (4) when there is none.</summary>
        public int get_hdd_type_for_array(config cfg, int array_no)
        {
            // A missing array gives TYPE_UNKNOWN, the same as an array with no listed drives.
            array_config ar = get_array_config(cfg, array_no);
            if (ar != null)
            {
                // Drives absent from pd_info_list are skipped, but the first drive found decides
                // alone: if it is not a SAS or SATA disk the result is TYPE_UNKNOWN even when
                // later drives are disks. E.g. pd_list [5, 2] with only drive 2 listed, as a SATA
                // SSD, gives SATA_SSD.
                foreach (int pd_no in ar.pd_list)
                {
                    pd_info pd = get_pd_info(cfg, pd_no);
                    if (pd != null)
                    {
                        return hdd_type(pd);
                    }
                }
            }
            return (int)HDD_TYPE.TYPE_UNKNOWN;
        }

        /// <summary>Smallest drive capacity (blocks) among the drives of the arrays; 0 when none is known.</summary>
        public long min_pd_capa_in_array(config cfg, List<array_config> arrays)
        {
            // long.MaxValue marks that no drive has been seen and becomes 0 at the end; arrays
            // holding drives of 1000 and 800 blocks give 800, an empty list of arrays gives 0.
            long min = long.MaxValue;
            foreach (array_config ar in arrays)
            {
                foreach (int pd_no in ar.pd_list)
                {
                    // Drives missing from pd_info_list are skipped, not counted as capacity 0.
                    pd_info pd = get_pd_info(cfg, pd_no);
                    if (pd != null && pd.blocks < min)
                    {
                        min = pd.blocks;
                    }
                }
            }
            return min == long.MaxValue ? 0 : min;
        }

        /// <summary>
        /// Unused drives (in no array and not a spare) of one HDD_TYPE (0-3) and sector class
        /// (BLOCK_SIZE: 0 = 512/512e, 1 = 4Kn).
        /// </summary>
        public List<pd_item> get_ready_pd_items_in_ctrl(config cfg, int type, int sector)
        {
            // Every drive in an array and every spare goes into used; a drive listed twice only
            // repeats an entry, since used is only asked Contains.
            List<int> used = new List<int>();
            foreach (array_config ar in cfg.array_config_list)
            {
                used.AddRange(ar.pd_list);
            }
            foreach (spare_info sp in cfg.spare_list)
            {
                used.Add(sp.pd_no);
            }
            List<pd_item> list = new List<pd_item>();
            foreach (pd_info pd in cfg.pd_info_list)
            {
                // A drive passes only when unused and both hdd_type and sector_class equal the
                // request. For type 0–3 and sector 0 or 1, non-disks, other interfaces and unknown
                // sector formats never pass, because they map to TYPE_UNKNOWN or −1. E.g. an
                // unused 512e SATA HDD matches type SATA_HDD with sector 0.
                if (used.Contains(pd.pd_no) || hdd_type(pd) != type || sector_class(pd.sector_format) != sector)
                {
                    continue;
                }
                pd_item item = new pd_item();
                item.pd_no = pd.pd_no;
                item.pd_id = pd.pd_id;
                item.interface_type = pd.interface_type;
                item.state = pd.state;
                item.smart_state = pd.smart_state;
                item.blocks = pd.blocks;
                item.device_type = pd.device_type;
                item.is_ssd = pd.is_ssd;
                item.slot_number = pd.slot_number;
                item.enclosure_number = pd.enclosure_number;
                item.power_status = pd.power_status;
                item.enclosure_port = pd.enclosure_port;
                item.enclosure_position = pd.enclosure_position;
                item.sector_format = pd.sector_format;
                item.endurance_remaining = pd.endurance_remaining;
                item.support_ssd_endurance = pd.support_ssd_endurance;
                list.Add(item);
            }
            return list;
        }

        /// <summary>Index into the callers' eight lists: interface × 2 + sector; −1 when either is unknown.</summary>
        public int pd_items_index(string interface_type, int sector)
        {
            // interface_types follows HDD_TYPE order, so i is the HDD_TYPE value and the result is
            // HDD_TYPE × 2 + BLOCK_SIZE, the same pair get_ready_pd_items_in_ctrl filters on;
            // SATA_SSD_TEXT (position 3) with sector 1 gives 7, the largest index.
            int i = Array.IndexOf(interface_types, interface_type);
            // sector must be a position in sector_formats, 0 or 1; a text not in interface_types
            // makes i −1.
            if (i < 0 || sector < 0 || sector >= sector_formats.Length)
            {
                return -1;
            }
            return i * 2 + sector;
        }

        public int pd_items_index(string interface_type, string sector_format)
        {
            // An unknown sector_format text makes IndexOf return −1, which the other overload also
            // turns into −1.
            return pd_items_index(interface_type, Array.IndexOf(sector_formats, sector_format));
        }

        public int check_min_pds_raid_level(ctrl_info info, int raid_level)
        {
            // Only the seven levels with a ctrl_info field map to a count; any other raid_level
            // returns 0. info must be non-null.
            switch (raid_level)
            {
                case CODE.RAID_LEVEL_0: return info.min_pds_for_raid_0;
                case CODE.RAID_LEVEL_1: return info.min_pds_for_raid_1;
                case CODE.RAID_LEVEL_5: return info.min_pds_for_raid_5;
                case CODE.RAID_LEVEL_6: return info.min_pds_for_raid_6;
                case CODE.RAID_LEVEL_10: return info.min_pds_for_raid_10;
                case CODE.RAID_LEVEL_50: return info.min_pds_for_raid_50;
                case CODE.RAID_LEVEL_60: return info.min_pds_for_raid_60;
            }
            return 0;
        }

        public int check_max_pds_raid_level(ctrl_info info, int raid_level)
        {
            // Mirrors check_min_pds_raid_level with the max_pds_* fields, also 0 for any level not
            // listed.
            switch (raid_level)
            {
                case CODE.RAID_LEVEL_0: return info.max_pds_for_raid_0;
                case CODE.RAID_LEVEL_1: return info.max_pds_for_raid_1;
                case CODE.RAID_LEVEL_5: return info.max_pds_for_raid_5;
                case CODE.RAID_LEVEL_6: return info.max_pds_for_raid_6;
                case CODE.RAID_LEVEL_10: return info.max_pds_for_raid_10;
                case CODE.RAID_LEVEL_50: return info.max_pds_for_raid_50;
                case CODE.RAID_LEVEL_60: return info.max_pds_for_raid_60;
            }
            return 0;
        }

        /// <summary>"RAID 0" … "RAID 60" → CODE ordinal; 0 when unknown.</summary>
        public int get_raidlv_int(string raid_level)
        {
            // A text's position in raid_strings is its CODE ordinal, so the match itself is the
            // result, e.g. the text at position 3 gives 3.
            int i = Array.IndexOf(raid_strings, raid_level);
            return i < 0 ? CODE.RAID_LEVEL_UNKNOWN : i;
        }

        public string get_raidlv_string(int raid_level)
        {
            // Ordinals that are negative or past the table give RAID_UNKNOWN instead of an
            // IndexOutOfRangeException; ordinal 0 gives the same text, which sits at position 0.
            return raid_level > 0 && raid_level < raid_strings.Length ? raid_strings[raid_level] : ZENTEREX_CONST.RAID_UNKNOWN;
        }

        /// <summary>CODE.STRIPE_SIZE_* ordinal → "64KB" etc.</summary>
        public string get_stripe_string(int stripe_size)
        {
            // Same bounds rule as get_raidlv_string: an ordinal outside 1 to table length − 1
            // yields STRIPE_UNKNOWN.
            return stripe_size > 0 && stripe_size < stripe_strings.Length ? stripe_strings[stripe_size] : ZENTEREX_CONST.STRIPE_UNKNOWN;
        }

        public int get_stripe_int(string stripe_size)
        {
            // Reverse of get_stripe_string; a text not in stripe_strings gives
            // STRIPE_SIZE_UNKNOWN.
            int i = Array.IndexOf(stripe_strings, stripe_size);
            return i < 0 ? CODE.STRIPE_SIZE_UNKNOWN : i;
        }

        /// <summary>Rounds a 512-byte block count down to a whole number of stripes of stripe_kb KB.</summary>
        public long get_block_size_for_stripe(long blocks, long stripe_kb)
        {
            // Stripe length in blocks: with 512-byte blocks a 64 KB stripe is 64 × 1024 / 512 =
            // 128 blocks. stripe_kb must be at least 1, as 0 makes the modulo below divide by
            // zero.
            long stripe_blocks = stripe_kb * 1024 / ZENTEREX_CONST.BLOCK_SIZE;
            // Subtracting the remainder rounds down: 1000 blocks with 128-block stripes give 1000
            // − 104 = 896, seven whole stripes.
            return blocks - blocks % stripe_blocks;
        }

        /// <summary>Lowest array number not in use (numbering from 1).</summary>
        public int get_min_none_ar_no(config cfg)
        {
            // A new modify_dev_count is built from cfg on every call, so the answer follows the
            // config passed in.
            return new modify_dev_count(cfg).view_ar_dev_cnt();
        }

        /// <summary>Lowest LD number not in use (numbering from 1).</summary>
        public int get_min_none_ld_no(config cfg)
        {
            return new modify_dev_count(cfg).view_ld_dev_cnt();
        }

        public string get_pd_enclosure_str(int enclosure_number)
        {
            // Drives outside an enclosure get empty text instead of the marker number wrapped in
            // prefix and suffix.
            if (enclosure_number == CODE.NOT_IN_ENCLOSURE)
            {
                return "";
            }
            // The number sits between the resource prefix and suffix: enclosure 2 becomes prefix +
            // "2" + suffix.
            return zenterex_resource.ENCLOSURE_NUM_PREFIX + enclosure_number + zenterex_resource.ENCLOSURE_NUM_SUFFIX;
        }

        public string get_pd_slot_str(int slot_number)
        {
            // NO_SLOT_NUMBER becomes empty text; any other value, 0 included, prints as its
            // decimal number.
            return slot_number == CODE.NO_SLOT_NUMBER ? "" : slot_number.ToString();
        }

        public string get_cachemode_string(int cache_mode)
        {
            switch (cache_mode)
            {
                case CODE.CACHE_MODE_WRITE_THROUGH: return zenterex_resource.CACHE_MODE_TURU;
                case CODE.CACHE_MODE_WRITE_BACK: return zenterex_resource.CACHE_MODE_BACK;
                case CODE.CACHE_MODE_AUTO: return zenterex_resource.CACHE_MODE_AUTO;
            }
            // Codes without a case, here and in the code-to-text methods below, fall back to
            // UNKNOWN_TEXT.
            return zenterex_resource.UNKNOWN_TEXT;
        }

        public string get_sector_format_string(int sector_format)
        {
            switch (sector_format)
            {
                case CODE.SECTOR_FORMAT_512: return zenterex_resource.SECTOR_FORMAT_512;
                case CODE.SECTOR_FORMAT_512E: return zenterex_resource.SECTOR_FORMAT_512E;
                case CODE.SECTOR_FORMAT_4KN: return zenterex_resource.SECTOR_FORMAT_4KN;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        public string get_ldtype_string(int ld_type)
        {
            switch (ld_type)
            {
                case CODE.LD_TYPE_NORMAL: return zenterex_resource.LD_TYPE_NORMAL;
                case CODE.LD_TYPE_SSD_CACHE: return zenterex_resource.LD_TYPE_SSD_CACHE;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        public string get_ldstatus_string(int state)
        {
            switch (state)
            {
                case CODE.LD_STATE_ONLINE: return zenterex_resource.LD_STATE_ONL;
                case CODE.LD_STATE_CRITICAL: return zenterex_resource.LD_STATE_CRI;
                case CODE.LD_STATE_OFFLINE: return zenterex_resource.LD_STATE_OFF;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        public string get_datype_string(int array_type)
        {
            switch (array_type)
            {
                case CODE.ARRAY_TYPE_NORMAL: return zenterex_resource.DA_TYPE_NORMAL;
                case CODE.ARRAY_TYPE_SSD_CACHE: return zenterex_resource.DA_TYPE_SSD_CACHE;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        public string get_bbutype_string(int battery_type)
        {
            switch (battery_type)
            {
                case CODE.BATTERY_TYPE_BBU: return zenterex_resource.BBU_TYPE_BBU;
                case CODE.BATTERY_TYPE_CACHE_VAULT: return zenterex_resource.BBU_TYPE_CACHE_VAULT;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        public string get_bbustate_string(int battery_status)
        {
            switch (battery_status)
            {
                case CODE.BATTERY_STATUS_NOT_PRESENT: return zenterex_resource.NOT_PRESENT;
                case CODE.BATTERY_STATUS_NORMAL: return zenterex_resource.BBU_NORMAL;
                case CODE.BATTERY_STATUS_WARNING: return zenterex_resource.BBU_WARN;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        /// <summary>Interface prefix of a tree label, joined to get_devicetype_string: "SAS-" + "HDD".</summary>
        public string get_tree_interface_string(int interface_type)
        {
            switch (interface_type)
            {
                // The dash belongs to the prefix so get_devicetype_string's text can follow
                // directly; unknown interfaces give "" and the label starts with the device type.
                case CODE.INTERFACE_TYPE_SAS: return ZENTEREX_CONST.SAS_TEXT + "-";
                case CODE.INTERFACE_TYPE_SATA: return ZENTEREX_CONST.SATA_TEXT + "-";
            }
            return "";
        }

        /// <summary>HDD / SSD for disks (is_ssd 2 = SSD), tape and CD for those device types.</summary>
        public string get_devicetype_string(int device_type, int is_ssd)
        {
            switch (device_type)
            {
                case CODE.SCSI_DEVICE_TYPE_DISK:
                    // Only FEATURE_FLAG_ON counts as SSD; any other is_ssd value on a disk shows
                    // as HDD.
                    return is_ssd == CODE.FEATURE_FLAG_ON ? zenterex_resource.PD_TYPE_SSD : zenterex_resource.PD_TYPE_HDD;
                case CODE.SCSI_DEVICE_TYPE_SEQUENTIAL: return zenterex_resource.PD_TYPE_TAPE;
                case CODE.SCSI_DEVICE_TYPE_CDROM: return zenterex_resource.PD_TYPE_CD;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        public string get_pdstatus_string(int state)
        {
            switch (state)
            {
                case CODE.PD_STATE_ONLINE: return zenterex_resource.PD_STATE_ONL;
                case CODE.PD_STATE_REBUILD: return zenterex_resource.PD_STATE_RBD;
                case CODE.PD_STATE_GLOBAL_HOTSPARE: return zenterex_resource.PD_STATE_GHSP;
                case CODE.PD_STATE_DEDICATED_HOTSPARE: return zenterex_resource.PD_STATE_DHSP;
                case CODE.PD_STATE_READY: return zenterex_resource.PD_STATE_RDY;
                case CODE.PD_STATE_FAILED: return zenterex_resource.PD_STATE_FAIL;
            }
            return zenterex_resource.UNKNOWN_TEXT;
        }

        /// <summary>
        /// Addition to the status in a tree label, like ", S.M.A.R.T.": only the endurance levels
        /// that change the drive's icon (running out, warning, error); "" otherwise.
        /// </summary>
        public string get_endurance_remaining_tree_string(int endurance_remaining)
        {
            switch (endurance_remaining)
            {
                case CODE.ENDURANCE_REMAINING_RUNNING_OUT: return ", " + zenterex_resource.ENDURANCE_REMAINING_RUNNING_OUT;
                case CODE.ENDURANCE_REMAINING_WARNING: return ", " + zenterex_resource.ENDURANCE_REMAINING_WARNING;
                case CODE.ENDURANCE_REMAINING_ERROR: return ", " + zenterex_resource.ENDURANCE_REMAINING_ERROR;
            }
            return "";
        }

        /// <summary>HDD_TYPE of a drive: interface × SSD; TYPE_UNKNOWN for other interfaces and non-disks.</summary>
        private static int hdd_type(pd_info pd)
        {
            // Non-disk devices, tape and CD among them, are TYPE_UNKNOWN before interface or SSD
            // flag is looked at.
            if (pd.device_type != CODE.SCSI_DEVICE_TYPE_DISK)
            {
                return (int)HDD_TYPE.TYPE_UNKNOWN;
            }
            bool ssd = pd.is_ssd == CODE.FEATURE_FLAG_ON;
            // A SAS disk with is_ssd on gives SAS_SSD; a SATA disk with it off gives SATA_HDD.
            switch (pd.interface_type)
            {
                case CODE.INTERFACE_TYPE_SAS: return (int)(ssd ? HDD_TYPE.SAS_SSD : HDD_TYPE.SAS_HDD);
                case CODE.INTERFACE_TYPE_SATA: return (int)(ssd ? HDD_TYPE.SATA_SSD : HDD_TYPE.SATA_HDD);
            }
            return (int)HDD_TYPE.TYPE_UNKNOWN;
        }

        /// <summary>BLOCK_SIZE class of a sector format: 512 and 512e → 0, 4Kn → 1, else −1.</summary>
        private static int sector_class(int sector_format)
        {
            switch (sector_format)
            {
                case CODE.SECTOR_FORMAT_512:
                case CODE.SECTOR_FORMAT_512E:
                    return (int)BLOCK_SIZE.BS512;
                case CODE.SECTOR_FORMAT_4KN:
                    return (int)BLOCK_SIZE.BS4K;
            }
            // −1 never equals a valid sector argument, which keeps unknown formats out of
            // get_ready_pd_items_in_ctrl.
            return -1;
        }
    }
}
