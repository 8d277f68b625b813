// Runs the stand-in management server (stubs/server) in this process on free ports.
using System;

public class stand_in : IDisposable
{
	public stand_in_server.server server;
	public int port;
	public int port_listen;

	public stand_in()
	{
		server = new stand_in_server.server( 0 , 0 );
		server.start();
		port = server.port;
		port_listen = server.event_port;
	}

	public void Dispose()
	{
		server.stop();
	}
}
