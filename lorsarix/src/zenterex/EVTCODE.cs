/*
 * Defines numeric identifiers for controller events as int constants, grouped by subject:
 * controller settings and patrol read, SAS links, physical drives and rebuild, logical drives with
 * initialization, consistency check and background init, power saving, backup units, enclosures,
 * and configuration. Like CODE, the class holds only public const fields, and callers compare an
 * incoming event number against these names. No arithmetic relates these values to the CODE states
 * they echo, so any translation between the two must be written out pair by pair. Several values
 * are negative; they are ordinary signed int literals and must stay exactly as written, or
 * comparisons will stop matching.
 */
using System.Collections.Generic;

namespace zenterex
{
    #region Event code List

    /// <summary>
    /// If two constants here ever share a value, a switch statement using both as case labels will
    /// fail to compile, so keep each value distinct.
    /// </summary>
    public class EVTCODE
    {
        /// <summary>
        /// ALARM_ENABLED and ALARM_DISABLED parallel CODE.ALARM_STATUS_ENABLED (3) and
        /// ALARM_STATUS_DISABLED (2), but a status cannot be turned into its event by adding an
        /// offset.
        /// </summary>
        public const int EVTCODE_ALARM_ENABLED = 1107427529;
        public const int EVTCODE_ALARM_DISABLED = 1107427530;
        public const int EVTCODE_RBLD_PRIORITY_CHANGED = 1107427531;
        public const int EVTCODE_CCHECK_PRIORITY_CHANGED = 1107427532;
        public const int EVTCODE_INIT_PRIORITY_CHANGED = 1107427533;
        public const int EVTCODE_PTRL_READ_ENABLED = 1107427534;
        public const int EVTCODE_PTRL_READ_DISABLED = 1107427535;
        public const int EVTCODE_PTRL_READ_PRIORITY_CHANGED = 1107427536;

        /// <summary>
        /// The patrol-read events STOPPED, PAUSED, QUEUED and so on echo CODE.OP_STATE values with
        /// unrelated numbers. For example, OP_STATE_PAUSED is 3, while EVTCODE_PTRL_READ_PAUSED is
        /// 1090650325.
        /// </summary>
        public const int EVTCODE_PTRL_READ_STARTED = 1090650321;
        public const int EVTCODE_PTRL_READ_DONE = 1090650322;
        public const int EVTCODE_CTRL_WARNING = -2130542381;
        public const int EVTCODE_CTRL_FATAL = -1056800556;
        public const int EVTCODE_PTRL_READ_PAUSED = 1090650325;
        public const int EVTCODE_PTRL_READ_RESUMED = 1090650326;
        public const int EVTCODE_PTRL_READ_QUEUED = 1090650327;
        public const int EVTCODE_PTRL_READ_STOPPED = 1090650328;
        public const int EVTCODE_PTRL_READ_FAILED = -1056800551;
        public const int EVTCODE_CTRL_FATAL_FW_ERROR = -1056800550;
        public const int EVTCODE_CTRL_PROPERTIES_CHANGED = 1107460315;

        public const int EVTCODE_SAS_PORT_LINK_LOST = -2076016420;
        public const int EVTCODE_SAS_PORT_LINK_RESTORED = 1145209053;

        public const int EVTCODE_GET_RAID_CONFIG_FAILED = -2076016418;

        public const int EVTCODE_RAID_SYSTEM_UNSTABLE = -2067627809;

        /// <summary>
        /// There is one PD_HOTSPARE event, while CODE.PD_STATE splits global (3) from dedicated
        /// (4). This code therefore does not say which kind of spare; the GLOBAL and DEDICATED
        /// HOTSPARE_CREATED and REMOVED events below do.
        /// </summary>
        public const int EVTCODE_PD_ONLINE = 1115980077;
        public const int EVTCODE_PD_READY = 1115980078;
        public const int EVTCODE_PD_HOTSPARE = 1115980079;
        public const int EVTCODE_PD_FAILED = -1031503568;
        public const int EVTCODE_PD_SMART = -2105245391;

        /// <summary>
        /// Rebuild events are split across two blocks. PAUSED, RESUMED and QUEUED appear further
        /// down, so a check for "any rebuild event" must include both blocks.
        /// </summary>
        public const int EVTCODE_RBLD_STARTED = 1149534514;
        public const int EVTCODE_RBLD_DONE = 1149534515;
        public const int EVTCODE_RBLD_FAILED = -997949132;
        public const int EVTCODE_RBLD_ABORTED = 1149534517;
        public const int EVTCODE_RBLD_PROGRESS = 1107575094;

        public const int EVTCODE_PD_INSERTED = 1149534519;
        public const int EVTCODE_PD_REMOVED = 1149534520;
        public const int EVTCODE_GLOBAL_HOTSPARE_CREATED = 1149501753;
        public const int EVTCODE_DEDICATED_HOTSPARE_CREATED = 1149501754;
        public const int EVTCODE_GLOBAL_HOTSPARE_REMOVED = 1149501755;
        public const int EVTCODE_DEDICATED_HOTSPARE_REMOVED = 1149501756;

        public const int EVTCODE_PD_WARNING = -2130411203;
        public const int EVTCODE_PD_FATAL = -1056669378;
        public const int EVTCODE_PD_CORRECTABLE_MEDIUM_ERROR = 1090814271;
        public const int EVTCODE_PD_UNCORRECTABLE_MEDIUM_ERROR = -1056669376;
        /// <summary>
        /// These three complete the rebuild events begun above, even though they sit among the
        /// drive error codes.
        /// </summary>
        public const int EVTCODE_RBLD_PAUSED = 1107558721;
        public const int EVTCODE_RBLD_RESUMED = 1107558722;
        public const int EVTCODE_RBLD_QUEUED = 1107558723;
        public const int EVTCODE_PD_MEDIUM_ERROR_DETECTED = -2130411196;

        /// <summary>
        /// These mirror CODE.POWER_STATUS TRANSITIONING, ON and SAVING, listed here in a different
        /// order from CODE's 3, 1, 2.
        /// </summary>
        public const int EVTCODE_PD_POWER_STATUS_TRANSITIONING = 1107591493;
        public const int EVTCODE_PD_POWER_STATUS_ON = 1107591494;
        public const int EVTCODE_PD_POWER_STATUS_SAVING = 1107591495;
        public const int EVTCODE_PD_POWER_STATUS_CHANGE_FAILED = -1039892152;
        public const int EVTCODE_PD_MEDIUM_ERROR_FREQUENTLY_DETECTED = -2130411191;
        public const int EVTCODE_PD_MEDIUM_ERROR_INTERMITTENTLY_DETECTED = -2130411190;
        public const int EVTCODE_PD_ENDURANCE_REMAINING_SAFE = 1115980108;
        public const int EVTCODE_PD_ENDURANCE_REMAINING_REDUCING = 1115980109;
        public const int EVTCODE_PD_ENDURANCE_REMAINING_RUNNING_OUT = -2105245362;
        public const int EVTCODE_PD_ENDURANCE_REMAINING_WARNING = -2105245361;
        public const int EVTCODE_PD_ENDURANCE_REMAINING_ERROR = -1031503536;

        /// <summary>
        /// These correspond to CODE.LD_STATE_ONLINE, CRITICAL and OFFLINE; LD_STATE_UNKNOWN has no
        /// matching event.
        /// </summary>
        public const int EVTCODE_LD_ONLINE = 1116242321;
        public const int EVTCODE_LD_CRITICAL = -2104983150;
        public const int EVTCODE_LD_OFFLINE = -1031241325;

        /// <summary>
        /// Initialization and consistency check each have STARTED, DONE, FAILED, ABORTED and
        /// PROGRESS here, plus PAUSED, RESUMED and QUEUED further down.
        /// </summary>
        public const int EVTCODE_INIT_STARTED = 1107820948;
        public const int EVTCODE_INIT_DONE = 1107820949;
        public const int EVTCODE_INIT_FAILED = -1039629930;
        public const int EVTCODE_INIT_ABORTED = 1107820951;
        public const int EVTCODE_INIT_PROGRESS = 1107837336;
        public const int EVTCODE_CCHECK_STARTED = 1107820953;
        public const int EVTCODE_CCHECK_DONE = 1107820954;
        public const int EVTCODE_CCHECK_FAILED = -1039629925;
        public const int EVTCODE_CCHECK_ABORTED = 1107820956;
        public const int EVTCODE_CCHECK_FIXED_ERROR = -1056407139;
        public const int EVTCODE_CCHECK_PROGRESS = 1107837342;

        public const int EVTCODE_LD_CREATED = 1149763999;
        public const int EVTCODE_LD_DELETED = 1149764000;
        public const int EVTCODE_CACHE_MODE_CHANGED = 1141408161;
        /// <summary>
        /// Background init is a separate event family from INIT_*, so handlers for one do not
        /// receive the other.
        /// </summary>
        public const int EVTCODE_BGI_STARTED = 1091043746;
        public const int EVTCODE_BGI_DONE = 1091043747;
        public const int EVTCODE_BGI_FAILED = -2130148956;
        public const int EVTCODE_BGI_ABORTED = 1091043749;
        public const int EVTCODE_LD_UNCORRECTABLE_ERROR = -1056407130;
        public const int EVTCODE_LD_CORRECTED_ERROR = 1091076519;
        public const int EVTCODE_LD_WARNING = -2130148952;
        public const int EVTCODE_LD_FATAL = -1056407127;
        /// <summary>
        /// These are the pause, resume and queue events for INIT, CCHECK and BGI in turn, matching
        /// CODE.OP_STATE_PAUSED and OP_STATE_QUEUED by name only.
        /// </summary>
        public const int EVTCODE_INIT_PAUSED = 1107820970;
        public const int EVTCODE_INIT_RESUMED = 1107820971;
        public const int EVTCODE_INIT_QUEUED = 1107820972;
        public const int EVTCODE_CCHECK_PAUSED = 1107820973;
        public const int EVTCODE_CCHECK_RESUMED = 1107820974;
        public const int EVTCODE_CCHECK_QUEUED = 1107820975;
        public const int EVTCODE_BGI_PAUSED = 1091043760;
        public const int EVTCODE_BGI_RESUMED = 1091043761;
        public const int EVTCODE_BGI_QUEUED = 1091043762;

        public const int EVTCODE_LD_POWER_SAVE_MODE_CHANGED = 1107853747;
        public const int EVTCODE_SSD_CACHE_DRIVE_CREATED = 1149796788;
        public const int EVTCODE_SSD_CACHE_DRIVE_CAPACITY_CHANGED = 1149796789;

        public const int EVTCODE_CHANGE_LD_PARAM_FAILED = -2113371722;

        /// <summary>
        /// The FBU group has no counterpart to BBU_UNSTABLE, BBU_VOLTAGE_NORMAL or
        /// BBU_REFRESH_REQUIRED, so code that handles both unit kinds cannot simply swap prefixes.
        /// </summary>
        public const int EVTCODE_BBU_DETECTED = 1108345333;
        public const int EVTCODE_BBU_REMOVED = -2112847370;
        public const int EVTCODE_BBU_REPLACED = 1108345335;
        public const int EVTCODE_BBU_TEMPERATURE_NORMAL = 1108378104;
        public const int EVTCODE_BBU_TEMPERATURE_WARNING = -2112847367;
        public const int EVTCODE_BBU_VOLTAGE_WARNING = -2112847366;
        public const int EVTCODE_BBU_FATAL = -2112847365;
        public const int EVTCODE_BBU_UNSTABLE = -2112847364;
        public const int EVTCODE_BBU_VOLTAGE_NORMAL = 1108378109;
        public const int EVTCODE_BBU_REFRESH_REQUIRED = -2112847362;
        public const int EVTCODE_FBU_DETECTED = 1108345343;
        public const int EVTCODE_FBU_REMOVED = -2112847360;
        public const int EVTCODE_FBU_REPLACED = 1108345345;
        public const int EVTCODE_FBU_TEMPERATURE_NORMAL = 1108378114;
        public const int EVTCODE_FBU_TEMPERATURE_WARNING = -2112847357;
        public const int EVTCODE_FBU_VOLTAGE_WARNING = -2112847356;
        public const int EVTCODE_FBU_FATAL = -2112847355;

        /// <summary>
        /// Temperature has NORMAL, WARNING and FATAL events, but power supply and fan have only a
        /// WARNING event here.
        /// </summary>
        public const int EVTCODE_ENC_WARNING = -2128575911;
        public const int EVTCODE_ENC_FATAL = -1054834086;
        public const int EVTCODE_ENC_TEMPERATURE_WARNING = -2128575909;
        public const int EVTCODE_ENC_TEMPERATURE_FATAL = -1054834084;
        public const int EVTCODE_ENC_POWER_SUPPLY_WARNING = -2128575907;
        public const int EVTCODE_ENC_POWER_FAN_WARNING = -2128575906;
        public const int EVTCODE_ENC_TEMPERATURE_NORMAL = 1092649567;
        public const int EVTCODE_CFG_CLEARED = 1153467069;

        public const int EVTCODE_CONFIGURATION_LOG = 1094746814;
        public const int EVTCODE_SYSTEM_OS_FATAL = -1056865503;

    }
    #endregion
}
