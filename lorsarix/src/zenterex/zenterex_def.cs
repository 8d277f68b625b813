/*
 * Holds the shared codes and constants used by the lorsarix views and the zenterex layer: Winsock
 * and status return codes, node, RAID, block size and disk type enums, image list indices, display
 * strings, window message numbers, cache, operation and tree tag codes, and numbered error codes.
 * Nothing here runs; callers compare against these values, so changing any number changes what
 * those comparisons match. Some values are repeated across types, such as the warning and OS
 * status codes that appear both in ZENTEREX_STATUS and as int constants in ZENTEREX_CONST, and
 * they must be kept in step by hand.
 */
using System.Net.Sockets;
using lorsarix;

namespace zenterex
{    
    /// <summary>
    /// The first three are int return codes, while the WSA members are long and hold the standard
    /// Winsock error numbers, so an int compared with them is widened to long.
    /// </summary>
    public class WinError
    {  
        public const int SUCCESS           = 0;
        public const int SOCKET_ERROR      = -1;
        public const int UNKNOWN_ERROR     = -2;
        public const long WSAEFAULT         = 10014;
        public const long WSAEWOULDBLOCK    = 10035;
        public const long WSAEINPROGRESS    = 10036;
        public const long WSAEPROCLIM       = 10067;
        public const long WSASYSNOTREADY    = 10091;
        public const long WSAVERNOTSUPPORTED= 10092;
    }

    /// <summary>
    /// Beyond the sign rule noted below, the negative members fall into ranges: basic errors -1 to
    /// -18, configuration limits -100 to -103, warnings -1000 to -1002 and an OS fatal code at
    /// -2000, while the positive members report a lookup result or ask for a retry.
    /// </summary>
    public enum ZENTEREX_STATUS
    {
        ZENTEREX_STATUS_FOUND         =  1,
        ZENTEREX_STATUS_NOT_FOUND     =  2,
        ZENTEREX_STATUS_NEED_RETRY    =  3,
        ZENTEREX_STATUS_SUCCESS       =  0,   // if returns 0,it means success
        ZENTEREX_STATUS_ERROR         = -1,   // if returns negative value,it means failed
        ZENTEREX_STATUS_CONNECTION_ERROR = -2,
        ZENTEREX_STATUS_FORMAT_ERROR  = -3,
        ZENTEREX_STATUS_NOT_SUPPORT   = -4,
        ZENTEREX_STATUS_INVALID_PARAMETER = -5,
        ZENTEREX_STATUS_CONSISTENCY_ERROR = -6,
        ZENTEREX_STATUS_TOKEN_ERROR       = -7,
        ZENTEREX_STATUS_OS_NOT_SUPPORT    = -8,
        ZENTEREX_STATUS_INVALID_RUNNING_MODE = -9,
        ZENTEREX_STATUS_INVALID_COMMAND      = -10,
        ZENTEREX_STATUS_CONTROLLER_NOT_EXIST = -11,
        ZENTEREX_STATUS_PD_NOT_EXIST         = -12,
        ZENTEREX_STATUS_LD_NOT_EXIST         = -13,
        ZENTEREX_STATUS_ARRAY_NOT_EXIST      = -14,
        ZENTEREX_STATUS_INVALID_PD           = -15,
        ZENTEREX_STATUS_INVALID_LD           = -16,
        ZENTEREX_STATUS_CONNECTION_TIMEOUT   = -17,
        ZENTEREX_STATUS_PD_NOT_HDD           = -18,

        ZENTEREX_STATUS_MAX_PDS_IN_ECONFIG       = -100,
        ZENTEREX_STATUS_MAX_PDS_IN_MKLD          = -101,
        ZENTEREX_STATUS_MAX_ARRAYS_DEDICATED_IN_HSP = -102,
        ZENTEREX_STATUS_MAX_ARRAYS_DEDICATED_IN_ECONFIG = -103,

        // Warning
        ZENTEREX_STATUS_MAX_PDS_IN_ARRAY                = -1000,
        /// <summary>
        /// Warnings are still negative, so a plain less-than-zero test treats them as failures;
        /// only the exact value tells them apart.
        /// </summary>
        ZENTEREX_STATUS_MAX_ARRAYS_DEDICATED            = -1001,
        ZENTEREX_STATUS_LD_HAS_PARTITION                = -1002,

        // OS Error
        ZENTEREX_STATUS_SYSTEM_OS_FATAL = -2000
    }
}

namespace lorsarix
{
    /// <summary>
    /// A plain value struct: assigning it copies all three fields, and a default instance has every
    /// field at zero; block_capa is a long, so it holds counts beyond the int range.
    /// </summary>
    public struct ctm_nodetag
    {
        public int           type;
        public int           sub_no;
        public long          block_capa;
    }

    /// <summary>
    /// Members take implicit values in order, COMPUTER 0 through SSD_LDEV 7, so inserting a member
    /// shifts every later value.
    /// </summary>
    enum NODE_TYPE : int
    {
        COMPUTER = 0,
        CONTROLLER,
        BATTERY,
        DA,
        LDEV,
        PDEV,
        SSD_DA,
        SSD_LDEV,
    }

    /// <summary>
    /// Implicit numbering gives RAID0 0 up to RAID50 5, LEVEL_UNKNOWN 6 and RAID60 7, so RAID60 is
    /// numbered after the unknown marker, and a test for values below LEVEL_UNKNOWN does not
    /// include it.
    /// </summary>
    public enum RAID_LEVEL : int
    {
        RAID0,
        RAID1,
        RAID5,
        RAID6,
        RAID10,
        RAID50,
        LEVEL_UNKNOWN,
        RAID60
    }

    /// <summary>
    /// BS512 is 0 and BS4K is 1; the byte sizes themselves are the BLOCK_SIZE and BLOCK_SIZE_4K
    /// constants in ZENTEREX_CONST, which can share this name without a clash because they live
    /// inside that class.
    /// </summary>
    public enum BLOCK_SIZE : int
    {
        BS512,
        BS4K
    }

    /// <summary>
    /// Every member is const, and C# copies a const value into each assembly that uses it at
    /// compile time, so changing one here needs those callers rebuilt.
    /// </summary>
    public static class ZENTEREX_CONST
    {
        // block size
        public const long BLOCK_SIZE        = 512;
        public const long BLOCK_SIZE_4K     = 4096;
        /// <summary>
        /// Both constants count the blocks in one GiB: 2097152 times 512 bytes and 262144 times
        /// 4096 bytes each equal 1073741824, so dividing a block count by the constant for its
        /// block size gives GiB.
        /// </summary>
        public const long CHANGE_GB         = 2097152;
        public const long CHANGE_GB_4K      = 262144;

        // file or register name
        public const string LOG_NAME        = ".\\rlogview.exe";
        /// <summary>
        /// These paths are relative, so they resolve against the process working directory rather
        /// than the executable's folder; VER_PATH steps up one level and into a server folder.
        /// </summary>
        public const string VER_PATH        = "..\\server\\version.txt";
        public const string EVENT_SIGNATURE = "EDAMSV";

        // ini
        public const string INI_NAME        = ".\\raidview.conf";        
        public const string INI_NET_SECTION = "network";
        public const string INI_SPE_SECTION = "special";

        /// <summary>
        /// Defaults for the values read from the network and special ini sections: two ports one
        /// apart, the loopback address, a socket interval of 1000 and three switches.
        /// </summary>
        public const int    DEF_ACT_PORT          = 5016;
        public const int    DEF_LISTEN_PORT       = 5017;
        public const string DEF_IP                = "127.0.0.1";
        public const int    DEF_SOCKET_INTERVAL   = 1000;
        public const bool   DEF_SUP_SINGLE_RAID_0 = true; 
        public const bool   DEF_ADV_MODE          = false;
        public const bool   DEF_MSG_DEBUGMODE     = false;       

        // MAX constant
        public const int MAX_LDS_ECONFIG     = 16;    

        // index of image list
        public const int CP_IMG              = 0;
        public const int RC_IMG              = 1;
        public const int BATT_IMG            = 2;
        public const int DA_IMG              = 3;
        public const int DA_SSD_IMG          = 4;
        public const int LD_IMG              = 5;
        public const int LD_SSD_IMG          = 6;
        public const int PD_ONL_IMG          = 7;

        public const int PD_HSP_IMG          = 8;
        public const int PD_RBD_IMG          = 9;
        public const int PD_RDY_IMG          = 10;

        /// <summary>
        /// The indices jump from PD_RDY_IMG 10 to 19, so the list these index needs at least 21
        /// images for CD_IMG at 20 to exist.
        /// </summary>
        public const int TAPE_IMG            = 19;
        public const int CD_IMG              = 20;

        /// <summary>
        /// These four state indices run 0 to 3 in base, normal, warn, err order, the same order
        /// used inside each four-image group below.
        /// </summary>
        public const int BASE_IMG            = 0;
        public const int NORMAL_IMG          = 1;
        public const int WARN_IMG            = 2;
        public const int ERR_IMG             = 3;

        public const int DISK_TYPE           = 0;
        public const int SIMPLE_PD_IMAGE_BASE = 0;
        public const int SIMPLE_PD_IMAGE     = 1;
        public const int SIMPLE_LD_IMAGE     = 0;

        /// <summary>
        /// Each MKLDC group holds four consecutive images in base, normal, warn, err order, so an
        /// index is the group start plus the state offset: the PD warning image is 4 plus 2, which
        /// is 6.
        /// </summary>
        public const int MKLDC_DA_BASE_IMAGE  = 0;
        public const int MKLDC_DA_NORMAL_IMAGE= 1;
        public const int MKLDC_DA_WARN_IMAGE  = 2;
        public const int MKLDC_DA_ERR_IMAGE   = 3;
        public const int MKLDC_PD_BASE_IMAGE  = 4;
        public const int MKLDC_PD_NORMAL_IMAGE= 5;
        public const int MKLDC_PD_WARN_IMAGE  = 6;
        public const int MKLDC_PD_ERR_IMAGE   = 7;
        public const int MKLDC_RBL_BASE_IMAGE  = 8;
        public const int MKLDC_RBL_NORMAL_IMAGE= 9;
        public const int MKLDC_RBL_WARN_IMAGE  = 10;
        public const int MKLDC_RBL_ERR_IMAGE   = 11;

        /// <summary>
        /// Indices start again at 0 in each block from here down, so a value means something only
        /// together with the image list it is used with.
        /// </summary>
        public const int EASY_LIST_CTRL_IMAGE     = 0;
        public const int EASY_TREE_CTRL_IMAGE     = 0;
        public const int EASY_TREE_DA_IMAGE       = 1;
        public const int EASY_TREE_LD_IMAGE       = 2;
        public const int EASY_TREE_PDONL_IMAGE_BASE = 3;
        public const int EASY_TREE_PDONL_IMAGE    = 4;
        public const int EASY_TREE_PD_HSP_IMAGE_BASE = 5;
        public const int EASY_TREE_PD_HSP_IMAGE   = 6;

        public const int ARRAY_PDRDY_IMAGE_BASE   = 0;
        public const int ARRAY_PDRDY_IMAGE        = 1;

        /// <summary>
        /// HSP_DA uses the same base, normal, warn, err order at 0 to 3.
        /// </summary>
        public const int HSP_DA_BASE_IMAGE  = 0;
        public const int HSP_DA_NORMAL_IMAGE= 1;
        public const int HSP_DA_WARN_IMAGE  = 2;
        public const int HSP_DA_ERR_IMAGE   = 3; 
    
        public const int SSD_LD_IMAGE       = 0;

        /// <summary>
        /// Display labels for RAID levels; RAID00 and RAID1E have no matching RAID_LEVEL member.
        /// </summary>
        public const string RAID0           = "RAID 0";
        public const string RAID1           = "RAID 1";
        public const string RAID5           = "RAID 5";
        public const string RAID6           = "RAID 6";
        public const string RAID10          = "RAID 10";
        public const string RAID50          = "RAID 50";
        public const string RAID00          = "RAID 00";
        public const string RAID1E          = "RAID 1E";
        public const string RAID60          = "RAID 60";
        public const string RAID_UNKNOWN    = "Unknown";
        public const string SAS_TEXT        = "SAS";
        public const string SATA_TEXT       = "SATA";
        /// <summary>
        /// These four labels follow the same order as the HDD_TYPE members 0 to 3.
        /// </summary>
        public const string SAS_HDD_TEXT    = "SAS-HDD";
        public const string SATA_HDD_TEXT   = "SATA-HDD";
        public const string SAS_SSD_TEXT    = "SAS-SSD";
        public const string SATA_SSD_TEXT   = "SATA-SSD";
        /// <summary>
        /// Labels for the BLOCK_SIZE members BS512 and BS4K, in that order.
        /// </summary>
        public const string BS512_TEXT      = "512/512e";
        public const string BS4K_TEXT       = "4Kn";

        public const string STRIPE_1        = "1KB";
        public const string STRIPE_2        = "2KB";
        public const string STRIPE_4        = "4KB";
        public const string STRIPE_8        = "8KB";
        public const string STRIPE_16       = "16KB";
        public const string STRIPE_32       = "32KB";
        public const string STRIPE_64       = "64KB";
        public const string STRIPE_128      = "128KB";
        public const string STRIPE_256      = "256KB";
        public const string STRIPE_512      = "512KB";
        /// <summary>
        /// Unlike the other stripe labels, this one carries a thousands separator.
        /// </summary>
        public const string STRIPE_1024     = "1,024KB";
        public const string STRIPE_UNKNOWN  = "Unknown";

        /// <summary>
        /// Four consecutive message numbers from 32768, which is 0x8000, the start of the Win32
        /// WM_APP range for application-defined window messages.
        /// </summary>
        public const int END_MESSAGE        = 32768;
        public const int EVENT_MESSAGE      = 32769;
        public const int END_SOCKET_MESSAGE = 32770;
        public const int SYSTEM_OS_FATAL_DLG_BY_EVENT_MESSAGE = 32771;

        // cache clear  
        public const int CLEAR_ALL          = 5;
        // operation refresh tree
        public const int CACHE_TREE_OPE     = 4;
        /// <summary>
        /// The cache and refresh codes together run 1 to 5 with no gaps, with CLEAR_ALL at 5 above
        /// the four refresh levels.
        /// </summary>
        public const int CACHE_TREE         = 3;
        public const int CACHE_OPE          = 2;
        public const int CACHE              = 1;

        // operation
        public const int OPE_FLAG           = 1;
        /// <summary>
        /// OPE_FLAG and OPE_INIT share the value 1, so a comparison cannot tell them apart; the
        /// operation kinds run 1 to 3 and OPE_ALL is 4.
        /// </summary>
        public const int OPE_INIT           = 1;
        public const int OPE_CC             = 2;
        public const int OPE_RBLD           = 3;
        public const int OPE_ALL            = 4;

        // operation state
        public const int OPE_FIX            = 1;
        /// <summary>
        /// Operation states run 1 to 9 with no gaps, from OPE_FIX; 0 is not a listed state.
        /// </summary>
        public const int OPE_FAIL           = 2;
        public const int OPE_STOP           = 3;
        public const int OPE_START          = 4;
        public const int OPE_PROG           = 5;
        public const int OPE_CLEAN          = 6;
        public const int OPE_PAUSED         = 7;
        public const int OPE_RESUMED        = 8;
        public const int OPE_QUEUED         = 9;

        // treeView tag
        public const int ARRAY_TYPE         = 1;
        /// <summary>
        /// Tree node tags run 1 to 3, so a tag of 0 matches none of them.
        /// </summary>
        public const int PD_TYPE            = 2;
        public const int GRP_TYPE           = 3;

        // LD property retry
        public const int LD_PROP_RETRY_TIME = 1000;
        /// <summary>
        /// Retry pair for reading LD properties: a wait value of 1000 and an attempt count of 10.
        /// </summary>
        public const int LD_PROP_RETRY_CNT  = 10;

        // error define
        public const string UTL_ERR = "RU";

        /// <summary>
        /// Error codes start at 5000 and are grouped by feature in blocks of ten, such as 5540 to
        /// 5545 for initialization; in most pairs the LOGIC code is one below the matching plain
        /// code, as with 5540 and 5541.
        /// </summary>
        public const int ERR_FAILED_START_UTL               = 5000;
        public const int ERR_UTL_ALREADY_RUN                = 5001;
        public const int ERR_NOT_ADMIN                      = 5002;

        public const int ERR_MAKE_TREEVIEW                  = 5010;
        public const int ERR_MAKE_OPEVIEW                   = 5020;
        public const int ERR_RESCAN                         = 5030;
        public const int ERR_SYSTEM_OS_FATAL                = 5040;

        public const int ERR_DISP_CTRL_PROP                 = 5300;
        public const int ERR_SET_CTRL_PROP                  = 5301;

        public const int ERR_DISP_BATT_PROP                 = 5302;
        /// <summary>
        /// REFRESH_BATT_LOGIC is the exception to the usual pairing, one above REFRESH_BATT rather
        /// than one below it.
        /// </summary>
        public const int ERR_REFRESH_BATT                   = 5303;
        public const int ERR_REFRESH_BATT_LOGIC             = 5304;
        public const int ERR_STOP_BUZZ_LOGIC                = 5310;
        public const int ERR_STOP_BUZZ                      = 5311;

        public const int ERR_DISP_DA_PROP                   = 5400;

        public const int ERR_DISP_LD_PROP                   = 5500;
        public const int ERR_SET_LD_PROP                    = 5501;

        public const int ERR_MAKE_LD_SIMPLE                 = 5510;
        public const int ERR_SIMPLE_LOAD                    = 5511;
        public const int ERR_SIMPLE_ADD_CFG                 = 5512;
        public const int ERR_MAX_PDS_IN_MKLDS               = 5513;

        public const int ERR_MAKE_LD_CUSTOM                 = 5520;
        public const int ERR_CUSTOM_LOAD                    = 5521;
        public const int ERR_CUSTOM_ADD_CFG                 = 5522;
        public const int ERR_REG_LD                         = 5523;
        public const int ERR_REG_LD_LOAD                    = 5524;
        public const int ERR_ADD_AR                         = 5525;
        public const int ERR_ADD_AR_LOAD                    = 5526;
        public const int ERR_MAX_PDS_IN_MKLDC               = 5527;
        public const int ERR_MKSCD                          = 5528;

        public const int ERR_MAKE_LD_NOPD                   = 5530;
        public const int ERR_MKSCD_NOPD                     = 5531;

        public const int ERR_START_INIT_LOGIC               = 5540;
        public const int ERR_START_INIT                     = 5541;
        public const int ERR_STOP_INIT_LOGIC                = 5542;
        public const int ERR_STOP_INIT                      = 5543;
        public const int ERR_ALREADY_INIT                   = 5544;
        public const int ERR_START_INIT_PARTITION           = 5545;

        public const int ERR_DEL_LD_LOGIC                   = 5550;
        public const int ERR_DEL_LD                         = 5551;
        public const int ERR_DEL_LD_PARTITION               = 5552;
        public const int ERR_DEL_LD_END_AR                  = 5553;
        public const int ERR_DELSCD                         = 5554;

        public const int ERR_START_CC_LOGIC                 = 5560;
        public const int ERR_START_CC                       = 5561;
        public const int ERR_STOP_CC_LOGIC                  = 5562;
        public const int ERR_STOP_CC                        = 5563;
        public const int ERR_ALREADY_CC                     = 5564;

        public const int ERR_DISP_PD_PROP                   = 5600;

        public const int ERR_START_RBD_LOGIC                = 5610;
        public const int ERR_START_RBD                      = 5611;
        public const int ERR_STOP_RBD_LOGIC                 = 5612;
        public const int ERR_STOP_RBD                       = 5613;
        public const int ERR_ALREADY_RBD                    = 5614;

        public const int ERR_MAKE_HSP_GLOBAL_LOG            = 5620;
        public const int ERR_MAKE_HSP_GLOBAL                = 5621;
        public const int ERR_HSP_FORM                       = 5622;
        public const int ERR_HSP_VIEW_LOAD                  = 5623;
        public const int ERR_MAKE_HSP_DEDICATED             = 5624;
        public const int ERR_NO_ARRAY                       = 5625;
        public const int ERR_MAX_ARRAYS_DEDICATED_IN_HSP    = 5626;

        public const int ERR_CANCEL_HSP_LOGIC               = 5630;
        public const int ERR_CANCEL_HSP                     = 5631;

        public const int ERR_MAKE_ONL_LOGIC                 = 5640;
        public const int ERR_MAKE_ONL                       = 5641;

        public const int ERR_MAKE_OFF_LOGIC                 = 5650;
        public const int ERR_MAKE_OFF                       = 5651;

        public const int ERR_LOCATE_ON_LOGIC                = 5660;
        public const int ERR_LOCATE_ON                      = 5661;
        public const int ERR_LOCATE_OFF_LOGIC               = 5670;
        public const int ERR_LOCATE_OFF                     = 5671;

        public const int ERR_OPTION_FORM                    = 5700;
        public const int ERR_OPTION_VIEW_LOAD               = 5701;
        public const int ERR_SET_OPTION                     = 5702;

        public const int ERR_START_LOGVIEW_LOGIC            = 5710;
        public const int ERR_START_LOGVIEW                  = 5711;

        public const int ERR_CHANGE_ADVMODE                 = 5720;
        public const int ERR_CHANGE_STDMODE                 = 5721;

        public const int ERR_EASY_CONFIG                    = 5730;
        public const int ERR_EASY_FORM                      = 5731;
        public const int ERR_EASY_ADD_CFG                   = 5732;
        public const int ERR_MAKE_CONFIG_NOCTRL             = 5733;
        /// <summary>
        /// These two share their names with the ZENTEREX_STATUS limit codes at -100 and -103, but
        /// their values differ, so one cannot stand in for the other.
        /// </summary>
        public const int ERR_MAX_PDS_IN_ECONFIG             = 5734;
        public const int ERR_MAX_ARRAYS_DEDICATED_IN_ECONFIG = 5735;

        public const int ERR_VERSION_FORM                   = 5900;

        /// <summary>
        /// The 5990s end the range with socket, unexpected and timeout errors; ERR_UNEXPRECTED is
        /// spelled that way, and references must use that exact name.
        /// </summary>
        public const int ERR_SOCKET                         = 5990;
        public const int ERR_UNEXPRECTED                    = 5991;
        public const int ERR_SOCKET_TIMEOUT                 = 5992;

        // ZENTEREX_STATUS define
        public const int ZENTEREX_STATUS_MAX_PDS_IN_ARRAY                = -1000;
        /// <summary>
        /// These int copies equal the ZENTEREX_STATUS members of the same names, so an int status
        /// can be compared without a cast; a change to either side must be made to both.
        /// </summary>
        public const int ZENTEREX_STATUS_MAX_ARRAYS_DEDICATED            = -1001;
        public const int ZENTEREX_STATUS_LD_HAS_PARTITION                = -1002;

        public const int ZENTEREX_STATUS_SYSTEM_OS_FATAL                 = -2000;    
    }

    public enum HDD_TYPE : int
    {
        /// <summary>
        /// SAS_HDD is 0 and each later member counts up by one, ending with TYPE_UNKNOWN at 4.
        /// </summary>
        SAS_HDD = 0,
        SATA_HDD,
        SAS_SSD,
        SATA_SSD,
        TYPE_UNKNOWN
    }

    public enum CTRL_OPT_ITEM_TAG : int
    {
	    /// <summary>
	    /// Members number in declaration order from NONE 0 to STANBY_TIME 8; STANBY_TIME is the
	    /// member's actual name and must be written that way.
	    /// </summary>
	    NONE,
        INIT_PRIORITY,
	    RBLD_PRIORITY,
        CC_PRIORITY,
	    PR,
	    PR_PRIORITY,
	    BUZZER,
	    PS_DRIVES,
	    STANBY_TIME,
    }
}
