/*
 * Starts the program on a single-threaded apartment thread, but only for an administrator and only
 * if no other instance holds the global named mutex; it then builds, initializes and starts the
 * application and runs its message loop. Startup errors other than the two socket exceptions are
 * wrapped in failstart_exception, and each kind of failure ends in its own message box. Afterwards
 * the mutex is closed and the application destroyed, whatever the outcome.
 */
using System;
using System.Threading;

namespace lorsarix{
	static class entry{
		[STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
			System.Threading.Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

			Mutex mutex = null;
			System.Security.Principal.WindowsIdentity id = System.Security.Principal.WindowsIdentity.GetCurrent();
			System.Security.Principal.WindowsPrincipal wp = new System.Security.Principal.WindowsPrincipal(id);
			application app = null;
			
			try{
				System.Windows.Forms.Application.EnableVisualStyles();
				System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

				if(wp.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator) == true){
					// The Global\\ prefix puts the name in the global namespace, so an instance in
					// another logon session also finds it taken.
					mutex = new Mutex(false, "Global\\7C50981C-AAEC-4cbe-8A21-CDE5DCE92FCC");
					// A zero timeout tests ownership without blocking.
					if(mutex.WaitOne(0, false) == true){
						try{
							app = new application();
							app.init();
							app.start();
						}
						catch(socket_exception)	{
							throw;
						}
						catch(zenterex.socket_timeout_exception)	{
							throw;
						}
						catch(Exception x){
							throw new failstart_exception(x);
						}

						// With MainForm set, closing that form ends Application.Run.
						app.MainForm = app.viewctrl.form_main;
						try{ System.Windows.Forms.Application.Run(app); }
						finally{ mutex.ReleaseMutex(); }
					}
					else{
						msg_system.msg_box(ZENTEREX_CONST.ERR_UTL_ALREADY_RUN);
					}
				}
				else
					msg_system.msg_box(ZENTEREX_CONST.ERR_NOT_ADMIN);
			}
			catch(zenterex.socket_timeout_exception x)	{ msg_system.msg_box(ZENTEREX_CONST.ERR_SOCKET_TIMEOUT, x.ToString()); }
			catch(socket_exception x)	{ msg_system.msg_box(ZENTEREX_CONST.ERR_SOCKET, x.ToString()); }
			catch(failstart_exception x){ msg_system.msg_box(ZENTEREX_CONST.ERR_FAILED_START_UTL, x.ToString()); }
			catch(Exception x)			{ msg_system.msg_box(ZENTEREX_CONST.ERR_UNEXPRECTED, x.ToString()); }
			finally{
				if(mutex != null) mutex.Close();
				if(app   != null) app.destory();
			}
		}

		//-- エラー処理
		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs error){
			throw error.Exception;
		}
		
		public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs error){
			Exception ex = error.ExceptionObject as Exception;
			if (ex != null){
    			throw ex;
			}
		}
	}
}
