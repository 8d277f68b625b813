/*
 * Checks config_util's lookups and calculations against hand-built config and ctrl_info objects,
 * with no server involved. It covers disk-class indexes, which drives count as ready, the lowest
 * free array and LD numbers, stripe rounding, and the string forms of RAID levels and stripe
 * sizes.
 */
using System.Linq;
using lorsarix;
using zenterex;
using Xunit;

public class config_util_test
{
    private static readonly config_util cu = new config_util(new cache_system.cache_context());

    /// <summary>
    /// Every drive built here is in the ready state, so only its interface, SSD flag, sector format
    /// and use by an array or spare decide whether it is listed.
    /// </summary>
    private static pd_info pd(int no, int iface, int is_ssd, int sector_format)
    {
        return new pd_info { pd_no = no, interface_type = iface, is_ssd = is_ssd, sector_format = sector_format, state = CODE.PD_STATE_READY };
    }

    [Fact]
    public void pd_items_index_is_interface_times_two_plus_sector()
    {
        // SATA-SSD with 4Kn is 3 × 2 + 1 = 7, and SAS-SSD with class 0 is 2 × 2 + 0 = 4. The
        // sector is accepted as a name or a number, and an unknown sector name or interface yields
        // -1.
        Assert.Equal(7, cu.pd_items_index("SATA-SSD", "4Kn"));
        Assert.Equal(4, cu.pd_items_index("SAS-SSD", 0));
        Assert.Equal(-1, cu.pd_items_index("SAS-SSD", "520"));
        Assert.Equal(-1, cu.pd_items_index("NVMe", 0));
    }

    [Fact]
    public void ready_drives_are_unused_drives_of_the_type_and_sector_class()
    {
        config cfg = new config();
        cfg.pd_info_list.Add(pd(1, CODE.INTERFACE_TYPE_SAS, 1, CODE.SECTOR_FORMAT_512));
        cfg.pd_info_list.Add(pd(2, CODE.INTERFACE_TYPE_SAS, 1, CODE.SECTOR_FORMAT_512E));
        cfg.pd_info_list.Add(pd(3, CODE.INTERFACE_TYPE_SAS, 1, CODE.SECTOR_FORMAT_4KN));
        cfg.pd_info_list.Add(pd(4, CODE.INTERFACE_TYPE_SATA, 2, CODE.SECTOR_FORMAT_512));
        cfg.pd_info_list.Add(pd(5, CODE.INTERFACE_TYPE_SAS, 1, CODE.SECTOR_FORMAT_512));
        cfg.pd_info_list.Add(pd(6, CODE.INTERFACE_TYPE_SAS, 1, CODE.SECTOR_FORMAT_512));
        array_config ar = new array_config { array_no = 1 };
        ar.pd_list.Add(5);
        cfg.array_config_list.Add(ar);
        cfg.spare_list.Add(new spare_info { pd_no = 6, spare_type = CODE.SPARE_TYPE_GLOBAL });

        // 512 and 512e share sector class 0, so PD 1 and 2 are both listed. PD 3 is 4Kn and falls
        // in class 1, PD 5 is excluded as a member of array 1, and PD 6 as a global spare.
        Assert.Equal(new[] { 1, 2 }, cu.get_ready_pd_items_in_ctrl(cfg, 0, 0).Select(p => p.pd_no));
        Assert.Equal(new[] { 3 }, cu.get_ready_pd_items_in_ctrl(cfg, 0, 1).Select(p => p.pd_no));
        Assert.Equal(new[] { 4 }, cu.get_ready_pd_items_in_ctrl(cfg, 3, 0).Select(p => p.pd_no));
        Assert.Empty(cu.get_ready_pd_items_in_ctrl(cfg, 1, 0));
        // Array 1 holds only PD 5, a SAS drive with is_ssd 1, which maps to SAS_HDD.
        Assert.Equal((int)HDD_TYPE.SAS_HDD, cu.get_hdd_type_for_array(cfg, 1));
    }

    [Fact]
    public void new_numbers_are_the_lowest_unused()
    {
        config cfg = new config();
        // The array and LD lists are searched separately: arrays 3 and 1 leave the gap at 2, while
        // LDs 1 and 2 push the next LD number to 3.
        Assert.Equal(1, cu.get_min_none_ar_no(cfg));
        cfg.array_config_list.Add(new array_config { array_no = 3 });
        cfg.array_config_list.Add(new array_config { array_no = 1 });
        cfg.ld_config_list.Add(new ld_config { ld_no = 2 });
        cfg.ld_config_list.Add(new ld_config { ld_no = 1 });
        Assert.Equal(2, cu.get_min_none_ar_no(cfg));
        Assert.Equal(3, cu.get_min_none_ld_no(cfg));
    }

    [Fact]
    public void blocks_round_down_to_whole_stripes()
    {
        // 64 KB = 128 blocks of 512 bytes
        Assert.Equal(896L, cu.get_block_size_for_stripe(1000, 64));
        // A 1024 KB stripe is 2048 blocks, so 2048 is already whole; in the case above, 1000
        // blocks keep seven whole 128-block stripes, which is 896.
        Assert.Equal(2048L, cu.get_block_size_for_stripe(2048, 1024));
    }

    [Fact]
    public void raid_level_and_stripe_strings_round_trip_and_match_regist_mod()
    {
        foreach (int lv in new[] { 1, 2, 3, 4, 5, 6, 9 })
        {
            Assert.Equal(lv, cu.get_raidlv_int(cu.get_raidlv_string(lv)));
        }
        // The level string must be one calc_ld_capa parses; with 3 and 10 it gives 20.0, which
        // equals (3 − 1) × 10.
        Assert.Equal(20.0, new regist_mod().calc_ld_capa(cu.get_raidlv_string(CODE.RAID_LEVEL_5), 3, 10, 1));
        Assert.Equal("1,024KB", cu.get_stripe_string(CODE.STRIPE_SIZE_1024KB));
        Assert.Equal(CODE.STRIPE_SIZE_64KB, cu.get_stripe_int("64KB"));
    }

    [Fact]
    public void pd_limits_follow_the_code_ordinal()
    {
        ctrl_info info = new ctrl_info { min_pds_for_raid_1 = 2, max_pds_for_raid_1 = 2, min_pds_for_raid_60 = 8, max_pds_for_raid_60 = 32 };
        // Each level reads its own min or max field of ctrl_info, so RAID 60 gives 8 and 32 rather
        // than the RAID 1 values.
        Assert.Equal(2, cu.check_min_pds_raid_level(info, CODE.RAID_LEVEL_1));
        Assert.Equal(8, cu.check_min_pds_raid_level(info, CODE.RAID_LEVEL_60));
        Assert.Equal(32, cu.check_max_pds_raid_level(info, CODE.RAID_LEVEL_60));
    }
}
