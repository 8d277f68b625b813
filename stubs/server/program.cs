// Stand-in for the management server: console entry.
// mono stand_in_server.exe [port] [event_port]   (defaults 5016 and 5017; 0 = any free port)
using System;
using System.Threading;

namespace stand_in_server
{
	public static class program
	{
		public static void Main( string[] args )
		{
			server s = new server( args.Length > 0 ? int.Parse( args[0] ) : 5016 , args.Length > 1 ? int.Parse( args[1] ) : 5017 );
			s.verbose = true;
			s.start();
			Console.WriteLine( "stand-in server on 127.0.0.1: port {0}, event port {1}" , s.port , s.event_port );
			Thread.Sleep( Timeout.Infinite );
		}
	}
}
