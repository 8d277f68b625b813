/*
 * Maps numeric error codes from ZENTEREX_CONST to localized strings and shows them in a modal
 * error box whose title is the ERR_MESS resource. The two-argument msg_box puts the code in front
 * of the text as "<RU", the number and ">", and reads raidview.conf on every call to decide
 * whether to add the caller's error type. The one-argument msg_box shows only the mapped text. The
 * overloads share no state: each builds its own ResourceManager per call, so a new code must be
 * added to the switch of whichever overload its callers use.
 */
using System;
using System.Text;

using System.Windows.Forms;
using System.Resources;

namespace lorsarix
{
    /// <summary>
    /// Static helper that shows error dialogs. The text comes from the zenterex_resource strings,
    /// so the wording follows the UI culture.
    /// </summary>
    public static class msg_system
    {
        //=====================================================================
        // void msg_box(int err_code, string err_type) : 에러 메시지 박스 출력 함수
        //=====================================================================
        public static void msg_box(int err_code, string err_type)
        {
            // A new ResourceManager is built on each call. GetString looks the key up for the
            // current UI culture, falls back to the neutral resources, and returns null if the key
            // is found nowhere.
            ResourceManager rm = new ResourceManager(typeof(zenterex_resource));

	        // Every branch of the switch below, including default, assigns this before it is
	        // shown.
	        string msg_str = null;

	        bool msg_debugmode = false;

            inifile inifile = null;

	        {
		        // Case labels must be distinct compile-time constants, so two ZENTEREX_CONST names
		        // with the same value would stop the build. Many groups here share one resource
		        // key and differ only in the number shown in the prefix.
		        switch (err_code)
		        {
			        case ZENTEREX_CONST.ERR_FAILED_START_UTL:  // EDAMAPP 데몬 (쓰레드) 실행 실패
				        msg_str = rm.GetString("ERR_FAILED_START_UTL");
				        break;

			        case ZENTEREX_CONST.ERR_MAKE_TREEVIEW:  // 구성 완료 전에 Spare 디스크를 추가 시도함
			        case ZENTEREX_CONST.ERR_MAKE_OPEVIEW:  // 구성 완료 전에 디스크를 추가 시도함
			        case ZENTEREX_CONST.ERR_RESCAN:	// 구성 완료 전에 Spare 디스크를 제거 시도함
				        // ERR_PP_EXCEPTION is the shared text for several later groups as well.
				        // For those codes the user can tell the failures apart only by the "<RU"
				        // number.
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case ZENTEREX_CONST.ERR_DISP_CTRL_PROP:
			        case ZENTEREX_CONST.ERR_SET_CTRL_PROP:
			        case ZENTEREX_CONST.ERR_DISP_BATT_PROP:
			        case ZENTEREX_CONST.ERR_REFRESH_BATT_LOGIC:
			        case ZENTEREX_CONST.ERR_STOP_BUZZ_LOGIC:
			        case ZENTEREX_CONST.ERR_DISP_DA_PROP:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        // Codes with their own text need both a case here and a key of the same name
			        // in zenterex_resource. If the key is missing, GetString returns null.
			        case ZENTEREX_CONST.ERR_REFRESH_BATT:
				        msg_str = rm.GetString("ERR_BATTERY_REFRESH");
				        break;

			        case ZENTEREX_CONST.ERR_STOP_BUZZ:
				        msg_str = rm.GetString("ERR_STOP_BUZZ");
				        break;

			        case ZENTEREX_CONST.ERR_DISP_LD_PROP:
			        case ZENTEREX_CONST.ERR_SET_LD_PROP:
			        case ZENTEREX_CONST.ERR_MAKE_LD_SIMPLE:
			        case ZENTEREX_CONST.ERR_SIMPLE_LOAD:
			        case ZENTEREX_CONST.ERR_MAKE_LD_CUSTOM:
			        case ZENTEREX_CONST.ERR_CUSTOM_LOAD:
			        case ZENTEREX_CONST.ERR_REG_LD:
			        case ZENTEREX_CONST.ERR_REG_LD_LOAD:
			        case ZENTEREX_CONST.ERR_ADD_AR:
			        case ZENTEREX_CONST.ERR_ADD_AR_LOAD:
			        case ZENTEREX_CONST.ERR_START_INIT_LOGIC:
			        case ZENTEREX_CONST.ERR_STOP_INIT_LOGIC:
			        case ZENTEREX_CONST.ERR_DEL_LD_LOGIC:
			        case ZENTEREX_CONST.ERR_START_CC_LOGIC:
			        case ZENTEREX_CONST.ERR_STOP_CC_LOGIC:
			        case ZENTEREX_CONST.ERR_DISP_PD_PROP:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case ZENTEREX_CONST.ERR_SIMPLE_ADD_CFG:
				        msg_str = rm.GetString("ERR_SIMPLE_ADD_CFG");
				        break;

			        case ZENTEREX_CONST.ERR_CUSTOM_ADD_CFG:
				        msg_str = rm.GetString("ERR_CUSTOM_ADD_CFG");
				        break;

			        case ZENTEREX_CONST.ERR_MKSCD:
				        msg_str = rm.GetString("ERR_MKSCD");
				        break;

			        case ZENTEREX_CONST.ERR_START_INIT:
				        msg_str = rm.GetString("ERR_START_INIT");
				        break;

			        case ZENTEREX_CONST.ERR_STOP_INIT:
				        msg_str = rm.GetString("ERR_STOP_INIT");
				        break;

			        case ZENTEREX_CONST.ERR_DEL_LD:
				        msg_str = rm.GetString("ERR_DEL_LD");
				        break;

			        case ZENTEREX_CONST.ERR_DELSCD:
				        msg_str = rm.GetString("ERR_DELSCD");
				        break;

			        case ZENTEREX_CONST.ERR_START_CC:
				        msg_str = rm.GetString("ERR_START_CC");
				        break;

			        case ZENTEREX_CONST.ERR_STOP_CC:
				        msg_str = rm.GetString("ERR_STOP_CC");
				        break;

			        case ZENTEREX_CONST.ERR_START_RBD_LOGIC:
			        case ZENTEREX_CONST.ERR_STOP_RBD_LOGIC:
			        case ZENTEREX_CONST.ERR_MAKE_HSP_GLOBAL_LOG:
			        case ZENTEREX_CONST.ERR_HSP_FORM:
			        case ZENTEREX_CONST.ERR_HSP_VIEW_LOAD:
			        case ZENTEREX_CONST.ERR_CANCEL_HSP_LOGIC:
			        case ZENTEREX_CONST.ERR_MAKE_ONL_LOGIC:
			        case ZENTEREX_CONST.ERR_MAKE_OFF_LOGIC:
			        case ZENTEREX_CONST.ERR_LOCATE_ON_LOGIC:
			        case ZENTEREX_CONST.ERR_LOCATE_OFF_LOGIC:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case ZENTEREX_CONST.ERR_START_RBD:
				        msg_str = rm.GetString("ERR_START_RBD");
				        break;

			        case ZENTEREX_CONST.ERR_STOP_RBD:
				        msg_str = rm.GetString("ERR_STOP_RBD");
				        break;

			        case ZENTEREX_CONST.ERR_MAKE_HSP_GLOBAL:
				        msg_str = rm.GetString("ERR_MAKE_HSP_GLOBAL");
				        break;

			        case ZENTEREX_CONST.ERR_MAKE_HSP_DEDICATED:
				        msg_str = rm.GetString("ERR_MAKE_HSP_DEDICATED");
				        break;

			        case ZENTEREX_CONST.ERR_CANCEL_HSP:
				        msg_str = rm.GetString("ERR_CANCEL_HSP");
				        break;

			        case ZENTEREX_CONST.ERR_MAKE_ONL:
				        msg_str = rm.GetString("ERR_MAKE_ONL");
				        break;

			        case ZENTEREX_CONST.ERR_MAKE_OFF:
				        msg_str = rm.GetString("ERR_MAKE_OFF");
				        break;

			        case ZENTEREX_CONST.ERR_LOCATE_ON:
				        msg_str = rm.GetString("ERR_LOCATE_ON");
				        break;

			        case ZENTEREX_CONST.ERR_LOCATE_OFF:
				        msg_str = rm.GetString("ERR_LOCATE_OFF");
				        break;

			        case ZENTEREX_CONST.ERR_OPTION_FORM:
			        case ZENTEREX_CONST.ERR_OPTION_VIEW_LOAD:
			        case ZENTEREX_CONST.ERR_START_LOGVIEW_LOGIC:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case ZENTEREX_CONST.ERR_SET_OPTION:
				        msg_str = rm.GetString("ERR_SET_OPTION");
				        break;

			        case ZENTEREX_CONST.ERR_START_LOGVIEW:
				        msg_str = rm.GetString("ERR_START_LOGVIEW");
				        break;

			        case ZENTEREX_CONST.ERR_CHANGE_ADVMODE:
				        msg_str = rm.GetString("ERR_CHANGE_ADVMODE");
				        break;

			        case ZENTEREX_CONST.ERR_CHANGE_STDMODE:
				        msg_str = rm.GetString("ERR_CHANGE_STDMODE");
				        break;

			        case ZENTEREX_CONST.ERR_EASY_CONFIG:
			        case ZENTEREX_CONST.ERR_EASY_FORM:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case ZENTEREX_CONST.ERR_EASY_ADD_CFG:
				        msg_str = rm.GetString("ERR_EASY_ADD_CFG");
				        break;

			        case ZENTEREX_CONST.ERR_VERSION_FORM:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

                    // ERR_SOCKET is also handled in the one-argument overload. Both must be kept in step
                    // if its text changes.
                    case ZENTEREX_CONST.ERR_SOCKET:  // 소켓 에러
                        msg_str = rm.GetString("ERR_SOCKET");
                        break;

                    case ZENTEREX_CONST.ERR_UNEXPRECTED:
                        msg_str = rm.GetString("ERR_UNEXPRECTED");
                        break;

                    case ZENTEREX_CONST.ERR_SOCKET_TIMEOUT:  // 소켓 Timeout
                        msg_str = rm.GetString("ERR_SOCKET_TIMEOUT");
                        break;

			        // This branch also catches codes handled only by the one-argument overload,
			        // such as ERR_NOT_ADMIN. The prefix still shows the real number, so the code
			        // is not lost.
			        default:    // Unknown (알려지지 않은) Error Code일 때
				        msg_str = rm.GetString("UNKNOWN_TEXT");
				        break;
		        }



                // The path is relative, so it resolves against the process's current working
                // directory, not necessarily the executable's folder. A new inifile object is
                // created for every error shown, so a change to the setting takes effect without a
                // restart.
                inifile = new inifile(".\\raidview.conf");

		        // 디버그모드
		        try 
                { 
                    // Convert.ToBoolean accepts only "True" or "False" in any letter case. A value
                    // such as "1" throws FormatException, which the catch turns into false, as it
                    // does any failure while reading the file.
                    msg_debugmode = System.Convert.ToBoolean(inifile.IniReadValue("special", "msg_debugmode")); 
                } catch { 
                    msg_debugmode = false; 
                }
		        if (msg_debugmode)
		        {
			        // Example: err_code 12 with err_type "load" shows "<RU12>" and the mapped
			        // text, then a blank line, then the ERR_TYPE string followed directly by
			        // "load". No separator is added here, so any spacing must come from the
			        // resource text.
			        MessageBox.Show("<RU" + err_code.ToString() + ">" + msg_str + "\n\n" + rm.GetString("ERR_TYPE") + err_type, rm.GetString("ERR_MESS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }
		        else
		        {
			        // Outside debug mode err_type is dropped. If GetString returned null, string
			        // concatenation treats it as empty, and the box shows only "<RU", the code and
			        // ">".
			        MessageBox.Show("<RU" + err_code.ToString() + ">" + msg_str, rm.GetString("ERR_MESS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }	
	        }
        }

        public static void msg_box(int err_code)
        {
            // Unlike the two-argument overload, this one never reads raidview.conf and shows no
            // code number. When it falls to UNKNOWN_TEXT, the box gives the user no way to tell
            // which code caused it.
            ResourceManager rm = new ResourceManager(typeof(zenterex_resource));

            string msg_str = null;

	        {
		        // This switch covers a different set of codes from the two-argument overload. A
		        // code handled only there, for example ERR_REFRESH_BATT, shows UNKNOWN_TEXT here.
		        switch (err_code)
		        {
			        case ZENTEREX_CONST.ERR_UTL_ALREADY_RUN:  // 유틸리티가 이미 실행 중일 때
				        msg_str = rm.GetString("ERR_UTL_ALREADY_RUN");
				        break;

			        case ZENTEREX_CONST.ERR_NOT_ADMIN:  // 관리자 권한이 없을 때
				        msg_str = rm.GetString("ERR_NOT_ADMIN");
				        break;

			        case ZENTEREX_CONST.ERR_SYSTEM_OS_FATAL:  // 시스템 파일 에러
				        msg_str = rm.GetString("ERR_SYSTEM_OS_FATAL");
				        break;

			        // As in the other overload, each resource key carries the same name as its
			        // constant, so zenterex_resource must hold every name used in this switch.
			        case ZENTEREX_CONST.ERR_MAX_PDS_IN_MKLDS:  // LD 생성시 PD가 꽉찼을 때 (SIMPLE 구성)
				        msg_str = rm.GetString("ERR_MAX_PDS_IN_MKLDS");
				        break;

			        case ZENTEREX_CONST.ERR_MAX_PDS_IN_MKLDC:  // SCD 생성시 PD가 꽉찼을 때 
				        msg_str = rm.GetString("ERR_MAX_PDS_IN_MKLDC");
				        break;

			        case ZENTEREX_CONST.ERR_MAKE_LD_NOPD:  // LD 생성시 PD가 부족할 때 (ADVANCED 구성)
				        msg_str = rm.GetString("ERR_MAKE_LD_NOPD");
				        break;

			        case ZENTEREX_CONST.ERR_MKSCD_NOPD:  // SCD 생성시 PD가 부족할 때
				        msg_str = rm.GetString("ERR_MKSCD_NOPD");
				        break;

			        case ZENTEREX_CONST.ERR_START_INIT_PARTITION:  // 잘못된 PD를 초기화 시킬 때
				        msg_str = rm.GetString("ERR_START_INIT_PARTITION");
				        break;

			        case ZENTEREX_CONST.ERR_DEL_LD_PARTITION:  // 잘못된 LD를 삭제시킬 때
				        msg_str = rm.GetString("ERR_DEL_LD_PARTITION");
				        break;

			        case ZENTEREX_CONST.ERR_DEL_LD_END_AR:  // 조건 미충족으로 인해 LD를 삭제할 수 없을 때
				        msg_str = rm.GetString("ERR_DEL_LD_END_AR");
				        break;

			        case ZENTEREX_CONST.ERR_ALREADY_INIT:  // 이미 초기화되어 있을 때
				        msg_str = rm.GetString("ERR_ALREADY_INIT");
				        break;

			        case ZENTEREX_CONST.ERR_ALREADY_RBD:  // 이미 복원 중일 때
				        msg_str = rm.GetString("ERR_ALREADY_RBD");
				        break;

			        case ZENTEREX_CONST.ERR_ALREADY_CC:  // 이미 일관성 체크중일 때
				        msg_str = rm.GetString("ERR_ALREADY_CC");
				        break;

			        case ZENTEREX_CONST.ERR_NO_ARRAY:  // AR이 존재하지 않을 때
				        msg_str = rm.GetString("ERR_NO_ARRAY");
				        break;

			        case ZENTEREX_CONST.ERR_MAX_ARRAYS_DEDICATED_IN_HSP:  // Dedicated HSP 생성 최대 AR 개수 초과
				        msg_str = rm.GetString("ERR_MAX_ARRAYS_DEDICATED_IN_HSP");
				        break;

			        case ZENTEREX_CONST.ERR_MAKE_CONFIG_NOCTRL:  // 구성을 위한 Controller가 존재하지 않을 때
				        msg_str = rm.GetString("ERR_MAKE_CONFIG_NOCTRL");
				        break;

			        case ZENTEREX_CONST.ERR_MAX_PDS_IN_ECONFIG:  // EASY CONFIG시 총 디스크 개수 초과
				        msg_str = rm.GetString("ERR_MAX_PDS_IN_ECONFIG");
				        break;

			        case ZENTEREX_CONST.ERR_MAX_ARRAYS_DEDICATED_IN_ECONFIG:  // EASY CONFIG시 Dedicated HSP 최대 개수 초과
				        msg_str = rm.GetString("ERR_MAX_ARRAYS_DEDICATED_IN_ECONFIG");
				        break;


			        case ZENTEREX_CONST.ERR_SOCKET:  // 소켓 에러
				        msg_str = rm.GetString("ERR_SOCKET");
				        break;

			   
			        default:    // Unknown (알려지지 않은) Error Code일 때
				        msg_str = rm.GetString("UNKNOWN_TEXT");
				        break;
		        }
		        // MessageBox.Show is modal and blocks the calling thread until the user presses
		        // OK. The title comes from the same ERR_MESS key used by the two-argument
		        // overload.
		        MessageBox.Show(msg_str, rm.GetString("ERR_MESS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }
        }

    }
}
