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
            // A new ResourceManager is built on every call. Each lookup goes through the current
            // UI culture and falls back to the neutral resources.
            ResourceManager rm = new ResourceManager(typeof(zenterex_resource));

	        string msg_str = null;

	        bool msg_debugmode = false;

            inifile inifile = null;

	        {
		        // Codes with no key of their own share ERR_PP_EXCEPTION. Codes not listed here
		        // fall to UNKNOWN_TEXT, so the dialog text is never chosen by accident.
		        switch (err_code)
		        {
			        case 5000:  // EDAMAPP 데몬 (쓰레드) 실행 실패
				        msg_str = rm.GetString("ERR_FAILED_START_UTL");
				        break;

			        case 5010:  // 구성 완료 전에 Spare 디스크를 추가 시도함
			        case 5020:  // 구성 완료 전에 디스크를 추가 시도함
			        case 5030:	// 구성 완료 전에 Spare 디스크를 제거 시도함
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case 5300:
			        case 5301:
			        case 5302:
			        case 5304:
			        case 5310:
			        case 5400:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case 5303:
				        msg_str = rm.GetString("ERR_BATTERY_REFRESH");
				        break;

			        case 5311:
				        msg_str = rm.GetString("ERR_STOP_BUZZ");
				        break;

			        case 5500:
			        case 5501:
			        case 5510:
			        case 5511:
			        case 5520:
			        case 5521:
			        case 5523:
			        case 5524:
			        case 5525:
			        case 5526:
			        case 5540:
			        case 5542:
			        case 5550:
			        case 5560:
			        case 5562:
			        case 5600:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case 5512:
				        msg_str = rm.GetString("ERR_SIMPLE_ADD_CFG");
				        break;

			        case 5522:
				        msg_str = rm.GetString("ERR_CUSTOM_ADD_CFG");
				        break;

			        case 5528:
				        msg_str = rm.GetString("ERR_MKSCD");
				        break;

			        case 5541:
				        msg_str = rm.GetString("ERR_START_INIT");
				        break;

			        case 5543:
				        msg_str = rm.GetString("ERR_STOP_INIT");
				        break;

			        case 5551:
				        msg_str = rm.GetString("ERR_DEL_LD");
				        break;

			        case 5554:
				        msg_str = rm.GetString("ERR_DELSCD");
				        break;

			        case 5561:
				        msg_str = rm.GetString("ERR_START_CC");
				        break;

			        case 5563:
				        msg_str = rm.GetString("ERR_STOP_CC");
				        break;

			        case 5610:
			        case 5612:
			        case 5620:
			        case 5622:
			        case 5623:
			        case 5630:
			        case 5640:
			        case 5650:
			        case 5660:
			        case 5670:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case 5611:
				        msg_str = rm.GetString("ERR_START_RBD");
				        break;

			        case 5613:
				        msg_str = rm.GetString("ERR_STOP_RBD");
				        break;

			        case 5621:
				        msg_str = rm.GetString("ERR_MAKE_HSP_GLOBAL");
				        break;

			        case 5624:
				        msg_str = rm.GetString("ERR_MAKE_HSP_DEDICATED");
				        break;

			        case 5631:
				        msg_str = rm.GetString("ERR_CANCEL_HSP");
				        break;

			        case 5641:
				        msg_str = rm.GetString("ERR_MAKE_ONL");
				        break;

			        case 5651:
				        msg_str = rm.GetString("ERR_MAKE_OFF");
				        break;

			        case 5661:
				        msg_str = rm.GetString("ERR_LOCATE_ON");
				        break;

			        case 5671:
				        msg_str = rm.GetString("ERR_LOCATE_OFF");
				        break;

			        case 5700:
			        case 5701:
			        case 5710:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case 5702:
				        msg_str = rm.GetString("ERR_SET_OPTION");
				        break;

			        case 5711:
				        msg_str = rm.GetString("ERR_START_LOGVIEW");
				        break;

			        case 5720:
				        msg_str = rm.GetString("ERR_CHANGE_ADVMODE");
				        break;

			        case 5721:
				        msg_str = rm.GetString("ERR_CHANGE_STDMODE");
				        break;

			        case 5730:
			        case 5731:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

			        case 5732:
				        msg_str = rm.GetString("ERR_EASY_ADD_CFG");
				        break;

			        case 5900:
				        msg_str = rm.GetString("ERR_PP_EXCEPTION");
				        break;

                    // 5990 is also handled in the one-argument overload. Both must be kept in step
                    // if its text changes.
                    case 5990:  // 소켓 에러
                        msg_str = rm.GetString("ERR_SOCKET");
                        break;

                    // The key is spelled "ERR_UNEXPRECTED", so it must match the resource name
                    // exactly. GetString returns null for a missing key, and the dialog then shows
                    // only the code prefix.
                    case 5991:
                        msg_str = rm.GetString("ERR_UNEXPRECTED");
                        break;

                    case 5992:  // 소켓 Timeout
                        msg_str = rm.GetString("ERR_SOCKET_TIMEOUT");
                        break;

			        default:    // Unknown (알려지지 않은) Error Code일 때
				        msg_str = rm.GetString("UNKNOWN_TEXT");
				        break;
		        }



                // The path is relative, so it resolves against the process working directory, not
                // the executable folder.
                inifile = new inifile(".\\raidview.conf");

		        // 디버그모드
		        try 
                { 
                    // Debug mode is on only if the value parses as "True" or "False", in any case,
                    // and is true. A missing file, a missing key or any other text throws, and the
                    // catch turns that into false.
                    msg_debugmode = System.Convert.ToBoolean(inifile.IniReadValue("special", "msg_debugmode")); 
                } catch { 
                    msg_debugmode = false; 
                }
		        // Only in debug mode does the caller's err_type appear, under the ERR_TYPE label.
		        // In both branches the code is prefixed, e.g. 5303 gives "<RU5303>" followed by
		        // the battery refresh text.
		        if (msg_debugmode)
		        {
			        MessageBox.Show("<RU" + err_code.ToString() + ">" + msg_str + "\n\n" + rm.GetString("ERR_TYPE") + err_type, rm.GetString("ERR_MESS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }
		        else
		        {
			        MessageBox.Show("<RU" + err_code.ToString() + ">" + msg_str, rm.GetString("ERR_MESS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }	
	        }
        }

        /// <summary>
        /// Overload for errors the user can act on, such as already running, no admin rights or too
        /// few disks. It reads no configuration, and the dialog shows the localized text without
        /// the "&lt;RU…&gt;" code prefix.
        /// </summary>
        public static void msg_box(int err_code)
        {
            ResourceManager rm = new ResourceManager(typeof(zenterex_resource));

            string msg_str = null;

	        {
		        // This switch covers a different set of codes from the two-argument overload. A
		        // code handled only there, for example 5303, shows UNKNOWN_TEXT here.
		        switch (err_code)
		        {
			        case 5001:  // 유틸리티가 이미 실행 중일 때
				        msg_str = rm.GetString("ERR_UTL_ALREADY_RUN");
				        break;

			        case 5002:  // 관리자 권한이 없을 때
				        msg_str = rm.GetString("ERR_NOT_ADMIN");
				        break;

			        case 5040:  // 시스템 파일 에러
				        msg_str = rm.GetString("ERR_SYSTEM_OS_FATAL");
				        break;

			        case 5513:  // LD 생성시 PD가 꽉찼을 때 (SIMPLE 구성)
				        msg_str = rm.GetString("ERR_MAX_PDS_IN_MKLDS");
				        break;

			        case 5527:  // SCD 생성시 PD가 꽉찼을 때 
				        msg_str = rm.GetString("ERR_MAX_PDS_IN_MKLDC");
				        break;

			        case 5530:  // LD 생성시 PD가 부족할 때 (ADVANCED 구성)
				        msg_str = rm.GetString("ERR_MAKE_LD_NOPD");
				        break;

			        case 5531:  // SCD 생성시 PD가 부족할 때
				        msg_str = rm.GetString("ERR_MKSCD_NOPD");
				        break;

			        case 5545:  // 잘못된 PD를 초기화 시킬 때
				        msg_str = rm.GetString("ERR_START_INIT_PARTITION");
				        break;

			        case 5552:  // 잘못된 LD를 삭제시킬 때
				        msg_str = rm.GetString("ERR_DEL_LD_PARTITION");
				        break;

			        case 5553:  // 조건 미충족으로 인해 LD를 삭제할 수 없을 때
				        msg_str = rm.GetString("ERR_DEL_LD_END_AR");
				        break;

			        case 5544:  // 이미 초기화되어 있을 때
				        msg_str = rm.GetString("ERR_ALREADY_INIT");
				        break;

			        case 5614:  // 이미 복원 중일 때
				        msg_str = rm.GetString("ERR_ALREADY_RBD");
				        break;

			        case 5564:  // 이미 일관성 체크중일 때
				        msg_str = rm.GetString("ERR_ALREADY_CC");
				        break;

			        case 5625:  // AR이 존재하지 않을 때
				        msg_str = rm.GetString("ERR_NO_ARRAY");
				        break;

			        case 5626:  // Dedicated HSP 생성 최대 AR 개수 초과
				        msg_str = rm.GetString("ERR_MAX_ARRAYS_DEDICATED_IN_HSP");
				        break;

			        case 5733:  // 구성을 위한 Controller가 존재하지 않을 때
				        msg_str = rm.GetString("ERR_MAKE_CONFIG_NOCTRL");
				        break;

			        case 5734:  // EASY CONFIG시 총 디스크 개수 초과
				        msg_str = rm.GetString("ERR_MAX_PDS_IN_ECONFIG");
				        break;

			        case 5735:  // EASY CONFIG시 Dedicated HSP 최대 개수 초과
				        msg_str = rm.GetString("ERR_MAX_ARRAYS_DEDICATED_IN_ECONFIG");
				        break;


			        case 5990:  // 소켓 에러
				        msg_str = rm.GetString("ERR_SOCKET");
				        break;

			   
			        default:    // Unknown (알려지지 않은) Error Code일 때
				        msg_str = rm.GetString("UNKNOWN_TEXT");
				        break;
		        }
		        // The dialog is modal, so the caller's thread blocks until OK is pressed.
		        MessageBox.Show(msg_str, rm.GetString("ERR_MESS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }
        }

    }
}
