using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using lorsarix;
using Xunit;

// Drives event_system through its listener with a raw event channel; the handlers record their calls.
public class event_system_test
{
    application app;
    Socket channel;
    List<string> log = new List<string>();
    List<int> threads = new List<int>();

    void start()
    {
        app = new application();
        app.socket_interval = 60000;    // only a wake-up processes the queue during a test
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        app.evt_system.init("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        channel = server.AcceptSocket();
        server.Stop();
        app.evt_system.cache_tree_ope += () => record("cache_tree_ope");
        app.evt_system.cache_tree += () => record("cache_tree");
        app.evt_system.cache_ope += () => record("cache_ope");
        app.evt_system.cache_only += () => record("cache_only");
        app.evt_system.ope_event += (t, r, c, n, id) => record("ope " + t + " " + r + " " + c + " " + n + " " + id);
        app.evt_system.start();
    }

    void record(string s) { log.Add(s); threads.Add(Thread.CurrentThread.ManagedThreadId); }

    // Header: "EDAMSV" at 8, code at 20, payload size at 24; payload: ctrl_no, -, sub_no, sub_id.
    void send(int code, int ctrl, int sub)
    {
        byte[] b = new byte[56];
        System.Text.Encoding.ASCII.GetBytes("EDAMSV").CopyTo(b, 8);
        put(b, 20, code); put(b, 24, 28); put(b, 28, ctrl); put(b, 36, sub);
        System.Text.Encoding.ASCII.GetBytes("PD01").CopyTo(b, 40);
        channel.Send(b);
    }
    static void put(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

    // The handlers run on this (the form's) thread, so its messages are pumped while waiting.
    void pump(int ms, int until_count)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end && log.Count < until_count) { Application.DoEvents(); Thread.Sleep(10); }
    }

    [Fact]
    public void event_system_immediate_code_runs_one_refresh_then_ope_events_on_form_thread()
    {
        start();
        try
        {
            send(unchecked((int)0xC208819B), 1, 4);    // CCHECK_FAILED
            send(0x44848132, 1, 5);                    // RBLD_STARTED (SYS_COUNT bit)
            send(0x42080195, 1, 2);                    // INIT_DONE, immediate
            pump(5000, 4);
            Assert.Equal(new[] { "cache_tree_ope", "ope 2 2 1 4 PD01", "ope 3 4 1 5 PD01", "ope 1 1 1 2 PD01" }, log);
            Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
        }
        finally { app.destory(); }
    }

    [Fact]
    public void event_system_waits_for_cycle_and_never_sees_update_none_code()
    {
        start();
        try
        {
            send(0x4104813F, 0, 1);                    // PD_CORRECTABLE_MEDIUM_ERROR: UPDATE_NONE, dropped
            send(0x42084198, 0, 3);                    // INIT_PROGRESS, not immediate
            pump(500, 1);
            Assert.Empty(log);
            send(0x42080195, 0, 3);                    // INIT_DONE wakes the processor
            pump(5000, 2);
            pump(200, 3);
            Assert.Equal(new[] { "ope 1 5 0 3 PD01", "ope 1 1 0 3 PD01" }, log);
        }
        finally { app.destory(); }
    }
}
