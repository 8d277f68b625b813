/*
 * Wraps one native server connection behind a disposable managed object. Command methods send a
 * fixed code plus integer arguments through Module1 helpers and pass the returned code to
 * throw_exception, which turns nonzero codes into the exception types. The convert_to_managed
 * overloads copy native structures field by field from fixed byte offsets into the managed
 * classes, and walk each embedded vector through its begin and end pointers; convert_to_native
 * writes the same offsets back. The svr_con pointer is the only state, shared by every public
 * method, and release_connection nulls it so that a later release call returns at once. The std
 * structs wrap assign and release helpers for native strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace RaidManagement
{
    /// <summary>
    /// Holds at most one native connection, which Dispose and destroy release. Every public method
    /// dereferences svr_con, so each one needs a connection that hasn't been released yet.
    /// </summary>
    public class bridge : IDisposable
    {
        /// <summary>
        /// Native connection block, read at fixed offsets. The int at 0 is the counter that
        /// get_sys_count returns and transaction_reset zeroes, and the int at 36 holds the scaled
        /// timeout. The int at 56 is handed to closesocket, and the block at 8 is passed to bjx on
        /// release. Null means there is no connection or it was already released.
        /// </summary>
        private unsafe server_connector* svr_con;

        /// <summary>
        /// Copies the 16 bytes of the native address verbatim; to.data must already hold at least
        /// 16 bytes, which the ipv6_addr constructor provides.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.ipv6_addr* from, ipv6_addr to)
        {
            for (int i = 0; i < 16; i += 1)
            {
                to.data[i] = ((byte*)from)[i];
            }
        }

        /// <summary>
        /// Reads seven ints at 4-byte steps from offset 0 to 24, then the span vector that starts
        /// at offset 28. Each native span record is 24 bytes: start and num are longs at 0 and 8,
        /// and the array number and id are ints at 16 and 20.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.ld_config* from, ld_config to)
        {
            to.ld_no = *(int*)from;
            to.ld_id = *(int*)((byte*)from + 4);
            to.raid_level = *(int*)((byte*)from + 8);
            to.cache_mode = *(int*)((byte*)from + 12);
            to.current_cache_mode = *(int*)((byte*)from + 16);
            to.stripe_size = *(int*)((byte*)from + 20);
            to.init_mode = *(int*)((byte*)from + 24);
            // The vector's begin pointer sits at +4 and its end pointer at +8, both read as 32-bit
            // ints, so this layout matches 32-bit native pointers.
            std.SpanVector* spans = (std.SpanVector*)((byte*)from + 28);
            // Element count is (end - begin) / 24; for example, begin 4096 and end 4168 give 72
            // bytes, so three spans. A zero begin pointer means an empty vector and ends the loop
            // before any element is read.
            for (int i = 0; *(int*)((byte*)spans + 4) != 0 && i < (*(int*)((byte*)spans + 8) - *(int*)((byte*)spans + 4)) / 24; i += 1)
            {
                var span = new span_info();
                // Span i is at begin + i * 24. Its fields are copied inline here with the same
                // offsets the span_info overload uses.
                edamglobal.span_info* native_span = (edamglobal.span_info*)(*(int*)((byte*)spans + 4) + i * 24);
                span.array_no = *(int*)((byte*)native_span + 16);
                span.array_id = *(int*)((byte*)native_span + 20);
                span.blocks.start = *(long*)native_span;
                span.blocks.num = *(long*)((byte*)native_span + 8);
                to.span_list.Add(span);
            }
        }

        /// <summary>
        /// Field layout: two ints, then three 64-byte text blocks at 8, 72 and 136, then a run of
        /// ints every 4 bytes from 200 to 456. The native record is therefore at least 460 bytes
        /// long.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.ctrl_info* from, ctrl_info to)
        {
            to.ctrl_no = *(int*)from;
            to.ctrl_id = *(int*)((byte*)from + 4);
            // One loop fills all three 64-byte arrays, so each managed array must hold 64 entries,
            // as the ctrl_info constructor gives.
            for (int i = 0; i < 64; i += 1)
            {
                to.vendor[i] = ((byte*)from + 8)[i];
                to.model[i] = ((byte*)from + 72)[i];
                to.fw_rev[i] = ((byte*)from + 136)[i];
            }
            // The int run starts at 200 because the third text block ends there: 136 + 64 = 200.
            to.rbld_priority = *(int*)((byte*)from + 200);
            to.rbld_priority = *(int*)((byte*)from + 200);
            to.ccheck_priority = *(int*)((byte*)from + 204);
            to.init_priority = *(int*)((byte*)from + 208);
            to.ptrl_read_priority = *(int*)((byte*)from + 212);
            to.alarm_status = *(int*)((byte*)from + 216);
            to.battery_status = *(int*)((byte*)from + 220);
            to.ptrl_read_status = *(int*)((byte*)from + 224);
            to.cache_size = *(int*)((byte*)from + 228);
            to.support_raid_0 = *(int*)((byte*)from + 232);
            to.support_raid_1 = *(int*)((byte*)from + 236);
            to.support_raid_5 = *(int*)((byte*)from + 240);
            to.support_raid_6 = *(int*)((byte*)from + 244);
            to.support_raid_10 = *(int*)((byte*)from + 248);
            to.support_raid_50 = *(int*)((byte*)from + 252);
            to.support_mixed_raid_level = *(int*)((byte*)from + 256);
            to.support_span = *(int*)((byte*)from + 260);
            to.support_rbld = *(int*)((byte*)from + 264);
            to.support_stop_rbld = *(int*)((byte*)from + 268);
            to.support_rbld_priority = *(int*)((byte*)from + 272);
            to.support_ccheck = *(int*)((byte*)from + 276);
            to.support_stop_ccheck = *(int*)((byte*)from + 280);
            to.support_ccheck_priority = *(int*)((byte*)from + 284);
            to.support_init = *(int*)((byte*)from + 288);
            to.support_stop_init = *(int*)((byte*)from + 292);
            to.support_init_priority = *(int*)((byte*)from + 296);
            to.support_ptrl_read = *(int*)((byte*)from + 300);
            to.support_stop_ptrl_read = *(int*)((byte*)from + 304);
            to.support_ptrl_read_priority = *(int*)((byte*)from + 308);
            to.support_alarm_control = *(int*)((byte*)from + 312);
            to.support_battery = *(int*)((byte*)from + 316);
            to.support_global_hotspare = *(int*)((byte*)from + 320);
            to.support_dedicated_hotspare = *(int*)((byte*)from + 324);
            to.support_make_online = *(int*)((byte*)from + 328);
            to.support_make_offline = *(int*)((byte*)from + 332);
            to.support_cache_mode = *(int*)((byte*)from + 336);
            to.support_cache_mode_write_back = *(int*)((byte*)from + 340);
            to.support_cache_mode_auto = *(int*)((byte*)from + 344);
            to.support_cache_size = *(int*)((byte*)from + 348);
            to.support_locate = *(int*)((byte*)from + 352);
            to.support_stop_locate = *(int*)((byte*)from + 356);
            to.min_stripe_size = *(int*)((byte*)from + 360);
            to.max_stripe_size = *(int*)((byte*)from + 364);
            to.default_stripe_size = *(int*)((byte*)from + 368);
            to.default_cache_mode = *(int*)((byte*)from + 372);
            to.max_pds_per_array = *(int*)((byte*)from + 376);
            to.max_spans = *(int*)((byte*)from + 380);
            to.max_arrays = *(int*)((byte*)from + 384);
            to.max_lds = *(int*)((byte*)from + 388);
            to.max_pds = *(int*)((byte*)from + 392);
            to.max_dedicated_hotspares = *(int*)((byte*)from + 396);
            to.max_global_hotspares = *(int*)((byte*)from + 400);
            to.max_lds_per_array = *(int*)((byte*)from + 404);
            to.max_arrays_dedicated = *(int*)((byte*)from + 408);
            to.min_pds_for_raid_0 = *(int*)((byte*)from + 412);
            to.max_pds_for_raid_0 = *(int*)((byte*)from + 416);
            to.min_pds_for_raid_1 = *(int*)((byte*)from + 420);
            to.max_pds_for_raid_1 = *(int*)((byte*)from + 424);
            to.min_pds_for_raid_5 = *(int*)((byte*)from + 428);
            to.max_pds_for_raid_5 = *(int*)((byte*)from + 432);
            to.min_pds_for_raid_6 = *(int*)((byte*)from + 436);
            to.max_pds_for_raid_6 = *(int*)((byte*)from + 440);
            to.min_pds_for_raid_10 = *(int*)((byte*)from + 444);
            to.max_pds_for_raid_10 = *(int*)((byte*)from + 448);
            to.min_pds_for_raid_50 = *(int*)((byte*)from + 452);
            to.max_pds_for_raid_50 = *(int*)((byte*)from + 456);
        }

        /// <summary>
        /// Reads ints at 0 to 20, the 8-byte block count at 24, then ints up to offset 56. Inside a
        /// config vector these records lie 64 bytes apart.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.ld_info* from, ld_info to)
        {
            to.ctrl_no = *(int*)from;
            to.ld_no = *(int*)((byte*)from + 4);
            to.ctrl_id = *(int*)((byte*)from + 8);
            to.ld_id = *(int*)((byte*)from + 12);
            to.state = *(int*)((byte*)from + 16);
            to.raid_level = *(int*)((byte*)from + 20);
            to.blocks = *(long*)((byte*)from + 24);
            to.cache_mode = *(int*)((byte*)from + 36);
            to.current_cache_mode = *(int*)((byte*)from + 40);
            // stripe_size lives at offset 32, between blocks (24 to 31) and cache_mode (36), even
            // though it is assigned after the cache fields; only the offsets matter, not the
            // assignment order.
            to.stripe_size = *(int*)((byte*)from + 32);
            to.init_state = *(int*)((byte*)from + 44);
            to.init_progress = *(int*)((byte*)from + 48);
            to.ccheck_state = *(int*)((byte*)from + 52);
            to.ccheck_progress = *(int*)((byte*)from + 56);
        }

        /// <summary>
        /// Layout: three ints, a 16-byte id at 12, three ints at 28 to 36, then a 28-byte model at
        /// 40, an 8-byte revision at 68 and a 32-byte serial at 76 that ends at 108.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.pd_info* from, pd_info to)
        {
            to.ctrl_no = *(int*)from;
            to.pd_no = *(int*)((byte*)from + 4);
            to.ctrl_id = *(int*)((byte*)from + 8);
            for (int i = 0; i < 16; i += 1)
            {
                to.pd_id[i] = ((byte*)from + 12)[i];
            }
            to.device_type = *(int*)((byte*)from + 28);
            to.is_ssd = *(int*)((byte*)from + 32);
            to.interface_type = *(int*)((byte*)from + 36);
            for (int i = 0; i < 28; i += 1)
            {
                to.model[i] = ((byte*)from + 40)[i];
            }
            for (int i = 0; i < 8; i += 1)
            {
                to.revision[i] = ((byte*)from + 68)[i];
            }
            for (int i = 0; i < 32; i += 1)
            {
                to.serial_no[i] = ((byte*)from + 76)[i];
            }
            // blocks is read at 112, leaving a 4-byte gap after the serial that ends at 108; 112
            // is a multiple of 8. The ints that follow run from 120 to 140, inside the 144-byte
            // record.
            to.blocks = *(long*)((byte*)from + 112);
            to.state = *(int*)((byte*)from + 120);
            to.smart_state = *(int*)((byte*)from + 124);
            to.rbld_state = *(int*)((byte*)from + 128);
            to.rbld_progress = *(int*)((byte*)from + 132);
            to.enclosure_number = *(int*)((byte*)from + 136);
            to.slot_number = *(int*)((byte*)from + 140);
        }

        /// <summary>
        /// After ctrl_no and ctrl_id, the native config holds five 16-byte vectors at offsets 8,
        /// 24, 40, 56 and 72. Each one is walked the same way: begin at +4, end at +8, count = (end
        /// - begin) / element size, and a zero begin means empty. Items are appended to the managed
        /// lists in native order; entries already in those lists stay and are not cleared.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.config* from, config to)
        {
            to.ctrl_no = *(int*)from;
            to.ctrl_id = *(int*)((byte*)from + 4);

            // Array records lie 48 bytes apart; each one goes to the array_config overload of
            // convert_to_managed.
            std.ArrayConfigVector* arrays = (std.ArrayConfigVector*)((byte*)from + 8);
            for (int i = 0; *(int*)((byte*)arrays + 4) != 0 && i < (*(int*)((byte*)arrays + 8) - *(int*)((byte*)arrays + 4)) / 48; i += 1)
            {
                var array_config_item = new array_config();
                convert_to_managed((edamglobal.array_config*)(*(int*)((byte*)arrays + 4) + i * 48), array_config_item);
                to.array_config_list.Add(array_config_item);
            }

            // ld_config records lie 44 bytes apart: 28 bytes of ints plus the 16-byte span vector,
            // 28 + 16 = 44.
            std.ConfigVector* ld_configs = (std.ConfigVector*)((byte*)from + 24);
            for (int i = 0; *(int*)((byte*)ld_configs + 4) != 0 && i < (*(int*)((byte*)ld_configs + 8) - *(int*)((byte*)ld_configs + 4)) / 44; i += 1)
            {
                var ld_config_item = new ld_config();
                convert_to_managed((edamglobal.ld_config*)(*(int*)((byte*)ld_configs + 4) + i * 44), ld_config_item);
                to.ld_config_list.Add(ld_config_item);
            }

            // Spare records lie 40 bytes apart and go to the spare_info overload.
            std.SpareInfoVector* spares = (std.SpareInfoVector*)((byte*)from + 40);
            for (int i = 0; *(int*)((byte*)spares + 4) != 0 && i < (*(int*)((byte*)spares + 8) - *(int*)((byte*)spares + 4)) / 40; i += 1)
            {
                var spare_item = new spare_info();
                convert_to_managed((edamglobal.spare_info*)(*(int*)((byte*)spares + 4) + i * 40), spare_item);
                to.spare_list.Add(spare_item);
            }

            // pd_info records lie 144 bytes apart, which covers every offset the pd_info overload
            // reads (the last one ends at 144).
            std.PdInfoVector* pds = (std.PdInfoVector*)((byte*)from + 56);
            for (int i = 0; *(int*)((byte*)pds + 4) != 0 && i < (*(int*)((byte*)pds + 8) - *(int*)((byte*)pds + 4)) / 144; i += 1)
            {
                var pd_info_item = new pd_info();
                convert_to_managed((edamglobal.pd_info*)(*(int*)((byte*)pds + 4) + i * 144), pd_info_item);
                to.pd_info_list.Add(pd_info_item);
            }

            // ld_info records lie 64 bytes apart; for example, begin 8192 and end 8384 give 192 /
            // 64 = 3 logical drives.
            std.LdInfoVector* lds = (std.LdInfoVector*)((byte*)from + 72);
            for (int i = 0; *(int*)((byte*)lds + 4) != 0 && i < (*(int*)((byte*)lds + 8) - *(int*)((byte*)lds + 4)) / 64; i += 1)
            {
                var ld_info_item = new ld_info();
                convert_to_managed((edamglobal.ld_info*)(*(int*)((byte*)lds + 4) + i * 64), ld_info_item);
                to.ld_info_list.Add(ld_info_item);
            }
        }

        /// <summary>
        /// Uses the same span layout as the inline loop in the ld_config overload. to.blocks must
        /// be non-null, which the span_info constructor ensures.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.span_info* from, span_info to)
        {
            to.array_no = *(int*)((byte*)from + 16);
            to.array_id = *(int*)((byte*)from + 20);
            to.blocks.start = *(long*)from;
            to.blocks.num = *(long*)((byte*)from + 8);
        }

        /// <summary>
        /// A 16-byte record holding two longs, start at 0 and num at 8.
        /// </summary>
        private unsafe void convert_to_managed(edamglobal.blocks_info* from, blocks_info to)
        {
            to.start = *(long*)from;
            to.num = *(long*)((byte*)from + 8);
        }

        /// <summary>
        /// Mirrors the ctrl_info reader by writing every offset it reads. to must point at a
        /// writable native record of at least 460 bytes, and each of from's three arrays must hold
        /// at least 64 bytes.
        /// </summary>
        private unsafe void convert_to_native(ctrl_info from, edamglobal.ctrl_info* to)
        {
            *(int*)to = from.ctrl_no;
            *(int*)((byte*)to + 4) = from.ctrl_id;
            for (int i = 0; i < 64; i += 1)
            {
                ((byte*)to + 8)[i] = from.vendor[i];
                ((byte*)to + 72)[i] = from.model[i];
                ((byte*)to + 136)[i] = from.fw_rev[i];
            }
            *(int*)((byte*)to + 200) = from.rbld_priority;
            *(int*)((byte*)to + 204) = from.ccheck_priority;
            *(int*)((byte*)to + 208) = from.init_priority;
            *(int*)((byte*)to + 212) = from.ptrl_read_priority;
            *(int*)((byte*)to + 216) = from.alarm_status;
            *(int*)((byte*)to + 220) = from.battery_status;
            *(int*)((byte*)to + 224) = from.ptrl_read_status;
            *(int*)((byte*)to + 228) = from.cache_size;
            *(int*)((byte*)to + 232) = from.support_raid_0;
            *(int*)((byte*)to + 236) = from.support_raid_1;
            *(int*)((byte*)to + 240) = from.support_raid_5;
            *(int*)((byte*)to + 244) = from.support_raid_6;
            *(int*)((byte*)to + 248) = from.support_raid_10;
            *(int*)((byte*)to + 252) = from.support_raid_50;
            *(int*)((byte*)to + 256) = from.support_mixed_raid_level;
            *(int*)((byte*)to + 260) = from.support_span;
            *(int*)((byte*)to + 264) = from.support_rbld;
            *(int*)((byte*)to + 268) = from.support_stop_rbld;
            *(int*)((byte*)to + 272) = from.support_rbld_priority;
            *(int*)((byte*)to + 276) = from.support_ccheck;
            *(int*)((byte*)to + 280) = from.support_stop_ccheck;
            *(int*)((byte*)to + 284) = from.support_ccheck_priority;
            *(int*)((byte*)to + 288) = from.support_init;
            *(int*)((byte*)to + 292) = from.support_stop_init;
            *(int*)((byte*)to + 296) = from.support_init_priority;
            *(int*)((byte*)to + 300) = from.support_ptrl_read;
            *(int*)((byte*)to + 304) = from.support_stop_ptrl_read;
            *(int*)((byte*)to + 308) = from.support_ptrl_read_priority;
            *(int*)((byte*)to + 312) = from.support_alarm_control;
            *(int*)((byte*)to + 316) = from.support_battery;
            *(int*)((byte*)to + 320) = from.support_global_hotspare;
            *(int*)((byte*)to + 324) = from.support_dedicated_hotspare;
            *(int*)((byte*)to + 328) = from.support_make_online;
            *(int*)((byte*)to + 332) = from.support_make_offline;
            *(int*)((byte*)to + 336) = from.support_cache_mode;
            *(int*)((byte*)to + 340) = from.support_cache_mode_write_back;
            *(int*)((byte*)to + 344) = from.support_cache_mode_auto;
            *(int*)((byte*)to + 348) = from.support_cache_size;
            *(int*)((byte*)to + 352) = from.support_locate;
            *(int*)((byte*)to + 356) = from.support_stop_locate;
            *(int*)((byte*)to + 360) = from.min_stripe_size;
            *(int*)((byte*)to + 364) = from.max_stripe_size;
            *(int*)((byte*)to + 368) = from.default_stripe_size;
            *(int*)((byte*)to + 372) = from.default_cache_mode;
            *(int*)((byte*)to + 376) = from.max_pds_per_array;
            *(int*)((byte*)to + 380) = from.max_spans;
            *(int*)((byte*)to + 384) = from.max_arrays;
            *(int*)((byte*)to + 388) = from.max_lds;
            *(int*)((byte*)to + 392) = from.max_pds;
            *(int*)((byte*)to + 396) = from.max_dedicated_hotspares;
            *(int*)((byte*)to + 400) = from.max_global_hotspares;
            *(int*)((byte*)to + 404) = from.max_lds_per_array;
            *(int*)((byte*)to + 408) = from.max_arrays_dedicated;
            *(int*)((byte*)to + 412) = from.min_pds_for_raid_0;
            *(int*)((byte*)to + 416) = from.max_pds_for_raid_0;
            *(int*)((byte*)to + 420) = from.min_pds_for_raid_1;
            *(int*)((byte*)to + 424) = from.max_pds_for_raid_1;
            *(int*)((byte*)to + 428) = from.min_pds_for_raid_5;
            *(int*)((byte*)to + 432) = from.max_pds_for_raid_5;
            *(int*)((byte*)to + 436) = from.min_pds_for_raid_6;
            *(int*)((byte*)to + 440) = from.max_pds_for_raid_6;
            *(int*)((byte*)to + 444) = from.min_pds_for_raid_10;
            *(int*)((byte*)to + 448) = from.max_pds_for_raid_10;
            *(int*)((byte*)to + 452) = from.min_pds_for_raid_50;
            *(int*)((byte*)to + 456) = from.max_pds_for_raid_50;
        }

        /// <summary>
        /// Writes the same offsets the ld_info reader uses, including stripe_size at 32. Bytes 60
        /// to 63 of the 64-byte record are left untouched.
        /// </summary>
        private unsafe void convert_to_native(ld_info from, edamglobal.ld_info* to)
        {
            *(int*)to = from.ctrl_no;
            *(int*)((byte*)to + 4) = from.ld_no;
            *(int*)((byte*)to + 8) = from.ctrl_id;
            *(int*)((byte*)to + 12) = from.ld_id;
            *(int*)((byte*)to + 16) = from.state;
            *(int*)((byte*)to + 20) = from.raid_level;
            *(long*)((byte*)to + 24) = from.blocks;
            *(int*)((byte*)to + 36) = from.cache_mode;
            *(int*)((byte*)to + 40) = from.current_cache_mode;
            *(int*)((byte*)to + 32) = from.stripe_size;
            *(int*)((byte*)to + 44) = from.init_state;
            *(int*)((byte*)to + 48) = from.init_progress;
            *(int*)((byte*)to + 52) = from.ccheck_state;
            *(int*)((byte*)to + 56) = from.ccheck_progress;
        }

        /// <summary>
        /// Mirrors the pd_info reader. The managed arrays must be at least 16, 28, 8 and 32 bytes
        /// long, and bytes 108 to 111 are not written.
        /// </summary>
        private unsafe void convert_to_native(pd_info from, edamglobal.pd_info* to)
        {
            *(int*)to = from.ctrl_no;
            *(int*)((byte*)to + 4) = from.pd_no;
            *(int*)((byte*)to + 8) = from.ctrl_id;
            for (int i = 0; i < 16; i += 1)
            {
                ((byte*)to + 12)[i] = from.pd_id[i];
            }
            *(int*)((byte*)to + 28) = from.device_type;
            *(int*)((byte*)to + 32) = from.is_ssd;
            *(int*)((byte*)to + 36) = from.interface_type;
            for (int i = 0; i < 28; i += 1)
            {
                ((byte*)to + 40)[i] = from.model[i];
            }
            for (int i = 0; i < 8; i += 1)
            {
                ((byte*)to + 68)[i] = from.revision[i];
            }
            for (int i = 0; i < 32; i += 1)
            {
                ((byte*)to + 76)[i] = from.serial_no[i];
            }
            *(long*)((byte*)to + 112) = from.blocks;
            *(int*)((byte*)to + 120) = from.state;
            *(int*)((byte*)to + 124) = from.smart_state;
            *(int*)((byte*)to + 128) = from.rbld_state;
            *(int*)((byte*)to + 132) = from.rbld_progress;
            *(int*)((byte*)to + 136) = from.enclosure_number;
            *(int*)((byte*)to + 140) = from.slot_number;
        }

        /// <summary>
        /// Writes a 24-byte span record: longs at 0 and 8, ints at 16 and 20. from.blocks must be
        /// non-null.
        /// </summary>
        private unsafe void convert_to_native(span_info from, edamglobal.span_info* to)
        {
            *(int*)((byte*)to + 16) = from.array_no;
            *(int*)((byte*)to + 20) = from.array_id;
            *(long*)to = from.blocks.start;
            *(long*)((byte*)to + 8) = from.blocks.num;
        }

        /// <summary>
        /// Writes the two longs of a 16-byte block record.
        /// </summary>
        private unsafe void convert_to_native(blocks_info from, edamglobal.blocks_info* to)
        {
            *(long*)to = from.start;
            *(long*)((byte*)to + 8) = from.num;
        }

        /// <summary>
        /// Turns a native return code into control flow. Code 0 returns normally, and -6, -17 and
        /// -2000 each map to their own exception type. Codes -1002 to -1000 become an exception
        /// that carries the code. Anything else, positive values included, throws a plain exception
        /// whose retcode is 0.
        /// </summary>
        private void throw_exception(int retcode)
        {
            if (retcode == 0)
                return;

            if (retcode == -6)
                throw new update_exception();

            if (retcode == -17)
                throw new socket_timeout_exception();

            if (retcode == -2000)
                throw new os_fatal_exception();

            // The bound is exclusive at -1003 and inclusive at -1000, so only -1002, -1001 and
            // -1000 keep their code; -1003 falls through to the plain exception.
            if (retcode > -1003 && retcode <= -1000)
                throw new exception(retcode);

            throw new exception();
        }

        /// <summary>
        /// Has the same effect as Dispose: releases the connection if one is held.
        /// </summary>
        private void destroy()
        {
            release_connection();
        }

        /// <summary>
        /// Teardown order is close the socket, WSACleanup, bjx on the block at offset 8, then free
        /// the connection block. The socket handle and the block at 8 live inside that block, so it
        /// has to be freed last. Nulling svr_con afterwards makes a second call return at the null
        /// check.
        /// </summary>
        private unsafe void release_connection()
        {
            if (svr_con == null)
                return;
            // The socket handle is stored as an int at offset 56 and widened to uint for
            // closesocket.
            Module1.closesocket((uint)(*(int*)((byte*)svr_con + 56)));
            // WSACleanup runs only after closesocket, as Winsock expects sockets to be closed
            // before cleanup.
            Module1.WSACleanup();
            Module1.bjx((std.ExceptionMessage*)((byte*)svr_con + 4 + 4));
            Module1.delete(svr_con);
            svr_con = null;
        }

        /// <summary>
        /// Zeroes the counter at offset 0, the same int that get_sys_count reads.
        /// </summary>
        public unsafe void transaction_reset()
        {
            *(int*)svr_con = 0;
        }

        /// <summary>
        /// The stored value is the timeout times 100, and reading divides back with integer
        /// arithmetic. For example, a stored 500 gives 500 * 10 / 1000 = 5, and a stored 550 also
        /// gives 5 because the remainder is dropped.
        /// </summary>
        public unsafe int get_timeout()
        {
            return *(int*)((byte*)svr_con + 36) * 10 / 1000;
        }

        /// <summary>
        /// Stores timeout * 1000 / 10, so set_timeout(7) stores 700 and get_timeout then returns 7.
        /// Under unchecked arithmetic, timeouts above 2147483 wrap in the intermediate product
        /// timeout * 1000.
        /// </summary>
        public unsafe void set_timeout(int timeout)
        {
            *(int*)((byte*)svr_con + 36) = timeout * 1000 / 10;
        }

        /// <summary>
        /// Reads the int at offset 0 of the connection block, which transaction_reset sets to 0.
        /// </summary>
        public unsafe int get_sys_count()
        {
            return *(int*)svr_con;
        }

        /// <summary>
        /// All command methods but make_dedicated_hotspare follow this shape. One
        /// Module1.process_*_param_no_return call gets svr_con, a fixed command code and the
        /// integer arguments in order, and its return code goes straight to throw_exception. A
        /// nonzero code therefore surfaces as an exception, and zero returns silently.
        /// </summary>
        public unsafe void set_ptrl_read_status(int ctrl, int status)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268566535, ctrl, status));
        }

        /// <summary>
        /// Sends only the command code, so it uses the no-parameter helper.
        /// </summary>
        public unsafe void rescan()
        {
            throw_exception(Module1.process_no_param_no_return(svr_con, 268500994));
        }

        public unsafe void set_alarm_status(int ctrl, int status)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268566530, ctrl, status));
        }

        public unsafe void silence_alarm(int ctrl)
        {
            throw_exception(Module1.process_one_param_no_return(svr_con, 268566531, ctrl));
        }

        public unsafe void set_rbld_priority(int ctrl, int priority)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268566532, ctrl, priority));
        }

        public unsafe void set_ccheck_priority(int ctrl, int priority)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268566533, ctrl, priority));
        }

        public unsafe void set_init_priority(int ctrl, int priority)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268566534, ctrl, priority));
        }

        public unsafe void set_ptrl_read_priority(int ctrl, int priority)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268566536, ctrl, priority));
        }

        public unsafe void start_rbld(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 277086210, ctrl, pd_no));
        }

        public unsafe void cancel_rbld(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 277086211, ctrl, pd_no));
        }

        public unsafe void make_global_hotspare(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 277086212, ctrl, pd_no));
        }

        /// <summary>
        /// Passes the array numbers as a native int buffer. The list is copied element by element
        /// into memory from bkf, and MakeDedicatedHotspare gets the count and the buffer. bke gets
        /// the buffer before the return code is checked, so that step runs on both success and
        /// failure. A null list throws at Count, before any native call.
        /// </summary>
        public unsafe void make_dedicated_hotspare(int ctrl, int pd_no, System.Collections.Generic.List<int> ar_no_list)
        {
            int count = ar_no_list.Count;
            // count << 2 is the byte size of count ints; for example, 3 entries give 12 bytes.
            // Counts above 1073741823 would overflow 32 bits, so they get uint.MaxValue through
            // the -1 cast instead.
            uint byte_count = (uint)((uint)count <= 1073741823U ? count << 2 : -1);
            int* array_no = (int*)Module1.bkf(byte_count);
            for (int i = 0; i < count; i += 1)
            {
                array_no[i] = ar_no_list[i];
            }
            int retcode = Module1.MakeDedicatedHotspare(svr_con, ctrl, pd_no, count, array_no);
            Module1.bke(array_no);
            throw_exception(retcode);
        }

        public unsafe void remove_spare(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 277086214, ctrl, pd_no));
        }

        public unsafe void make_online(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 277086215, ctrl, pd_no));
        }

        public unsafe void make_offline(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 277086216, ctrl, pd_no));
        }

        public unsafe void start_located_pd(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268697609, ctrl, pd_no));
        }

        public unsafe void stop_located_pd(int ctrl, int pd_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268697610, ctrl, pd_no));
        }

        /// <summary>
        /// Three-parameter form: the third value is passed through unchanged after the controller
        /// and drive numbers.
        /// </summary>
        public unsafe void start_init(int ctrl, int ld_no, int mode)
        {
            throw_exception(Module1.process_three_param_no_return(svr_con, 268959746, ctrl, ld_no, mode));
        }

        public unsafe void cancel_init(int ctrl, int ld_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268959747, ctrl, ld_no));
        }

        /// <summary>
        /// force_flag travels as a plain int in the third slot, with no check on its value here.
        /// </summary>
        public unsafe void start_ccheck(int ctrl, int ld_no, int force_flag)
        {
            throw_exception(Module1.process_three_param_no_return(svr_con, 268959748, ctrl, ld_no, force_flag));
        }

        public unsafe void cancel_ccheck(int ctrl, int ld_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 268959749, ctrl, ld_no));
        }

        public unsafe void delete_ld(int ctrl, int ld_no)
        {
            throw_exception(Module1.process_two_param_no_return(svr_con, 277348358, ctrl, ld_no));
        }

        public unsafe void set_cache_mode(int ctrl, int ld_no, int mode)
        {
            throw_exception(Module1.process_three_param_no_return(svr_con, 268959751, ctrl, ld_no, mode));
        }

        /// <summary>
        /// Takes only the controller number, so it uses the one-parameter helper.
        /// </summary>
        public unsafe void clear_config(int ctrl)
        {
            throw_exception(Module1.process_one_param_no_return(svr_con, 281018369, ctrl));
        }

        /// <summary>
        /// The disposing flag is ignored; both paths release the native connection.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            release_connection();
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because the native connection has just been released.
            GC.SuppressFinalize(this);
        }
    }
}

namespace std
{
    /// <summary>
    /// A 16-byte native string record. Release treats the int at offset 4 as a pointer it may
    /// delete and clears the ints at 4, 8 and 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeString
    {
        public static unsafe void Assign(NativeString* target, NativeString* source)
        {
            // Delegates the whole assignment to avl; no field is read or written here.
            Module1.avl(target, source);
        }

        /// <summary>
        /// Deletes the pointer at offset 4 when it is non-null, then zeroes offsets 4, 8 and 12. A
        /// second Release then finds a null pointer and deletes nothing. Bytes 0 to 3 are left as
        /// they are.
        /// </summary>
        public static unsafe void Release(NativeString* target)
        {
            void* ptr = (void*)(*(int*)((byte*)target + 4));
            if (ptr != null)
            {
                Module1.delete(ptr);
            }
            *(int*)((byte*)target + 4) = 0;
            *(int*)((byte*)target + 8) = 0;
            *(int*)((byte*)target + 12) = 0;
        }
    }

    internal struct NativeStringView
    {
        /// <summary>
        /// Delegates to bjz; no field is touched here.
        /// </summary>
        public static unsafe void Assign(NativeStringView* target, NativeStringView* source)
        {
            Module1.bjz(target, source);
        }
    }
}
