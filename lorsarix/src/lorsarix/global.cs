/*
 * Holds two plain records of integer fields, ld_item and pd_item, and lets each copy itself
 * through ICloneable. Clone returns object, so callers cast the copy back to its type. The two
 * types share no state.
 */
using System;
using System.Windows.Forms;

namespace lorsarix
{
    public class ld_item : ICloneable
    {
        public int ar_no;
        public int raid_level;
        public int ld_no;

        public int ld_id;
        public int state;
        public long start;
        public long num;

        public int power_save_mode;
        public int ld_type;

        public int sector_format;

        /// <summary>
        /// Every field is a value type, so the copy is fully independent and changing it leaves the
        /// source untouched.
        /// </summary>
        public object Clone()
        {
            ld_item rec = new ld_item
            {

                ar_no = this.ar_no,
                raid_level = this.raid_level,
                ld_no = this.ld_no,

                ld_id = this.ld_id,
                state = this.state,
                start = this.start,
                num = this.num,

                power_save_mode = this.power_save_mode,

                ld_type = this.ld_type,
                sector_format = this.sector_format
            };
            return rec;
        }
    };

    public class pd_item : ICloneable
    {
        public int pd_no;

        /// <summary>
        /// Holds a reference to a byte array; nothing here checks its length or allows for null.
        /// </summary>
        public byte[] pd_id;

        public int interface_type;
        public int state;
        public int smart_state;
        public long blocks;

        public int device_type;
        public int is_ssd;
        public int slot_number;
        public int enclosure_number;

        public int power_status;

        public int enclosure_port;
        public int enclosure_position;

        public int sector_format;
        public int endurance_remaining;
        public int support_ssd_endurance;

        /// <summary>
        /// This is a shallow copy. The scalar fields are duplicated, but pd_id points to the same
        /// array object. Writing bytes into the clone's pd_id therefore also changes the source.
        /// </summary>
        public object Clone()
        {
            pd_item rec = new pd_item
            {
                pd_no = this.pd_no,

                pd_id = this.pd_id,

                interface_type = this.interface_type,
                state = this.state,
                smart_state = this.smart_state,
                blocks = this.blocks,

                device_type = this.device_type,
                is_ssd = this.is_ssd,
                slot_number = this.slot_number,
                enclosure_number = this.enclosure_number,

                power_status = this.power_status,

                enclosure_port = this.enclosure_port,
                enclosure_position = this.enclosure_position,

                sector_format = this.sector_format,
                endurance_remaining = this.endurance_remaining,
                support_ssd_endurance = this.support_ssd_endurance
            };
            return rec;
        }
    };
}
