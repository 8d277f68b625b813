using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lorsarix;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as entry.cs joins it (application, init, start, Application.Run), on a UI thread of
/// its own, against the stand-in server on free ports named in a raidview.conf of its own.
/// </summary>
public class program : IDisposable
{
	public stand_in server;
	public application app;
	public fm_main form;
	Thread thread;
	string old_dir;

	public program(string special = "adv_mode=false")
	{
		server = new stand_in();
		old_dir = Environment.CurrentDirectory;
		string dir = Path.Combine(Path.GetTempPath(), "lorsarix_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "raidview.conf"), "[network]\nport=" + server.port + "\nport_listen=" + server.port_listen
			+ "\nsocket_interval=200\n[special]\n" + special + "\nmsg_debugmode=false\n");
		// The application reads raidview.conf from the current directory, so this must come before
		// the thread starts.
		Environment.CurrentDirectory = dir;
		var ready = new ManualResetEvent(false);
		Exception failure = null;
		thread = new Thread(() => {
			try
			{
				app = new application();
				app.init();
				app.start();
				form = app.viewctrl.form_main;
				app.MainForm = form;
				// ready is set either on first Shown or in the catch, so a startup exception
				// surfaces from the constructor as the inner exception.
				form.Shown += (s, e) => ready.Set();
				Application.Run(app);
			}
			catch (Exception x) { failure = x; ready.Set(); }
		});
		thread.SetApartmentState(ApartmentState.STA);
		// A background thread cannot keep the test process alive if the loop never ends.
		thread.IsBackground = true;
		thread.Start();
		if (!ready.WaitOne(60000) || failure != null) throw new Exception("the program did not start", failure);
	}

	public T ui<T>(Func<T> f) { return (T)form.Invoke(f); }

	public void ui(Action a) { form.Invoke(a); }

	public void wait_until(Func<bool> cond, int ms = 15000)
	{
		// The condition is evaluated on the form's thread every 100 ms until it holds or the time
		// runs out.
		for (var end = DateTime.Now.AddMilliseconds(ms); !ui(cond); Thread.Sleep(100))
			if (DateTime.Now > end) throw new TimeoutException("condition not met in " + ms + " ms");
	}

	public Form open_form<T>()
	{
		Form found = null;
		wait_until(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is T && f.Visible)) != null);
		return found;
	}

	/// <summary>
	/// Waits for a message box, answers it with the button of that result, and returns its text.
	/// </summary>
	public string close_message_box(DialogResult answer = DialogResult.OK)
	{
		Form box = null;
		wait_until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
		return ui(() => {
			// The box's text is read from its private field msgbox_text.
			string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			// Mono's Yes button carries no DialogResult: it is found by its text.
			Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer || b.Text.Replace("&", "") == answer.ToString());
			if (button != null) button.PerformClick(); else box.Close();
			return text;
		});
	}

	public edamtreenode find_node(edamtreenode.NODE_TYPE type, int no)
	{
		return ui(() => find(form.treeView_main.Nodes, (int)type, no));
	}

	static edamtreenode find(TreeNodeCollection nodes, int type, int no)
	{
		foreach (edamtreenode node in nodes)
		{
			// Depth-first, pre-order search: the first node matching both type and number is
			// returned, or null if none matches.
			if (node.type == type && node.no == no) return node;
			edamtreenode found = find(node.Nodes, type, no);
			if (found != null) return found;
		}
		return null;
	}

	public void Dispose()
	{
		try
		{
			// Close is posted rather than invoked, and the join waits up to 10 seconds. The
			// finally still stops the server and restores the directory if these steps throw.
			if (thread.IsAlive) form.BeginInvoke(new Action(() => form.Close()));
			thread.Join(10000);
			app.destory();
		}
		finally
		{
			server.Dispose();
			Environment.CurrentDirectory = old_dir;
		}
	}
}
