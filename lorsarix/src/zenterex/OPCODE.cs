/*
 * Holds the integer codes for requests, event masks and results. The OPCODE values are all
 * distinct, so each value names exactly one request. The EVTMASK values each set a single,
 * different bit, so several can be combined with OR and tested one at a time with AND. The ERR
 * codes are grouped as success, parameter, operation, state, system and other errors, and the
 * system and other codes sit far above the rest.
 */
namespace zenterex
{
    public class OPCODE
    {
        /// <summary>
        /// These are const fields, so their values are compiled into any code that uses them;
        /// changing one means rebuilding that code as well.
        /// </summary>
        public const int OPCODE_GET_CTRL_LIST                = 0x10010001;
        public const int OPCODE_RESCAN                       = 0x10010002;
        public const int OPCODE_GET_SERVER_INFO              = 0x10010003;
        public const int OPCODE_GET_CTRL_INFO                = 0x10020001;
        public const int OPCODE_SET_ALARM_STATUS             = 0x10020002;
        public const int OPCODE_SILENCE_ALARM                = 0x10020003;
        public const int OPCODE_SET_RBLD_PRIORITY            = 0x10020004;
        public const int OPCODE_SET_CCHECK_PRIORITY          = 0x10020005;
        public const int OPCODE_SET_INIT_PRIORITY            = 0x10020006;
		public const int	OPCODE_SET_PTRL_READ_STATUS      = 0x10020007;
		public const int	OPCODE_SET_PTRL_READ_PRIORITY    = 0x10020008;
        public const int OPCODE_SET_POWER_SAVING_DEVICES     = 0x10020009;
        public const int OPCODE_SET_DEVICE_STANDBY_TIME      = 0x1002000A;
        public const int OPCODE_GET_PD_INFO                  = 0x10040001;
        public const int OPCODE_START_RBLD                   = 0x10840002;
        public const int OPCODE_CANCEL_RBLD                  = 0x10840003;
        public const int OPCODE_MAKE_GLOBAL_HOTSPARE         = 0x10840004;
        public const int OPCODE_MAKE_DEDICATED_HOTSPARE      = 0x10840005;
        public const int OPCODE_REMOVE_SPARE                 = 0x10840006;
        public const int OPCODE_MAKE_ONLINE                  = 0x10840007;
        public const int OPCODE_MAKE_OFFLINE                 = 0x10840008;
        public const int OPCODE_START_LOCATE_PD              = 0x10040009;
        public const int OPCODE_STOP_LOCATE_PD               = 0x1004000A;
        public const int OPCODE_GET_LD_INFO                  = 0x10080001;
        public const int OPCODE_START_INIT                   = 0x10080002;
        public const int OPCODE_CANCEL_INIT                  = 0x10080003;
        public const int OPCODE_START_CCHECK                 = 0x10080004;
        public const int OPCODE_CANCEL_CCHECK                = 0x10080005;
        public const int OPCODE_DELETE_LD                    = 0x10880006;
        public const int OPCODE_SET_CACHE_MODE               = 0x10080007;
        public const int OPCODE_GET_BATTERY_INFO             = 0x10100001;
        public const int OPCODE_START_BATTERY_REFRESH        = 0x10100002;
        public const int OPCODE_CLEAR_CONFIG                 = 0x10C00001;
        public const int OPCODE_GET_CONFIG                   = 0x10400002;
        public const int OPCODE_ADD_CONFIG                   = 0x10C00003;
    }

    public class EVTMASK
    {
        /// <summary>
        /// Every mask sits at bit 16 or above, from 0x00010000 up to 0x08000000, and leaves the low
        /// 16 bits clear.
        /// </summary>
        public const int EVTMASK_SYSTEM      = 0x00010000;
        public const int EVTMASK_CTRL        = 0x00020000;
        public const int EVTMASK_PD          = 0x00040000;
        public const int EVTMASK_LD          = 0x00080000;
        public const int EVTMASK_BBU         = 0x00100000;
        public const int EVTMASK_ENC         = 0x00200000;
        public const int EVTMASK_CONFIG      = 0x00400000;
        public const int EVTMASK_SYS_COUNT   = 0x00800000;
        /// <summary>
        /// The UPDATE bits carry on the same one-bit-per-constant layout above the object bits,
        /// starting at 0x01000000.
        /// </summary>
        public const int EVTMASK_UPDATE_NONE = 0x01000000;
        public const int EVTMASK_UPDATE_ONESELF = 0x02000000;
        public const int EVTMASK_UPDATE_CTRL = 0x04000000;
        public const int EVTMASK_UPDATE_ALL  = 0x08000000;
    }
 
    /// <summary>
    /// The codes from ERR_SUCCESS to ERR_PARTITION_EXISTS run from 0x00 to 0x13 with no gaps or
    /// repeats; the system codes start at 0x00010001 and ERR_OTHER is 0x00020001.
    /// </summary>
    public class ERR
    {
        //Success
        public const int ERR_SUCCESS                = 0x00000000;
        /// <summary>
        /// It is grouped with success but is not zero, so a check that accepts only 0 would reject
        /// it.
        /// </summary>
        public const int ERR_UPDATED                = 0x00000001;

        //Parameter error
        public const int ERR_INVALID_OBJECT         = 0x00000002;
        public const int ERR_INVALID_PARAM          = 0x00000003;
        public const int ERR_INVALID_DATA           = 0x00000004;

        //Operation error
        public const int ERR_OP_IN_PROGRESS         = 0x00000005;
        public const int ERR_NOT_INIT               = 0x00000006;
        public const int ERR_INIT_FAILED            = 0x00000007;
        public const int ERR_INVALID_OP             = 0x00000008;
        public const int ERR_RES_CONFLICT           = 0x00000009;
        public const int ERR_PD_TOO_SMALL           = 0x0000000A;
        public const int ERR_MAX_LDS                = 0x0000000B;

        //State error
        public const int ERR_INVALID_STATE          = 0x0000000C;
        public const int ERR_INVALID_RAID_LEVEL     = 0x0000000D;
        public const int ERR_MAX_SPARES             = 0x0000000E;
        public const int ERR_OBJECT_NOT_PRESENT     = 0x0000000F;
        public const int ERR_MAX_ARRAYS_DEDICATED   = 0x00000010;
        public const int ERR_MAX_PDS_IN_ARRAY       = 0x00000011;
        public const int ERR_MAX_SPANS              = 0x00000012;
        public const int ERR_PARTITION_EXISTS       = 0x00000013;

        //SYSTEM error
        public const int ERR_SYSTEM                 = 0x00010001;
        public const int ERR_SYSTEM_OS_FATAL        = 0x00010002;

        //ERROR
        public const int ERR_OTHER                  = 0x00020001;

    }
}
