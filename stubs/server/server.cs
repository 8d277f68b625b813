// Stand-in for the management server, the service that commands the RAID controllers and is
// not rebuilt here. It speaks the protocol of /work/shared/protocol.md over two TCP ports on
// 127.0.0.1: requests and replies on port, events on event_port. Its own encoding, no client code.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace stand_in_server
{
	public class server
	{
		public int port;
		public int event_port;
		public bool verbose;

		private const int ERR_INVALID_DATA = 4;
		private model m = new model();
		private TcpListener rpc_listener;
		private TcpListener evt_listener;
		private List<Socket> rpc_conns = new List<Socket>();
		private List<Socket> evt_conns = new List<Socket>();
		private Timer ticker;

		// Port 0 lets the system pick; start() then stores the port taken.
		public server( int port , int event_port )
		{
			this.port = port;
			this.event_port = event_port;
		}

		public void start()
		{
			rpc_listener = new TcpListener( IPAddress.Loopback , port );
			rpc_listener.Start();
			port = ((IPEndPoint)rpc_listener.LocalEndpoint).Port;
			evt_listener = new TcpListener( IPAddress.Loopback , event_port );
			evt_listener.Start();
			event_port = ((IPEndPoint)evt_listener.LocalEndpoint).Port;
			background( () => accept( rpc_listener , rpc_conns , true ) );
			background( () => accept( evt_listener , evt_conns , false ) );
			ticker = new Timer( tick , null , 1000 , 1000 );
		}

		// Closes both listeners and every open connection, so clients see the connection lost.
		public void stop()
		{
			ticker.Dispose();
			rpc_listener.Stop();
			evt_listener.Stop();
			foreach( List<Socket> conns in new[] { rpc_conns , evt_conns } )
			{
				lock( conns )
				{
					foreach( Socket s in conns )
					{
						close( s );
					}
					conns.Clear();
				}
			}
		}

		private static void background( ThreadStart body )
		{
			Thread t = new Thread( body );
			t.IsBackground = true;
			t.Start();
		}

		private static void close( Socket s )
		{
			try
			{
				s.Shutdown( SocketShutdown.Both );
			}
			catch( Exception )
			{
			}
			s.Close();
		}

		private void accept( TcpListener listener , List<Socket> conns , bool rpc )
		{
			while( true )
			{
				Socket s;
				try
				{
					s = listener.AcceptSocket();
				}
				catch( Exception )
				{
					return;		// stopped
				}
				lock( conns )
				{
					conns.Add( s );
				}
				if( rpc )
				{
					background( () => serve( s ) );
				}
			}
		}

		// One request, one reply, in order; the events a request caused go out after its reply.
		private void serve( Socket s )
		{
			try
			{
				byte[] head;
				while( (head = read( s , 32 )) != null )
				{
					int major = get_int( head , 0 );
					int minor = get_int( head , 4 );
					string name = Encoding.ASCII.GetString( head , 8 , 8 ).TrimEnd( '\0' );
					int sys_count = get_int( head , 16 );
					int op = get_int( head , 20 );
					int len = get_int( head , 24 );
					if( len < 0 || len > 64 * 1024 * 1024 )
					{
						break;
					}
					byte[] body = read( s , len );
					if( body == null )
					{
						break;
					}

					wire_writer reply = new wire_writer();
					int ret;
					int generation;
					List<evt> events;
					lock( m )
					{
						if( name != "EDAMAPP" || major != 2 || minor != 0 )
						{
							ret = ERR_INVALID_DATA;
						}
						else
						{
							ret = m.execute( op , sys_count , body , reply );
						}
						events = m.take_events();
						generation = m.sys_count;
					}
					if( verbose )
					{
						Console.WriteLine( "op 0x{0:X8} sys_count {1} body {2} -> ret {3}, generation {4}" , op , sys_count , len , ret , generation );
					}

					wire_writer frame = new wire_writer();
					frame.put_int( 2 );
					frame.put_int( 0 );
					frame.put_text( "EDAMSV" , 8 );
					frame.put_int( generation );
					frame.put_int( op );
					frame.put_int( ret == 0 ? reply.data.Count : 0 );
					frame.put_int( ret );
					if( ret == 0 )
					{
						frame.data.AddRange( reply.data );
					}
					s.Send( frame.data.ToArray() );
					send_events( events , generation );
				}
			}
			catch( Exception )
			{
			}
			lock( rpc_conns )
			{
				rpc_conns.Remove( s );
			}
			close( s );
		}

		private void tick( object state )
		{
			List<evt> events;
			int generation;
			lock( m )
			{
				try
				{
					m.tick();
				}
				catch( Exception e )
				{
					Console.WriteLine( "tick: " + e );
				}
				events = m.take_events();
				generation = m.sys_count;
			}
			send_events( events , generation );
		}

		// 28-byte header (signature at 8, code at 20, size at 24), then ctrl_no, 0, sub_no, sub_id[16].
		private void send_events( List<evt> events , int generation )
		{
			foreach( evt e in events )
			{
				if( verbose )
				{
					Console.WriteLine( "  event 0x{0:X8} sub_no {1} {2}" , e.code , e.sub_no , e.sub_id );
				}
				wire_writer w = new wire_writer();
				w.put_int( 2 );
				w.put_int( 0 );
				w.put_text( "EDAMSV" , 8 );
				w.put_int( generation );
				w.put_int( e.code );
				w.put_int( 28 );
				w.put_int( e.ctrl_no );
				w.put_int( 0 );
				w.put_int( e.sub_no );
				w.put_text( e.sub_id , 16 );
				byte[] data = w.data.ToArray();
				lock( evt_conns )
				{
					foreach( Socket s in evt_conns.ToArray() )
					{
						try
						{
							s.Send( data );
						}
						catch( Exception )
						{
							evt_conns.Remove( s );
							close( s );
						}
					}
				}
			}
		}

		// Exactly n bytes, or null when the peer closed first.
		private static byte[] read( Socket s , int n )
		{
			byte[] buf = new byte[n];
			int got = 0;
			while( got < n )
			{
				int r = s.Receive( buf , got , n - got , SocketFlags.None );
				if( r <= 0 )
				{
					return null;
				}
				got += r;
			}
			return buf;
		}

		private static int get_int( byte[] b , int off )
		{
			return (b[off] << 24) | (b[off + 1] << 16) | (b[off + 2] << 8) | b[off + 3];
		}
	}
}
