/*
 * Builds the program's shared components and wires them together as a WinForms application
 * context. The constructor creates each component, passing this object to most of them. init reads
 * network and mode settings from the config file, falling back to constant defaults, sets up the
 * bridge and event system, and subscribes the logic handlers to the events. start resets and
 * rescans the logic before starting the event system, and destory shuts that system down.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace lorsarix
{
	public class application : ApplicationContext
	{
		public zenterex.bridge svr_bridge;
		public core_logic logic;
		public cache_system cache;
		public view_controller viewctrl;
		public event_system evt_system;
		public ResourceManager edam_res;
		private inifile read_ini;
		public int port;
		public int port_listen;
		public int socket_interval;
		public bool adv_mode;

		public string ip = "127.0.0.1";

		public application()
		{
			edam_res = new ResourceManager(typeof(zenterex_resource));
			viewctrl = new view_controller(this);
			logic = new core_logic(this);
			cache = new cache_system(this);
			svr_bridge = new zenterex.bridge();
			evt_system = new event_system(this);
			read_ini = new inifile(@".\raidview.conf");
		}

		public void init()
		{
			try
			{
				// If any of the four values fails to read or convert, the catch resets all four to
				// defaults, even those already parsed.
				try
				{
					port = Convert.ToInt32(read_ini.IniReadValue("network", "port"));
					port_listen = Convert.ToInt32(read_ini.IniReadValue("network", "port_listen"));
					socket_interval = Convert.ToInt32(read_ini.IniReadValue("network", "socket_interval"));
					adv_mode = Convert.ToBoolean(read_ini.IniReadValue("special", "adv_mode"));
				}
				catch
				{
					port = ZENTEREX_CONST.DEF_ACT_PORT;
					port_listen = ZENTEREX_CONST.DEF_LISTEN_PORT;
					socket_interval = ZENTEREX_CONST.DEF_SOCKET_INTERVAL;
					adv_mode = false;
				}
				svr_bridge.setup(ip, port);
				evt_system.init(ip, port_listen);
			}
			catch { throw new socket_exception(); }
			evt_system.cache_tree_ope += new event_system.event_processor_handler(logic.cache_tree_ope_handler);
			evt_system.cache_tree += new event_system.event_processor_handler(logic.cache_tree_handler);
			evt_system.cache_ope += new event_system.event_processor_handler(logic.cache_ope_handler);
			evt_system.cache_only += new event_system.event_processor_handler(logic.cache_only_handler);
			evt_system.ope_event += new event_system.event_processor_ope_handler(logic.ope_event_handler);
			evt_system.clear_all += new event_system.event_processor_handler(logic.clear_all_handler);
			// adv_mode is false whenever the defaults were used.
			if (adv_mode)
			{
				logic.set_adv_mode();
			}
			else
			{
				logic.set_std_mode();
			}
		}

		public void start()
		{
			logic.transaction_reset();
			logic.set_host_name();
			logic.rescan();
			// The event system starts last, after the logic has been reset and rescanned.
			evt_system.start();
		}

		public void destory()
		{
			if (evt_system != null) evt_system.destory();
		}
	}
}
