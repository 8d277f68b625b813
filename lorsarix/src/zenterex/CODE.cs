/*
 * Holds integer code sets that describe a storage controller and the devices attached to it:
 * feature flags, operation states and priorities, alarm and battery status, stripe sizes, drive
 * and logical-drive states, RAID levels, cache and power modes, enclosure ports, SCSI device
 * types, sector formats and endurance levels. The class has only public const fields and no logic,
 * so callers use it through names such as CODE.PD_STATE_ONLINE. Most sets reserve 0 for an UNKNOWN
 * value and number the rest from 1, so a zero-initialized int reads as unknown; the exceptions are
 * noted below. C# copies const values into every compiled caller, so changing a number means
 * rebuilding every assembly that references it.
 */
namespace zenterex
{
    #region Operation State, Priority of a Function Name
    /// <summary>
    /// The sets are told apart only by their name prefix. The compiler will not stop a value from
    /// one set being passed where another set is meant, because RAID_LEVEL_5, OP_STATE_PAUSED and
    /// POWER_STATUS_TRANSITIONING are all just the int 3.
    /// </summary>
    public class CODE
    {
        // edam_code_misc.h
        #region Misc code

        public const int NO_SLOT_NUMBER = -1;
        /// <summary>
        /// These two markers use -1 rather than 0, unlike the UNKNOWN codes below, so a default
        /// zero is not read as "no slot" or "not in an enclosure".
        /// </summary>
        public const int NOT_IN_ENCLOSURE = -1;
        #endregion

        // edam_code_const.h
        #region const code

        public const int FEATURE_FLAG_UNKNOWN = 0;
        /// <summary>
        /// OFF is 1, not 0, so a flag cannot be tested as a boolean by checking for nonzero;
        /// compare against FEATURE_FLAG_ON explicitly.
        /// </summary>
        public const int FEATURE_FLAG_OFF = 1;
        public const int FEATURE_FLAG_ON = 2;

        /// <summary>
        /// These numbers name states and imply no order; QUEUED being 4 does not mean it comes
        /// after RUNNING.
        /// </summary>
        public const int OP_STATE_UNKNOWN = 0;
        public const int OP_STATE_STOPPED = 1;
        public const int OP_STATE_RUNNING = 2;
        public const int OP_STATE_PAUSED = 3;
        public const int OP_STATE_QUEUED = 4;

        /// <summary>
        /// The numbers rise with priority, so LOW &lt; MIDDLE &lt; HIGH holds numerically. UNKNOWN
        /// (0) also compares below LOW, so exclude it before comparing two priorities.
        /// </summary>
        public const int OP_PRIORITY_UNKNOWN = 0;
        public const int OP_PRIORITY_LOW = 1;
        public const int OP_PRIORITY_MIDDLE = 2;
        public const int OP_PRIORITY_HIGH = 3;

        /// <summary>
        /// NOT_PRESENT (1) and DISABLED (2) are separate values, so "no alarm fitted" is distinct
        /// from "alarm switched off".
        /// </summary>
        public const int ALARM_STATUS_UNKNOWN = 0;
        public const int ALARM_STATUS_NOT_PRESENT = 1;
        public const int ALARM_STATUS_DISABLED = 2;
        public const int ALARM_STATUS_ENABLED = 3;

        public const int BATTERY_STATUS_UNKNOWN = 0;
        public const int BATTERY_STATUS_NOT_PRESENT = 1;
        public const int BATTERY_STATUS_NORMAL = 2;
        public const int BATTERY_STATUS_WARNING = 3;

        public const int BATTERY_TYPE_UNKNOWN = 0;
        public const int BATTERY_TYPE_BBU = 1;
        public const int BATTERY_TYPE_CACHE_VAULT = 2;

        public const int PTRL_READ_STATUS_UNKNOWN = 0;
        public const int PTRL_READ_STATUS_DISABLED = 1;
        public const int PTRL_READ_STATUS_ENABLED = 2;

        /// <summary>
        /// Each code is one more than the one before, while the size doubles. For every value
        /// shown, the size in KB equals 1 shifted left by (code - 1); for example, STRIPE_SIZE_64KB
        /// is 7, and 1 &lt;&lt; 6 is 64. The code itself is not a size.
        /// </summary>
        public const int STRIPE_SIZE_UNKNOWN = 0;
        public const int STRIPE_SIZE_1KB = 1;
        public const int STRIPE_SIZE_2KB = 2;
        public const int STRIPE_SIZE_4KB = 3;
        public const int STRIPE_SIZE_8KB = 4;
        public const int STRIPE_SIZE_16KB = 5;
        public const int STRIPE_SIZE_32KB = 6;
        public const int STRIPE_SIZE_64KB = 7;
        public const int STRIPE_SIZE_128KB = 8;
        public const int STRIPE_SIZE_256KB = 9;
        public const int STRIPE_SIZE_512KB = 10;
        public const int STRIPE_SIZE_1024KB = 11;

        public const int INTERFACE_TYPE_UNKNOWN = 0;
        public const int INTERFACE_TYPE_SAS = 1;
        public const int INTERFACE_TYPE_SATA = 2;

        /// <summary>
        /// Here the global hot spare is 3 and the dedicated hot spare is 4. SPARE_TYPE below puts
        /// them the other way round (DEDICATED 1, GLOBAL 2), so converting between the two sets
        /// needs an explicit mapping, not arithmetic.
        /// </summary>
        public const int PD_STATE_UNKNOWN = 0;
        public const int PD_STATE_ONLINE = 1;
        public const int PD_STATE_REBUILD = 2;
        public const int PD_STATE_GLOBAL_HOTSPARE = 3;
        public const int PD_STATE_DEDICATED_HOTSPARE = 4;
        public const int PD_STATE_READY = 5;
        public const int PD_STATE_FAILED = 6;

        public const int SMART_STATE_UNKNOWN = 0;
        public const int SMART_STATE_NOT_SUPPORTED = 1;
        public const int SMART_STATE_DISABLED = 2;
        public const int SMART_STATE_NORMAL = 3;
        public const int SMART_STATE_WARNING = 4;

        public const int LD_STATE_UNKNOWN = 0;
        public const int LD_STATE_ONLINE = 1;
        public const int LD_STATE_CRITICAL = 2;
        public const int LD_STATE_OFFLINE = 3;

        /// <summary>
        /// These are ordinals, not RAID level numbers. RAID_LEVEL_5 is 3 and RAID_LEVEL_00 is 7,
        /// after RAID_LEVEL_50. Sorting or comparing by these values does not follow the level
        /// numbering.
        /// </summary>
        public const int RAID_LEVEL_UNKNOWN = 0;
        public const int RAID_LEVEL_0 = 1;
        public const int RAID_LEVEL_1 = 2;
        public const int RAID_LEVEL_5 = 3;
        public const int RAID_LEVEL_6 = 4;
        public const int RAID_LEVEL_10 = 5;
        public const int RAID_LEVEL_50 = 6;
        public const int RAID_LEVEL_00 = 7;
        public const int RAID_LEVEL_1E = 8;
        public const int RAID_LEVEL_60 = 9;

        public const int CACHE_MODE_UNKNOWN = 0;
        public const int CACHE_MODE_WRITE_THROUGH = 1;
        public const int CACHE_MODE_WRITE_BACK = 2;
        public const int CACHE_MODE_AUTO = 3;

        public const int SPARE_TYPE_UNKNOWN = 0;
        public const int SPARE_TYPE_DEDICATED = 1;
        public const int SPARE_TYPE_GLOBAL = 2;

        public const int INIT_MODE_UNKNOWN = 0;
        public const int INIT_MODE_NONE = 1;
        public const int INIT_MODE_FULL = 2;
        public const int INIT_MODE_QUICK = 3;

        /// <summary>
        /// This set starts at 1 and has no 0 or UNKNOWN entry.
        /// </summary>
        public const int PREMIUM_FEATURE_SSD_FAST_ACCESS = 1;
        public const int PREMIUM_FEATURE_SSD_CACHE = 2;

        /// <summary>
        /// These are bit flags and can be combined. For example, UNCONFIGURED | HOTSPARE is 0x3;
        /// test for one flag with a bitwise &amp; rather than ==.
        /// </summary>
        public const int POWER_SAVING_DEVICES_UNCONFIGURED = 0x1;
        public const int POWER_SAVING_DEVICES_HOTSPARE = 0x2;
        public const int POWER_SAVING_DEVICES_CONFIGURED = 0x4;

        /// <summary>
        /// ON is 1, SAVING is 2 and TRANSITIONING is 3. EVTCODE lists the matching power events in
        /// a different order, so translate between them name by name.
        /// </summary>
        public const int POWER_STATUS_UNKNOWN = 0;
        public const int POWER_STATUS_ON = 1;
        public const int POWER_STATUS_SAVING = 2;
        public const int POWER_STATUS_TRANSITIONING = 3;

        public const int POWER_SAVE_MODE_UNKNOWN = 0;
        public const int POWER_SAVE_MODE_NONE = 1;
        public const int POWER_SAVE_MODE_AUTO = 2;
        public const int POWER_SAVE_MODE_MAX = 3;
        public const int POWER_SAVE_MODE_MAX_WITHOUT_CACHE = 4;
        public const int POWER_SAVE_MODE_CONTROLLER_SETTING = 5;

        /// <summary>
        /// ARRAY_TYPE and LD_TYPE use the same three values with parallel names, so for the values
        /// shown one converts to the other by direct copy.
        /// </summary>
        public const int ARRAY_TYPE_UNKNOWN = 0;
        public const int ARRAY_TYPE_NORMAL = 1;
        public const int ARRAY_TYPE_SSD_CACHE = 2;

        public const int LD_TYPE_UNKNOWN = 0;
        public const int LD_TYPE_NORMAL = 1;
        public const int LD_TYPE_SSD_CACHE = 2;

        public const int ENCLOSURE_PORT_UNKNOWN = 0;
        public const int ENCLOSURE_PORT_INTERNAL = 1;
        public const int ENCLOSURE_PORT_A = 2;
        public const int ENCLOSURE_PORT_B = 3;
        public const int ENCLOSURE_PORT_C = 4;
        public const int ENCLOSURE_PORT_D = 5;
        #endregion


        /// <summary>
        /// Unlike the other sets, 0 here is a real type (DISK) and UNKNOWN is 31, with 18–30 left
        /// unnamed. Values 0–16 and 31 line up with the peripheral device type numbers in a SCSI
        /// INQUIRY response.
        /// </summary>
        public const int SCSI_DEVICE_TYPE_DISK = 0;
        public const int SCSI_DEVICE_TYPE_SEQUENTIAL = 1;
        public const int SCSI_DEVICE_TYPE_PRINTER = 2;
        public const int SCSI_DEVICE_TYPE_PROCESSOR = 3;
        public const int SCSI_DEVICE_TYPE_WORM = 4;
        public const int SCSI_DEVICE_TYPE_CDROM = 5;
        public const int SCSI_DEVICE_TYPE_SCANNER = 6;
        public const int SCSI_DEVICE_TYPE_OPTICAL = 7;
        public const int SCSI_DEVICE_TYPE_CHANGER = 8;
        public const int SCSI_DEVICE_TYPE_NET = 9;
        public const int SCSI_DEVICE_TYPE_ASCIT8_1 = 10;
        public const int SCSI_DEVICE_TYPE_ASCIT8_2 = 11;
        public const int SCSI_DEVICE_TYPE_ARRAY = 12;
        public const int SCSI_DEVICE_TYPE_ENCLOSURE = 13;
        public const int SCSI_DEVICE_TYPE_RBC = 14;
        public const int SCSI_DEVICE_TYPE_CARD_READER = 15;
        public const int SCSI_DEVICE_TYPE_BRIDGE = 16;
        public const int SCSI_DEVICE_TYPE_OTHER = 17;
        public const int SCSI_DEVICE_TYPE_UNKNOWN = 31;

        public const int SECTOR_FORMAT_UNKNOWN = 0;
        public const int SECTOR_FORMAT_512 = 1;
        public const int SECTOR_FORMAT_512E = 2;
        public const int SECTOR_FORMAT_4KN = 3;

        /// <summary>
        /// EVTCODE has one PD_ENDURANCE_REMAINING event for each non-unknown value here, but with
        /// unrelated numbers, so a level must be mapped to its event case by case.
        /// </summary>
        public const int ENDURANCE_REMAINING_UNKNOWN = 0;
        public const int ENDURANCE_REMAINING_SAFE = 1;
        public const int ENDURANCE_REMAINING_REDUCING = 2;
        public const int ENDURANCE_REMAINING_RUNNING_OUT = 3;
        public const int ENDURANCE_REMAINING_WARNING = 4;
        public const int ENDURANCE_REMAINING_ERROR = 5;
    }
    #endregion
}
