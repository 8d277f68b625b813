namespace lorsarix
{
    public class create_conf
    {
        /// <summary>
        /// RAID levels as the CODE ordinals that check_min_pds_raid_level and
        /// check_max_pds_raid_level take (RAID 60 is 9, after RAID 00 and 1E).
        /// </summary>
        public enum ITefRaidLevel
        {
            iRAID_Level0 = zenterex.CODE.RAID_LEVEL_0,
            iRAID_Level1 = zenterex.CODE.RAID_LEVEL_1,
            iRAID_Level5 = zenterex.CODE.RAID_LEVEL_5,
            iRAID_Level6 = zenterex.CODE.RAID_LEVEL_6,
            iRAID_Level10 = zenterex.CODE.RAID_LEVEL_10,
            iRAID_Level50 = zenterex.CODE.RAID_LEVEL_50,
            iRAID_Level60 = zenterex.CODE.RAID_LEVEL_60
        }
    }

    /// <summary>
    /// Disk interface types for get_ready_pd_items_in_ctrl, passed as int (HDD_TYPE values).
    /// </summary>
    public static class ptype
    {
        public const int type_sasdisk = (int)HDD_TYPE.SAS_HDD;
        public const int type_satadisk = (int)HDD_TYPE.SATA_HDD;
        public const int type_sasssd = (int)HDD_TYPE.SAS_SSD;
        public const int type_satassd = (int)HDD_TYPE.SATA_SSD;
    }

    /// <summary>
    /// Sector size classes for get_ready_pd_items_in_ctrl, passed as int (BLOCK_SIZE values).
    /// </summary>
    public static class ss
    {
        public const int sector_s512 = (int)BLOCK_SIZE.BS512;
        public const int sector_s4k = (int)BLOCK_SIZE.BS4K;
    }
}
