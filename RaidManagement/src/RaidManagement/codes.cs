/*
 * Defines the integer codes used for device, array, operation and event values. CODE packs many
 * small groups into one enum, and each group reuses low numbers, so a member only has meaning next
 * to the field it came from. EVTCODE lists event identifiers as fixed 32-bit values. EventMask
 * lists single-bit masks in bits 16 to 27, which can be combined.
 */
namespace RaidManagement
{
    /// <summary>
    /// Members of different groups share values. For example, INIT_MODE_UNKNOWN, RAID_LEVEL_UNKNOWN
    /// and SCSI_DEVICE_TYPE_DISK are all 0, so an int cast to CODE does not say which group it
    /// belongs to. ToString on a shared value may return the name from any group with that value,
    /// so compare only against members of the group you expect.
    /// </summary>
    public enum CODE
    {
        /// <summary>
        /// 31 is the highest value in this group and stands apart from the run 0 through 17. Values
        /// 18 to 30 have no name, so casting one of them gives an unnamed CODE whose ToString is
        /// just the number.
        /// </summary>
        SCSI_DEVICE_TYPE_UNKNOWN = 31,
        SCSI_DEVICE_TYPE_OTHER = 17,
        SCSI_DEVICE_TYPE_BRIDGE = 16,
        SCSI_DEVICE_TYPE_CARD_READER = 15,
        SCSI_DEVICE_TYPE_RBC = 14,
        SCSI_DEVICE_TYPE_ENCLOSURE = 13,
        SCSI_DEVICE_TYPE_ARRAY = 12,
        SCSI_DEVICE_TYPE_ASCIT8_2 = 11,
        SCSI_DEVICE_TYPE_ASCIT8_1 = 10,
        SCSI_DEVICE_TYPE_NET = 9,
        SCSI_DEVICE_TYPE_CHANGER = 8,
        SCSI_DEVICE_TYPE_OPTICAL = 7,
        SCSI_DEVICE_TYPE_SCANNER = 6,
        SCSI_DEVICE_TYPE_CDROM = 5,
        SCSI_DEVICE_TYPE_WORM = 4,
        SCSI_DEVICE_TYPE_PROCESSOR = 3,
        SCSI_DEVICE_TYPE_PRINTER = 2,
        SCSI_DEVICE_TYPE_SEQUENTIAL = 1,
        /// <summary>
        /// Because DISK is 0, default(CODE) or an unset field reads as a disk device type, while in
        /// every other group 0 means UNKNOWN.
        /// </summary>
        SCSI_DEVICE_TYPE_DISK = 0,
        /// <summary>
        /// From here on, each group puts UNKNOWN at 0 and counts upward, so a zero-initialized
        /// value falls into that group's UNKNOWN case.
        /// </summary>
        INIT_MODE_QUICK = 3,
        INIT_MODE_FULL = 2,
        INIT_MODE_NONE = 1,
        INIT_MODE_UNKNOWN = 0,
        SPARE_TYPE_GLOBAL = 2,
        SPARE_TYPE_DEDICATED = 1,
        SPARE_TYPE_UNKNOWN = 0,
        CACHE_MODE_AUTO = 3,
        CACHE_MODE_WRITE_BACK = 2,
        CACHE_MODE_WRITE_THROUGH = 1,
        CACHE_MODE_UNKNOWN = 0,
        /// <summary>
        /// RAID level values are ordinals, not the level numbers. RAID_LEVEL_10 is 5 and
        /// RAID_LEVEL_6 is 4, so arithmetic or ordering on these values does not follow the level
        /// names.
        /// </summary>
        RAID_LEVEL_60 = 9,
        RAID_LEVEL_1E = 8,
        RAID_LEVEL_00 = 7,
        RAID_LEVEL_50 = 6,
        RAID_LEVEL_10 = 5,
        RAID_LEVEL_6 = 4,
        RAID_LEVEL_5 = 3,
        RAID_LEVEL_1 = 2,
        RAID_LEVEL_0 = 1,
        RAID_LEVEL_UNKNOWN = 0,
        LD_STATE_OFFLINE = 3,
        LD_STATE_CRITICAL = 2,
        LD_STATE_ONLINE = 1,
        LD_STATE_UNKNOWN = 0,
        SMART_STATE_WARNING = 4,
        SMART_STATE_NORMAL = 3,
        SMART_STATE_DISABLED = 2,
        SMART_STATE_NOT_SUPPORTED = 1,
        SMART_STATE_UNKNOWN = 0,
        PD_STATE_FAILED = 6,
        PD_STATE_READY = 5,
        PD_STATE_DEDICATED_HOTSPARE = 4,
        PD_STATE_GLOBAL_HOTSPARE = 3,
        PD_STATE_REBUILD = 2,
        PD_STATE_ONLINE = 1,
        PD_STATE_UNKNOWN = 0,
        INTERFACE_TYPE_SATA = 2,
        INTERFACE_TYPE_SAS = 1,
        INTERFACE_TYPE_UNKNOWN = 0,
        /// <summary>
        /// A stripe size value n stands for 2^(n-1) KB. For example, STRIPE_SIZE_64KB is 7 and 2^6
        /// is 64, and STRIPE_SIZE_1024KB is 11, giving 2^10. 0 is UNKNOWN.
        /// </summary>
        STRIPE_SIZE_1024KB = 11,
        STRIPE_SIZE_512KB = 10,
        STRIPE_SIZE_256KB = 9,
        STRIPE_SIZE_128KB = 8,
        STRIPE_SIZE_64KB = 7,
        STRIPE_SIZE_32KB = 6,
        STRIPE_SIZE_16KB = 5,
        STRIPE_SIZE_8KB = 4,
        STRIPE_SIZE_4KB = 3,
        STRIPE_SIZE_2KB = 2,
        STRIPE_SIZE_1KB = 1,
        STRIPE_SIZE_UNKNOWN = 0,
        PTRL_READ_STATUS_ENABLED = 2,
        PTRL_READ_STATUS_DISABLED = 1,
        PTRL_READ_STATUS_UNKNOWN = 0,
        BATTERY_STATUS_WARNING = 3,
        BATTERY_STATUS_NORMAL = 2,
        BATTERY_STATUS_NOT_PRESENT = 1,
        BATTERY_STATUS_UNKNOWN = 0,
        ALARM_STATUS_ENABLED = 3,
        ALARM_STATUS_DISABLED = 2,
        ALARM_STATUS_NOT_PRESENT = 1,
        ALARM_STATUS_UNKNOWN = 0,
        /// <summary>
        /// Priorities rise with value: LOW is 1, MIDDLE is 2 and HIGH is 3. A plain numeric
        /// comparison therefore orders them, with UNKNOWN at 0 as the lowest.
        /// </summary>
        OP_PRIORITY_HIGH = 3,
        OP_PRIORITY_MIDDLE = 2,
        OP_PRIORITY_LOW = 1,
        OP_PRIORITY_UNKNOWN = 0,
        OP_STATE_QUEUED = 4,
        OP_STATE_PAUSED = 3,
        OP_STATE_RUNNING = 2,
        OP_STATE_STOPPED = 1,
        OP_STATE_UNKNOWN = 0,
        /// <summary>
        /// ON and OFF are 2 and 1 rather than 1 and 0, so a feature flag cannot be treated as a
        /// bool. 0 means the state is unknown.
        /// </summary>
        FEATURE_FLAG_ON = 2,
        FEATURE_FLAG_OFF = 1,
        FEATURE_FLAG_UNKNOWN = 0,
        /// <summary>
        /// Both sentinels are -1, the only negative members of CODE, so they match no other member.
        /// The two names share one value and are interchangeable in comparisons.
        /// </summary>
        NOT_IN_ENCLOSURE = -1,
        NO_SLOT_NUMBER = -1
    }
    /// <summary>
    /// Values are fixed 32-bit integers, several of them negative, so an event is identified by
    /// exact equality with a member rather than by a numeric range or sign test.
    /// </summary>
    public enum EVTCODE
    {
        EVTCODE_SYSTEM_OS_FATAL = -1056865503,
        EVTCODE_CONFIGURATION_LOG = 1094746814,
        EVTCODE_CFG_CLEARED = 1153467069,
        EVTCODE_ENC_TEMPERATURE_NORMAL = 1092649567,
        EVTCODE_ENC_POWER_FAN_WARNING = -2128575906,
        EVTCODE_ENC_POWER_SUPPLY_WARNING = -2128575907,
        EVTCODE_ENC_TEMPERATURE_WARNING = -2128575909,
        EVTCODE_ENC_FATAL = -1054834086,
        EVTCODE_ENC_WARNING = -2128575911,
        EVTCODE_BBU_VOLTAGE_NORMAL = 1108378109,
        EVTCODE_BBU_UNSTABLE = -2112847364,
        EVTCODE_BBU_FATAL = -2112847365,
        EVTCODE_BBU_VOLTAGE_WARNING = -2112847366,
        EVTCODE_BBU_TEMPERATURE_WARNING = -2112847367,
        EVTCODE_BBU_TEMPERATURE_NORMAL = 1108378104,
        EVTCODE_BBU_REPLACED = 1108345335,
        EVTCODE_BBU_REMOVED = -2112847370,
        EVTCODE_BBU_DETECTED = 1108345333,
        /// <summary>
        /// For each operation, the QUEUED, RESUMED and PAUSED codes sit on consecutive values in
        /// descending order, as with BGI at 1091043762, 1091043761 and 1091043760.
        /// </summary>
        EVTCODE_BGI_QUEUED = 1091043762,
        EVTCODE_BGI_RESUMED = 1091043761,
        EVTCODE_BGI_PAUSED = 1091043760,
        EVTCODE_CCHECK_QUEUED = 1107820975,
        EVTCODE_CCHECK_RESUMED = 1107820974,
        EVTCODE_CCHECK_PAUSED = 1107820973,
        EVTCODE_INIT_QUEUED = 1107820972,
        EVTCODE_INIT_RESUMED = 1107820971,
        EVTCODE_INIT_PAUSED = 1107820970,
        EVTCODE_LD_FATAL = -1056407127,
        EVTCODE_LD_WARNING = -2130148952,
        EVTCODE_LD_CORRECTED_ERROR = 1091076519,
        EVTCODE_LD_UNCORRECTABLE_ERROR = -1056407130,
        EVTCODE_BGI_ABORTED = 1091043749,
        EVTCODE_BGI_FAILED = -2130148956,
        EVTCODE_BGI_DONE = 1091043747,
        EVTCODE_BGI_STARTED = 1091043746,
        EVTCODE_CACHE_MODE_CHANGED = 1141408161,
        EVTCODE_LD_DELETED = 1149764000,
        EVTCODE_LD_CREATED = 1149763999,
        EVTCODE_CCHECK_PROGRESS = 1107837342,
        EVTCODE_CCHECK_FIXED_ERROR = -1056407139,
        EVTCODE_CCHECK_ABORTED = 1107820956,
        EVTCODE_CCHECK_FAILED = -1039629925,
        EVTCODE_CCHECK_DONE = 1107820954,
        EVTCODE_CCHECK_STARTED = 1107820953,
        EVTCODE_INIT_PROGRESS = 1107837336,
        EVTCODE_INIT_ABORTED = 1107820951,
        EVTCODE_INIT_FAILED = -1039629930,
        EVTCODE_INIT_DONE = 1107820949,
        EVTCODE_INIT_STARTED = 1107820948,
        EVTCODE_LD_OFFLINE = -1031241325,
        EVTCODE_LD_CRITICAL = -2104983150,
        EVTCODE_LD_ONLINE = 1116242321,
        EVTCODE_RBLD_QUEUED = 1107558723,
        EVTCODE_RBLD_RESUMED = 1107558722,
        EVTCODE_RBLD_PAUSED = 1107558721,
        EVTCODE_PD_UNCORRECTABLE_MEDIUM_ERROR = -1056669376,
        EVTCODE_PD_CORRECTABLE_MEDIUM_ERROR = 1090814271,
        EVTCODE_PD_FATAL = -1056669378,
        EVTCODE_PD_WARNING = -2130411203,
        EVTCODE_DEDICATED_HOTSPARE_REMOVED = 1149501756,
        EVTCODE_GLOBAL_HOTSPARE_REMOVED = 1149501755,
        EVTCODE_DEDICATED_HOTSPARE_CREATED = 1149501754,
        EVTCODE_GLOBAL_HOTSPARE_CREATED = 1149501753,
        EVTCODE_PD_REMOVED = 1149534520,
        EVTCODE_PD_INSERTED = 1149534519,
        EVTCODE_RBLD_PROGRESS = 1107575094,
        EVTCODE_RBLD_ABORTED = 1149534517,
        EVTCODE_RBLD_FAILED = -997949132,
        EVTCODE_RBLD_DONE = 1149534515,
        EVTCODE_RBLD_STARTED = 1149534514,
        EVTCODE_PD_SMART = -2105245391,
        EVTCODE_PD_FAILED = -1031503568,
        EVTCODE_PD_HOTSPARE = 1115980079,
        EVTCODE_PD_READY = 1115980078,
        EVTCODE_PD_ONLINE = 1115980077,
        EVTCODE_PTRL_READ_STOPPED = 1090650328,
        EVTCODE_PTRL_READ_QUEUED = 1090650327,
        EVTCODE_PTRL_READ_RESUMED = 1090650326,
        EVTCODE_PTRL_READ_PAUSED = 1090650325,
        EVTCODE_CTRL_FATAL = -1056800556,
        EVTCODE_CTRL_WARNING = -2130542381,
        EVTCODE_PTRL_READ_DONE = 1090650322,
        EVTCODE_PTRL_READ_STARTED = 1090650321,
        EVTCODE_PTRL_READ_PRIORITY_CHANGED = 1107427536,
        EVTCODE_PTRL_READ_DISABLED = 1107427535,
        EVTCODE_PTRL_READ_ENABLED = 1107427534,
        EVTCODE_INIT_PRIORITY_CHANGED = 1107427533,
        EVTCODE_CCHECK_PRIORITY_CHANGED = 1107427532,
        EVTCODE_RBLD_PRIORITY_CHANGED = 1107427531,
        EVTCODE_ALARM_DISABLED = 1107427530,
        EVTCODE_ALARM_ENABLED = 1107427529
    }
    /// <summary>
    /// Each mask is a distinct single bit, so masks combine with | and are tested with &amp;. For
    /// example, EVTMASK_LD | EVTMASK_PD is 524288 + 262144 = 786432. The enum has no [Flags]
    /// attribute, so ToString on such a combination returns the number rather than the names.
    /// </summary>
    public enum EventMask
    {
        /// <summary>
        /// The four UPDATE bits, 24 to 27, sit above bits 16 to 23, so one int can carry an UPDATE
        /// bit alongside one or more of the lower masks without overlap.
        /// </summary>
        EVTMASK_UPDATE_ALL = 1 << 27,
        EVTMASK_UPDATE_CTRL = 1 << 26,
        EVTMASK_UPDATE_ONESELF = 1 << 25,
        EVTMASK_UPDATE_NONE = 1 << 24,
        EVTMASK_SYS_COUNT = 1 << 23,
        EVTMASK_CONFIG = 1 << 22,
        EVTMASK_ENC = 1 << 21,
        EVTMASK_BBU = 1 << 20,
        EVTMASK_LD = 1 << 19,
        EVTMASK_PD = 1 << 18,
        EVTMASK_CTRL = 1 << 17,
        /// <summary>
        /// EVTMASK_SYSTEM, at 1 &lt;&lt; 16 = 65536, is the lowest bit used, so none of these
        /// members sets any of the low 16 bits of a mask.
        /// </summary>
        EVTMASK_SYSTEM = 1 << 16
    }
}
