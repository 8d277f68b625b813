// The Windows calls under Mono (stubs/win32): raidview.conf read by application.init and msg_system,
// the event listener's PostMessage to the main form, and a normal exit of the real program.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using lorsarix;
using Xunit;

public class win32_test
{
	/// <summary>
	/// Expected texts come from the application's own resource table, so they match the strings the
	/// program shows.
	/// </summary>
	static ResourceManager res = new ResourceManager(typeof(application).Assembly.GetType("lorsarix.zenterex_resource"));

	/// <summary>
	/// Writes the same file that program writes, but with the interval and mode chosen by the
	/// caller.
	/// </summary>
	static string conf_dir(stand_in server, string interval, string adv_mode)
	{
		string dir = Path.Combine(Path.GetTempPath(), "lorsarix_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "raidview.conf"), "[network]\nport=" + server.port + "\nport_listen=" + server.port_listen
			+ "\nsocket_interval=" + interval + "\n[special]\nadv_mode=" + adv_mode + "\nmsg_debugmode=false\n");
		return dir;
	}

	[Fact]
	public void init_takes_ports_interval_and_mode_from_raidview_conf()
	{
		using (var p = new program("adv_mode=true"))
		{
			Assert.Equal(p.server.port, p.app.port);
			Assert.Equal(p.server.port_listen, p.app.port_listen);
			// 200 is the interval program writes, and adv_mode=true makes run_mode return true.
			Assert.Equal(200, p.app.socket_interval);
			Assert.True(p.app.logic.run_mode());
		}
	}

	[Fact]
	public void an_unparsable_value_gives_all_four_defaults()
	{
		string old_dir = Environment.CurrentDirectory;
		using (var server = new stand_in())
		{
			// adv_mode=yes is unparsable, and the test expects the ports, interval and mode all to
			// fall back to defaults, although the ports in the file are valid.
			Environment.CurrentDirectory = conf_dir(server, "200", "yes");
			var app = new application();
			try
			{
				// init may throw socket_exception; ignoring it lets the values already set still
				// be checked.
				try { app.init(); } catch (socket_exception) { }
				Assert.Equal(new[] { 5016, 5017, 1000 }, new[] { app.port, app.port_listen, app.socket_interval });
				Assert.False(app.adv_mode);
			}
			finally
			{
				// Because init may have been cut short, the bridge and main form are released here
				// by hand.
				app.destory();
				app.svr_bridge.destroy();
				app.viewctrl.form_main.Dispose();
				Environment.CurrentDirectory = old_dir;
			}
		}
	}

	[Fact]
	public void msg_debugmode_adds_the_callers_error_type_to_the_message()
	{
		using (var p = new program())
		{
			// The relative path resolves to the file program wrote, and the running program is
			// expected to pick up the change.
			new inifile(@".\raidview.conf").IniWriteValue("special", "msg_debugmode", "true");
			p.form.BeginInvoke(new Action(() => msg_system.msg_box(5303, "refresh")));
			// With debug mode on, the message reads: the code tagged RU in angle brackets, the
			// resource text, a blank line, then ERR_TYPE and the caller's error type.
			Assert.Equal("<RU5303>" + res.GetString("ERR_BATTERY_REFRESH") + "\n\n" + res.GetString("ERR_TYPE") + "refresh", p.close_message_box());
		}
	}

	[Fact]
	public void losing_the_server_posts_the_lost_connection_message_to_the_main_form()
	{
		using (var p = new program())
		{
			p.server.server.stop();
			Assert.Equal(res.GetString("ERR_SOCKET"), p.close_message_box());
			for (var end = DateTime.Now.AddSeconds(15); !p.form.IsDisposed && DateTime.Now < end; Thread.Sleep(100)) { }
			Assert.True(p.form.IsDisposed);
		}
	}

	[Fact]
	public void closing_the_main_window_ends_the_program_with_code_0()
	{
		using (var server = new stand_in())
		{
			string title = res.GetString("APP_NAME");
			// Windows with this title that already exist are recorded, so only a window of the new
			// process is picked.
			var before = x11.windows(title);
			var start = new ProcessStartInfo("mono", "\"" + typeof(application).Assembly.Location + "\"")
				{ WorkingDirectory = conf_dir(server, "1000", "false"), UseShellExecute = false, RedirectStandardError = true };
			var errors = new System.Text.StringBuilder();
			using (var proc = Process.Start(start))
			{
				proc.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
				proc.BeginErrorReadLine();
				try
				{
					IntPtr window = IntPtr.Zero;
					// Polls every 200 ms for up to 60 seconds and stops early if the process
					// exits; captured stderr goes into the failure messages.
					for (var end = DateTime.Now.AddSeconds(60); window == IntPtr.Zero && DateTime.Now < end && !proc.HasExited; Thread.Sleep(200))
						window = x11.windows(title).Except(before).FirstOrDefault();
					Assert.True(window != IntPtr.Zero, "no main window; " + errors);
					x11.close(window);
					Assert.True(proc.WaitForExit(30000));
					Assert.True(proc.ExitCode == 0, "exit code " + proc.ExitCode + "; " + errors);
				}
				finally
				{
					if (!proc.HasExited) proc.Kill();
				}
			}
		}
	}

	/// <summary>
	/// What a window manager does: finds the top-level windows by title and asks one to close
	/// (WM_DELETE_WINDOW).
	/// </summary>
	static class x11
	{
		[DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
		[DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
		[DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int n);
		[DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
		[DllImport("libX11.so.6")] static extern int XFree(IntPtr data);
		[DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool only_if_exists);
		[DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr w, bool propagate, IntPtr mask, ref client_message e);

		/// <summary>
		/// Size 192 matches an X event on a 64-bit system, so XSendEvent reads a full event; l0 to
		/// l4 are the long data slots of a client message.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 192)]
		struct client_message
		{
			public int type;
			public IntPtr serial;
			public int send_event;
			public IntPtr display;
			public IntPtr window;
			public IntPtr message_type;
			public int format;
			public IntPtr l0, l1, l2, l3, l4;
		}

		public static List<IntPtr> windows(string title)
		{
			var found = new List<IntPtr>();
			IntPtr d = XOpenDisplay(IntPtr.Zero), root, parent, children, name;
			int n;
			// Only the root's direct children are examined; children holds n window IDs, read at
			// pointer stride and freed afterwards.
			XQueryTree(d, XDefaultRootWindow(d), out root, out parent, out children, out n);
			for (int i = 0; i < n; i++)
			{
				IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
				if (XFetchName(d, w, out name) != 0)
				{
					if (Marshal.PtrToStringAnsi(name) == title) found.Add(w);
					XFree(name);
				}
			}
			if (children != IntPtr.Zero) XFree(children);
			XCloseDisplay(d);
			return found;
		}

		public static void close(IntPtr w)
		{
			IntPtr d = XOpenDisplay(IntPtr.Zero);
			// Type 33 is ClientMessage; a WM_PROTOCOLS message with WM_DELETE_WINDOW in its first
			// slot asks the window to close, as a window manager does.
			var e = new client_message { type = 33, display = d, window = w, format = 32,
				message_type = XInternAtom(d, "WM_PROTOCOLS", false), l0 = XInternAtom(d, "WM_DELETE_WINDOW", false) };
			XSendEvent(d, w, false, IntPtr.Zero, ref e);
			XCloseDisplay(d);
		}
	}
}
