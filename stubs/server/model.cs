// Stand-in for the management server: the in-memory model of one RAID controller, the commands
// that change it and the encoding of its query replies (layouts from /work/shared/protocol.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace stand_in_server
{
	public class evt
	{
		public int code;
		public int ctrl_no;
		public int sub_no;
		public string sub_id;
	}

	public class pd
	{
		public int pd_no;
		public string pd_id;
		public int is_ssd;
		public int interface_type;
		public string model;
		public string serial_no;
		public long blocks;
		public int state = STATE.PD_READY;
		public int rbld_state = STATE.OP_STOPPED;
		public int rbld_progress;
		public int sector_format;
		public int endurance_remaining;
		public int support_ssd_endurance;
	}

	public class disk_array
	{
		public int array_no;
		public int array_id;
		public long blocks;
		public List<int> pd_list = new List<int>();
		public List<long[]> free_list = new List<long[]>();	// {start, num} per disk, sorted
		public int power_save_mode;
		public int array_type;
		public int sector_format;
	}

	public class span
	{
		public long start;
		public long num;
		public int array_no;
	}

	public class logical_drive
	{
		public int ld_no;
		public int ld_id;
		public int raid_level;
		public int cache_mode;
		public int stripe_size;
		public int init_mode;
		public int power_save_mode;
		public int ld_type;
		public List<span> spans = new List<span>();
		public int state = STATE.LD_ONLINE;
		public long blocks;
		public int init_state = STATE.OP_STOPPED;
		public int init_progress;
		public int ccheck_state = STATE.OP_STOPPED;
		public int ccheck_progress;
		public int sector_format;
	}

	public class spare
	{
		public int pd_no;
		public int spare_type;
		public List<int> array_list = new List<int>();
	}

	// A running init (1), consistency check (2) or rebuild (3) on an LD or PD number.
	public class operation
	{
		public int kind;
		public int no;
		public int progress;
	}

	public static class STATE
	{
		public const int PD_ONLINE = 1, PD_REBUILD = 2, PD_GLOBAL_HSP = 3, PD_DEDICATED_HSP = 4, PD_READY = 5, PD_FAILED = 6;
		public const int LD_ONLINE = 1, LD_CRITICAL = 2, LD_OFFLINE = 3;
		public const int OP_STOPPED = 1, OP_RUNNING = 2;
	}

	public static class EVT
	{
		public const int PD_ONLINE = 0x4284812D, PD_READY = 0x4284812E, PD_HOTSPARE = 0x4284812F;
		public const int PD_FAILED = unchecked((int)0xC2848130);
		public const int RBLD_STARTED = 0x44848132, RBLD_DONE = 0x44848133, RBLD_ABORTED = 0x44848135, RBLD_PROGRESS = 0x42044136;
		public const int GLOBAL_HSP_CREATED = 0x44840139, DEDICATED_HSP_CREATED = 0x4484013A;
		public const int GLOBAL_HSP_REMOVED = 0x4484013B, DEDICATED_HSP_REMOVED = 0x4484013C;
		public const int LD_ONLINE = 0x42888191, LD_CRITICAL = unchecked((int)0x82888192), LD_OFFLINE = unchecked((int)0xC2888193);
		public const int INIT_STARTED = 0x42080194, INIT_DONE = 0x42080195, INIT_ABORTED = 0x42080197, INIT_PROGRESS = 0x42084198;
		public const int CCHECK_STARTED = 0x42080199, CCHECK_DONE = 0x4208019A, CCHECK_ABORTED = 0x4208019C, CCHECK_PROGRESS = 0x4208419E;
		public const int LD_CREATED = 0x4488019F, LD_DELETED = 0x448801A0, CACHE_MODE_CHANGED = 0x440881A1, SSD_CACHE_CREATED = 0x448881B4;
		public const int ALARM_ENABLED = 0x420200C9, ALARM_DISABLED = 0x420200CA, RBLD_PRIORITY = 0x420200CB, CCHECK_PRIORITY = 0x420200CC;
		public const int INIT_PRIORITY = 0x420200CD, PTRL_READ_ENABLED = 0x420200CE, PTRL_READ_DISABLED = 0x420200CF, PTRL_READ_PRIORITY = 0x420200D0;
		public const int CTRL_PROPERTIES_CHANGED = 0x420280DB;
		public const int SYS_COUNT_BIT = 0x00800000;	// events that change the configuration raise the generation
	}

	public static class OP
	{
		public const int GET_CTRL_LIST = 0x10010001, RESCAN = 0x10010002, GET_SERVER_INFO = 0x10010003;
		public const int GET_CTRL_INFO = 0x10020001, SET_ALARM_STATUS = 0x10020002, SILENCE_ALARM = 0x10020003;
		public const int SET_RBLD_PRIORITY = 0x10020004, SET_CCHECK_PRIORITY = 0x10020005, SET_INIT_PRIORITY = 0x10020006;
		public const int SET_PTRL_READ_STATUS = 0x10020007, SET_PTRL_READ_PRIORITY = 0x10020008;
		public const int SET_POWER_SAVING_DEVICES = 0x10020009, SET_DEVICE_STANDBY_TIME = 0x1002000A;
		public const int START_LOCATE_PD = 0x10040009, STOP_LOCATE_PD = 0x1004000A;
		public const int START_INIT = 0x10080002, CANCEL_INIT = 0x10080003, START_CCHECK = 0x10080004, CANCEL_CCHECK = 0x10080005;
		public const int SET_CACHE_MODE = 0x10080007, START_BATTERY_REFRESH = 0x10100002, GET_CONFIG = 0x10400002;
		public const int START_RBLD = 0x10840002, CANCEL_RBLD = 0x10840003, MAKE_GLOBAL_HOTSPARE = 0x10840004;
		public const int MAKE_DEDICATED_HOTSPARE = 0x10840005, REMOVE_SPARE = 0x10840006, MAKE_ONLINE = 0x10840007, MAKE_OFFLINE = 0x10840008;
		public const int DELETE_LD = 0x10880006, ADD_CONFIG = 0x10C00003;
	}

	// Return codes of the server (the client's OPCODE.cs ERR list).
	public static class ERR
	{
		public const int UPDATED = 1, INVALID_PARAM = 3, OP_IN_PROGRESS = 5, INVALID_OP = 8, PD_TOO_SMALL = 10;
		public const int INVALID_STATE = 12, OBJECT_NOT_PRESENT = 15, MAX_ARRAYS_DEDICATED = 16, MAX_PDS_IN_ARRAY = 17;
	}

	public class refused : Exception
	{
		public int code;

		public refused( int code )
		{
			this.code = code;
		}
	}

	public class model
	{
		public const int CTRL_NO = 1;
		public const int CTRL_ID = 0x2A01;
		public const int STEP = 25;	// progress per tick (1 s): an operation takes 4 s

		// ctrl_info as 131 ints by byte offset / 4 (the three texts at 8, 72 and 136 are apart)
		private int[] ci = new int[131];
		public int sys_count = 1;
		private int next_id = 100;
		private List<pd> pds = new List<pd>();
		private List<disk_array> arrays = new List<disk_array>();
		private List<logical_drive> lds = new List<logical_drive>();
		private List<spare> spares = new List<spare>();
		private List<operation> ops = new List<operation>();
		private List<evt> pending = new List<evt>();

		public model()
		{
			int[] init = {
				0, CTRL_NO, 4, CTRL_ID,
				200, 2, 204, 2, 208, 2, 212, 1, 216, 3, 220, 2, 224, 1, 228, 2, 232, 1024,
				364, 3, 368, 11, 372, 7, 376, 3,
				380, 8, 384, 8, 388, 16, 392, 16, 396, 32, 400, 8, 404, 8, 408, 16, 412, 2,
				416, 1, 420, 8, 424, 2, 428, 2, 432, 3, 436, 8, 440, 4, 444, 8, 448, 4, 452, 8, 456, 6, 460, 8,
				464, 2, 468, 2, 472, 2, 476, 2, 480, 3, 484, 3, 488, 30, 492, 2,
				496, 2, 500, 6, 504, 8, 508, 2, 512, 2, 516, 2, 520, 2 };
			for( int off = 236; off <= 360; off += 4 )
			{
				ci[off / 4] = 2;
			}
			for( int i = 0; i < init.Length; i += 2 )
			{
				ci[init[i] / 4] = init[i + 1];
			}

			// PD 1-7: SAS HDDs, 512-byte sectors; PD 8-9: SAS SSDs, 512-byte sectors.
			for( int n = 1; n <= 9; n++ )
			{
				bool ssd = n >= 8;
				pds.Add( new pd {
					pd_no = n, pd_id = "PDID" + (ssd ? "S" : "H") + n.ToString( "D6" ),
					is_ssd = ssd ? 2 : 1, interface_type = 1,
					model = ssd ? "STAND-IN SSD 240" : "STAND-IN HDD 1000", serial_no = "SN" + (1000 + n),
					blocks = ssd ? 468862128L : 1953525168L, sector_format = 1,
					endurance_remaining = ssd ? 1 : 0, support_ssd_endurance = ssd ? 2 : 1 } );
			}

			// Array 1 on PD 1-3 holding LD 1 (RAID 5, 500 GiB per disk from block 0).
			disk_array a = new_array( 1 , new List<int> { 1, 2, 3 } , 5 , 1 , 0 );
			arrays.Add( a );
			logical_drive l = new logical_drive {
				ld_no = 1, ld_id = next_id++, raid_level = 3, cache_mode = 3, stripe_size = 7,
				init_mode = 2, power_save_mode = 5, ld_type = 1, sector_format = a.sector_format };
			l.spans.Add( new span { start = 0, num = 1048576000L, array_no = 1 } );
			cut( a.free_list , 0 , 1048576000L );
			l.blocks = ld_blocks( l );
			lds.Add( l );
		}

		public List<evt> take_events()
		{
			List<evt> ret = pending;
			pending = new List<evt>();
			return ret;
		}

		//////////////////////////////////////////////////////////
		//	commands
		//////////////////////////////////////////////////////////

		// Runs one request; returns its ret_code and, for queries, writes the reply body.
		public int execute( int op , int req_sys_count , byte[] body , wire_writer reply )
		{
			bool query = op == OP.GET_CTRL_LIST || op == OP.GET_SERVER_INFO || op == OP.GET_CTRL_INFO || op == OP.GET_CONFIG;
			// A change made with the generation of an older view is refused (ERR_UPDATED).
			if( !query && op != OP.RESCAN && req_sys_count != 0 && req_sys_count != sys_count )
			{
				return ERR.UPDATED;
			}
			int first = pending.Count;
			try
			{
				run( op , new wire_reader( body ) , reply );
			}
			catch( bad_request )
			{
				pending.RemoveRange( first , pending.Count - first );
				return ERR.INVALID_PARAM;
			}
			catch( refused r )
			{
				pending.RemoveRange( first , pending.Count - first );
				return r.code;
			}
			raise_generation( first );
			return 0;
		}

		private void raise_generation( int first )
		{
			for( int i = first; i < pending.Count; i++ )
			{
				if( (pending[i].code & EVT.SYS_COUNT_BIT) != 0 )
				{
					sys_count++;
					return;
				}
			}
		}

		private void run( int op , wire_reader r , wire_writer reply )
		{
			int[] p;
			switch( op )
			{
				case OP.GET_CTRL_LIST:
					ints( r , 0 );
					reply.put_int( 1 );
					reply.put_int( CTRL_NO );
					break;
				case OP.RESCAN:
					ints( r , 0 );
					break;
				case OP.GET_SERVER_INFO:
					ints( r , 0 );
					put_server_info( reply );
					break;
				case OP.GET_CTRL_INFO:
					ints( r , 1 );
					put_ctrl_info( reply );
					break;
				case OP.GET_CONFIG:
					ints( r , 1 );
					put_config( reply );
					break;
				case OP.SILENCE_ALARM:
				case OP.START_BATTERY_REFRESH:
					ints( r , 1 );
					break;
				case OP.SET_ALARM_STATUS:
					p = ints( r , 2 );
					check( p[1] == 2 || p[1] == 3 , ERR.INVALID_PARAM );
					set_ctrl( 216 , p[1] , p[1] == 3 ? EVT.ALARM_ENABLED : EVT.ALARM_DISABLED );
					break;
				case OP.SET_PTRL_READ_STATUS:
					p = ints( r , 2 );
					check( p[1] == 1 || p[1] == 2 , ERR.INVALID_PARAM );
					set_ctrl( 228 , p[1] , p[1] == 2 ? EVT.PTRL_READ_ENABLED : EVT.PTRL_READ_DISABLED );
					break;
				case OP.SET_RBLD_PRIORITY:
				case OP.SET_CCHECK_PRIORITY:
				case OP.SET_INIT_PRIORITY:
				case OP.SET_PTRL_READ_PRIORITY:
					p = ints( r , 2 );
					check( p[1] >= 1 && p[1] <= 3 , ERR.INVALID_PARAM );
					if( op == OP.SET_RBLD_PRIORITY ) set_ctrl( 200 , p[1] , EVT.RBLD_PRIORITY );
					if( op == OP.SET_CCHECK_PRIORITY ) set_ctrl( 204 , p[1] , EVT.CCHECK_PRIORITY );
					if( op == OP.SET_INIT_PRIORITY ) set_ctrl( 208 , p[1] , EVT.INIT_PRIORITY );
					if( op == OP.SET_PTRL_READ_PRIORITY ) set_ctrl( 212 , p[1] , EVT.PTRL_READ_PRIORITY );
					break;
				case OP.SET_POWER_SAVING_DEVICES:
					p = ints( r , 2 );
					set_ctrl( 480 , p[1] , EVT.CTRL_PROPERTIES_CHANGED );
					break;
				case OP.SET_DEVICE_STANDBY_TIME:
					p = ints( r , 2 );
					check( p[1] > 0 , ERR.INVALID_PARAM );
					set_ctrl( 488 , p[1] , EVT.CTRL_PROPERTIES_CHANGED );
					break;
				case OP.START_LOCATE_PD:
				case OP.STOP_LOCATE_PD:
					p = ints( r , 2 );
					find_pd( p[1] );
					break;
				case OP.START_INIT:
					p = ints( r , 3 );
					check( p[2] == 2 || p[2] == 3 , ERR.INVALID_PARAM );
					start_ld_op( 1 , find_ld( p[1] ) );
					break;
				case OP.START_CCHECK:
					p = ints( r , 3 );
					start_ld_op( 2 , find_ld( p[1] ) );
					break;
				case OP.CANCEL_INIT:
				case OP.CANCEL_CCHECK:
					p = ints( r , 2 );
					cancel_ld_op( op == OP.CANCEL_INIT ? 1 : 2 , find_ld( p[1] ) );
					break;
				case OP.SET_CACHE_MODE:
					{
						p = ints( r , 3 );
						logical_drive l = find_ld( p[1] );
						check( p[2] >= 1 && p[2] <= 3 , ERR.INVALID_PARAM );
						l.cache_mode = p[2];
						emit( EVT.CACHE_MODE_CHANGED , l.ld_no , "" );
						break;
					}
				case OP.START_RBLD:
					start_rbld( find_pd( ints( r , 2 )[1] ) );
					break;
				case OP.CANCEL_RBLD:
					{
						pd d = find_pd( ints( r , 2 )[1] );
						check( d.state == STATE.PD_REBUILD , ERR.INVALID_STATE );
						stop_rbld( d , false );
						break;
					}
				case OP.MAKE_GLOBAL_HOTSPARE:
					make_spare( find_pd( ints( r , 2 )[1] ) , new List<int>() );
					break;
				case OP.MAKE_DEDICATED_HOTSPARE:
					{
						// ctrl, pd_no, n, then n array numbers with no count of their own
						int c = r.get_int();
						int pd_no = r.get_int();
						int n = r.get_int();
						if( n < 0 || r.left != n * 4 )
						{
							throw new bad_request();
						}
						List<int> ars = new List<int>();
						for( int i = 0; i < n; i++ )
						{
							ars.Add( r.get_int() );
						}
						check( c == CTRL_NO , ERR.OBJECT_NOT_PRESENT );
						pd d = find_pd( pd_no );
						check( n > 0 , ERR.INVALID_PARAM );
						check( n <= ci[412 / 4] , ERR.MAX_ARRAYS_DEDICATED );
						foreach( int a in ars )
						{
							find_array( a );
						}
						make_spare( d , ars );
						break;
					}
				case OP.REMOVE_SPARE:
					{
						pd d = find_pd( ints( r , 2 )[1] );
						spare s = spares.Find( x => x.pd_no == d.pd_no );
						check( s != null , ERR.INVALID_STATE );
						drop_spare( s );
						break;
					}
				case OP.MAKE_ONLINE:
					{
						pd d = find_pd( ints( r , 2 )[1] );
						check( d.state == STATE.PD_FAILED , ERR.INVALID_STATE );
						d.state = STATE.PD_ONLINE;
						emit( EVT.PD_ONLINE , d.pd_no , d.pd_id );
						update_ld_states();
						break;
					}
				case OP.MAKE_OFFLINE:
					{
						pd d = find_pd( ints( r , 2 )[1] );
						check( d.state == STATE.PD_ONLINE || d.state == STATE.PD_REBUILD , ERR.INVALID_STATE );
						if( d.state == STATE.PD_REBUILD )
						{
							stop_rbld( d , false );
						}
						d.state = STATE.PD_FAILED;
						emit( EVT.PD_FAILED , d.pd_no , d.pd_id );
						update_ld_states();
						break;
					}
				case OP.DELETE_LD:
					delete_ld( find_ld( ints( r , 2 )[1] ) );
					break;
				case OP.ADD_CONFIG:
					add_config( r );
					break;
				default:
					throw new refused( ERR.INVALID_OP );
			}
		}

		// Reads exactly n int parameters; the first one names the controller.
		private int[] ints( wire_reader r , int n )
		{
			if( r.left != n * 4 )
			{
				throw new bad_request();
			}
			int[] p = new int[n];
			for( int i = 0; i < n; i++ )
			{
				p[i] = r.get_int();
			}
			if( n > 0 )
			{
				check( p[0] == CTRL_NO , ERR.OBJECT_NOT_PRESENT );
			}
			return p;
		}

		private static void check( bool ok , int code )
		{
			if( !ok )
			{
				throw new refused( code );
			}
		}

		private pd find_pd( int no )
		{
			pd d = pds.Find( x => x.pd_no == no );
			check( d != null , ERR.OBJECT_NOT_PRESENT );
			return d;
		}

		private logical_drive find_ld( int no )
		{
			logical_drive l = lds.Find( x => x.ld_no == no );
			check( l != null , ERR.OBJECT_NOT_PRESENT );
			return l;
		}

		private disk_array find_array( int no )
		{
			disk_array a = arrays.Find( x => x.array_no == no );
			check( a != null , ERR.OBJECT_NOT_PRESENT );
			return a;
		}

		private disk_array array_of_pd( int pd_no )
		{
			return arrays.Find( x => x.pd_list.Contains( pd_no ) );
		}

		/// <summary>
		/// Queues an event. Init and check events carry the LD number plus one: the client shows
		/// their LD as sub_no - 1.
		/// </summary>
		private void emit( int code , int sub_no , string sub_id )
		{
			pending.Add( new evt { code = code, ctrl_no = CTRL_NO, sub_no = sub_no, sub_id = sub_id } );
		}

		private void set_ctrl( int offset , int value , int code )
		{
			ci[offset / 4] = value;
			emit( code , 0 , "" );
		}

		private void make_spare( pd d , List<int> ars )
		{
			check( d.state == STATE.PD_READY , ERR.INVALID_STATE );
			bool global = ars.Count == 0;
			d.state = global ? STATE.PD_GLOBAL_HSP : STATE.PD_DEDICATED_HSP;
			spares.Add( new spare { pd_no = d.pd_no, spare_type = global ? 2 : 1, array_list = ars } );
			emit( global ? EVT.GLOBAL_HSP_CREATED : EVT.DEDICATED_HSP_CREATED , d.pd_no , d.pd_id );
			emit( EVT.PD_HOTSPARE , d.pd_no , d.pd_id );
		}

		private void drop_spare( spare s )
		{
			pd d = find_pd( s.pd_no );
			spares.Remove( s );
			d.state = STATE.PD_READY;
			emit( s.spare_type == 2 ? EVT.GLOBAL_HSP_REMOVED : EVT.DEDICATED_HSP_REMOVED , d.pd_no , d.pd_id );
			emit( EVT.PD_READY , d.pd_no , d.pd_id );
		}

		private void start_ld_op( int kind , logical_drive l )
		{
			check( !ops.Exists( o => o.kind != 3 && o.no == l.ld_no ) , ERR.OP_IN_PROGRESS );
			if( kind == 1 )
			{
				check( l.state != STATE.LD_OFFLINE , ERR.INVALID_STATE );
				l.init_state = STATE.OP_RUNNING;
				l.init_progress = 0;
				emit( EVT.INIT_STARTED , l.ld_no + 1 , "" );
			}
			else
			{
				check( l.state == STATE.LD_ONLINE && l.raid_level != 1 , ERR.INVALID_STATE );
				l.ccheck_state = STATE.OP_RUNNING;
				l.ccheck_progress = 0;
				emit( EVT.CCHECK_STARTED , l.ld_no + 1 , "" );
			}
			ops.Add( new operation { kind = kind, no = l.ld_no } );
		}

		private void cancel_ld_op( int kind , logical_drive l )
		{
			operation o = ops.Find( x => x.kind == kind && x.no == l.ld_no );
			check( o != null , ERR.INVALID_STATE );
			ops.Remove( o );
			if( kind == 1 )
			{
				l.init_state = STATE.OP_STOPPED;
				emit( EVT.INIT_ABORTED , l.ld_no + 1 , "" );
			}
			else
			{
				l.ccheck_state = STATE.OP_STOPPED;
				emit( EVT.CCHECK_ABORTED , l.ld_no + 1 , "" );
			}
		}

		private void start_rbld( pd d )
		{
			check( d.state != STATE.PD_REBUILD , ERR.OP_IN_PROGRESS );
			check( d.state == STATE.PD_FAILED && array_of_pd( d.pd_no ) != null , ERR.INVALID_STATE );
			d.state = STATE.PD_REBUILD;
			d.rbld_state = STATE.OP_RUNNING;
			d.rbld_progress = 0;
			ops.Add( new operation { kind = 3, no = d.pd_no } );
			emit( EVT.RBLD_STARTED , d.pd_no , d.pd_id );
		}

		// Ends a rebuild: done puts the PD online, otherwise it falls back to failed.
		private void stop_rbld( pd d , bool done )
		{
			ops.RemoveAll( o => o.kind == 3 && o.no == d.pd_no );
			d.rbld_state = STATE.OP_STOPPED;
			d.state = done ? STATE.PD_ONLINE : STATE.PD_FAILED;
			emit( done ? EVT.RBLD_DONE : EVT.RBLD_ABORTED , d.pd_no , d.pd_id );
			if( done )
			{
				emit( EVT.PD_ONLINE , d.pd_no , d.pd_id );
			}
			update_ld_states();
		}

		// An LD is critical while a member of one of its arrays is not online, offline when more
		// members are missing than its RAID level tolerates.
		private void update_ld_states()
		{
			foreach( logical_drive l in lds )
			{
				int state = STATE.LD_ONLINE;
				foreach( span s in l.spans )
				{
					disk_array a = arrays.Find( x => x.array_no == s.array_no );
					int n = a.pd_list.Count;
					int bad = a.pd_list.Count( no => find_pd( no ).state != STATE.PD_ONLINE );
					int tolerated = l.raid_level == 1 ? 0 : l.raid_level == 2 ? n - 1 :
						(l.raid_level == 4 || l.raid_level == 9) ? 2 : 1;
					if( bad > tolerated )
					{
						state = STATE.LD_OFFLINE;
					}
					else if( bad > 0 && state == STATE.LD_ONLINE )
					{
						state = STATE.LD_CRITICAL;
					}
				}
				if( state != l.state )
				{
					l.state = state;
					emit( state == STATE.LD_ONLINE ? EVT.LD_ONLINE : state == STATE.LD_CRITICAL ? EVT.LD_CRITICAL : EVT.LD_OFFLINE , l.ld_no , "" );
				}
			}
		}

		private void delete_ld( logical_drive l )
		{
			ops.RemoveAll( o => o.kind != 3 && o.no == l.ld_no );
			lds.Remove( l );
			foreach( span s in l.spans )
			{
				disk_array a = find_array( s.array_no );
				give_back( a.free_list , s.start , s.num );
				if( lds.Exists( x => x.spans.Exists( y => y.array_no == a.array_no ) ) )
				{
					continue;
				}
				// The array is empty now: it goes, its disks become ready, and dedicated spares
				// lose it.
				arrays.Remove( a );
				foreach( int no in a.pd_list )
				{
					pd d = find_pd( no );
					ops.RemoveAll( o => o.kind == 3 && o.no == no );
					d.state = STATE.PD_READY;
					d.rbld_state = STATE.OP_STOPPED;
				}
				foreach( spare sp in spares.ToList() )
				{
					if( sp.spare_type == 1 && sp.array_list.Remove( a.array_no ) && sp.array_list.Count == 0 )
					{
						drop_spare( sp );
					}
				}
			}
			emit( EVT.LD_DELETED , l.ld_no , "" );
		}

		// ADD_CONFIG: ctrl, then the config blob; new arrays and LDs are checked in full before
		// anything changes.
		private void add_config( wire_reader r )
		{
			int c = r.get_int();
			int blob_ctrl = r.get_int();
			r.get_int();	// ctrl_id
			List<disk_array> new_arrays = new List<disk_array>();
			int n = count( r );
			for( int i = 0; i < n; i++ )
			{
				disk_array a = new disk_array();
				a.array_no = r.get_int();
				r.get_int();	// array_id
				r.get_long();	// blocks
				int m = count( r );
				for( int j = 0; j < m; j++ )
				{
					a.pd_list.Add( r.get_int() );
				}
				m = count( r );
				r.skip( m * 16 );	// free extents: the server works them out itself
				a.power_save_mode = r.get_int();
				r.get_int();	// current_power_save_mode
				a.array_type = r.get_int();
				a.sector_format = r.get_int();
				new_arrays.Add( a );
			}
			List<logical_drive> new_lds = new List<logical_drive>();
			n = count( r );
			for( int i = 0; i < n; i++ )
			{
				logical_drive l = new logical_drive();
				l.ld_no = r.get_int();
				r.get_int();	// ld_id
				l.raid_level = r.get_int();
				l.cache_mode = r.get_int();
				r.get_int();	// current_cache_mode
				l.stripe_size = r.get_int();
				l.init_mode = r.get_int();
				int m = count( r );
				for( int j = 0; j < m; j++ )
				{
					span s = new span();
					s.start = r.get_long();
					s.num = r.get_long();
					s.array_no = r.get_int();
					r.get_int();	// array_id
					l.spans.Add( s );
				}
				l.power_save_mode = r.get_int();
				l.ld_type = r.get_int();
				new_lds.Add( l );
			}
			n = count( r );
			for( int i = 0; i < n; i++ )
			{
				r.skip( 4 + 16 + 4 );
				r.skip( count( r ) * 4 );
			}
			r.get_int();	// pd count, no records
			r.get_int();	// ld count, no records
			if( r.left != 0 )
			{
				throw new bad_request();
			}

			check( c == CTRL_NO , ERR.OBJECT_NOT_PRESENT );
			check( blob_ctrl == CTRL_NO , ERR.INVALID_PARAM );
			check( new_lds.Count > 0 , ERR.INVALID_PARAM );
			List<int> used_pds = new List<int>();
			foreach( disk_array a in new_arrays )
			{
				check( a.array_no > 0 && !arrays.Exists( x => x.array_no == a.array_no ) &&
					new_arrays.Count( x => x.array_no == a.array_no ) == 1 , ERR.INVALID_PARAM );
				check( a.pd_list.Count > 0 && new_lds.Exists( l => l.spans.Exists( x => x.array_no == a.array_no ) ) , ERR.INVALID_PARAM );
				check( a.pd_list.Count <= ci[380 / 4] , ERR.MAX_PDS_IN_ARRAY );
				foreach( int no in a.pd_list )
				{
					check( find_pd( no ).state == STATE.PD_READY , ERR.INVALID_STATE );
					check( !used_pds.Contains( no ) , ERR.INVALID_PARAM );
					used_pds.Add( no );
				}
			}
			// The free extents of every array the new LDs use, worked on copies first.
			Dictionary<int, List<long[]>> free = new Dictionary<int, List<long[]>>();
			foreach( disk_array a in arrays )
			{
				free[a.array_no] = a.free_list.Select( f => (long[])f.Clone() ).ToList();
			}
			foreach( disk_array a in new_arrays )
			{
				free[a.array_no] = new List<long[]> { new long[] { 0, min_blocks( a.pd_list ) } };
			}
			int[] levels = { 1, 2, 3, 4, 5, 6, 9 };
			foreach( logical_drive l in new_lds )
			{
				check( l.ld_no > 0 && !lds.Exists( x => x.ld_no == l.ld_no ) &&
					new_lds.Count( x => x.ld_no == l.ld_no ) == 1 , ERR.INVALID_PARAM );
				check( levels.Contains( l.raid_level ) && l.spans.Count > 0 , ERR.INVALID_PARAM );
				foreach( span s in l.spans )
				{
					check( free.ContainsKey( s.array_no ) , ERR.OBJECT_NOT_PRESENT );
					check( s.num > 0 && cut( free[s.array_no] , s.start , s.num ) , ERR.PD_TOO_SMALL );
				}
			}

			foreach( disk_array a in new_arrays )
			{
				disk_array made = new_array( a.array_no , a.pd_list , a.power_save_mode ,
					a.array_type == 0 ? 1 : a.array_type , a.sector_format );
				arrays.Add( made );
			}
			foreach( disk_array a in arrays )
			{
				a.free_list = free[a.array_no];
			}
			foreach( logical_drive l in new_lds )
			{
				l.ld_id = next_id++;
				if( l.cache_mode < 1 || l.cache_mode > 3 ) l.cache_mode = ci[376 / 4];
				if( l.stripe_size == 0 ) l.stripe_size = ci[372 / 4];
				if( l.ld_type == 0 ) l.ld_type = 1;
				l.sector_format = find_array( l.spans[0].array_no ).sector_format;
				l.blocks = ld_blocks( l );
				lds.Add( l );
				emit( l.ld_type == 2 ? EVT.SSD_CACHE_CREATED : EVT.LD_CREATED , l.ld_no , "" );
			}
			update_ld_states();
			foreach( logical_drive l in new_lds )
			{
				if( l.init_mode == 2 || l.init_mode == 3 )
				{
					start_ld_op( 1 , l );
				}
			}
		}

		private static int count( wire_reader r )
		{
			int n = r.get_int();
			if( n < 0 || n > r.left )
			{
				throw new bad_request();
			}
			return n;
		}

		// A new array: its disks go online, its size is the smallest disk's.
		private disk_array new_array( int no , List<int> pd_list , int power_save_mode , int array_type , int sector_format )
		{
			disk_array a = new disk_array {
				array_no = no, array_id = next_id++, blocks = min_blocks( pd_list ), pd_list = new List<int>( pd_list ),
				power_save_mode = power_save_mode, array_type = array_type,
				sector_format = sector_format != 0 ? sector_format : find_pd( pd_list[0] ).sector_format };
			a.free_list.Add( new long[] { 0, a.blocks } );
			foreach( int n in pd_list )
			{
				find_pd( n ).state = STATE.PD_ONLINE;
			}
			return a;
		}

		private long min_blocks( List<int> pd_list )
		{
			return pd_list.Min( n => find_pd( n ).blocks );
		}

		// LD capacity: per-disk span size times the data disks of each span's array.
		private long ld_blocks( logical_drive l )
		{
			long sum = 0;
			foreach( span s in l.spans )
			{
				int n = find_array( s.array_no ).pd_list.Count;
				int data = l.raid_level == 1 ? n : (l.raid_level == 2 || l.raid_level == 5) ? Math.Max( n / 2 , 1 ) :
					(l.raid_level == 4 || l.raid_level == 9) ? n - 2 : n - 1;
				sum += s.num * data;
			}
			return sum;
		}

		// Takes [start, start+num) out of one free extent; false when no extent holds it.
		private static bool cut( List<long[]> free , long start , long num )
		{
			long[] f = free.Find( x => x[0] <= start && start + num <= x[0] + x[1] );
			if( f == null )
			{
				return false;
			}
			int i = free.IndexOf( f );
			free.RemoveAt( i );
			if( start + num < f[0] + f[1] )
			{
				free.Insert( i , new long[] { start + num, f[0] + f[1] - start - num } );
			}
			if( start > f[0] )
			{
				free.Insert( i , new long[] { f[0], start - f[0] } );
			}
			return true;
		}

		// Puts an extent back, joined with its free neighbours.
		private static void give_back( List<long[]> free , long start , long num )
		{
			free.Add( new long[] { start, num } );
			free.Sort( ( x , y ) => x[0].CompareTo( y[0] ) );
			for( int i = free.Count - 1; i > 0; i-- )
			{
				if( free[i - 1][0] + free[i - 1][1] == free[i][0] )
				{
					free[i - 1][1] += free[i][1];
					free.RemoveAt( i );
				}
			}
		}

		//////////////////////////////////////////////////////////
		//	running operations, moved on once a second
		//////////////////////////////////////////////////////////
		public void tick()
		{
			int first = pending.Count;
			foreach( operation o in ops.ToList() )
			{
				o.progress = Math.Min( o.progress + STEP , 100 );
				if( o.kind == 3 )
				{
					pd d = find_pd( o.no );
					d.rbld_progress = o.progress;
					if( o.progress < 100 )
					{
						emit( EVT.RBLD_PROGRESS , d.pd_no , d.pd_id );
					}
					else
					{
						stop_rbld( d , true );
					}
					continue;
				}
				logical_drive l = find_ld( o.no );
				if( o.kind == 1 )
				{
					l.init_progress = o.progress;
				}
				else
				{
					l.ccheck_progress = o.progress;
				}
				if( o.progress < 100 )
				{
					emit( o.kind == 1 ? EVT.INIT_PROGRESS : EVT.CCHECK_PROGRESS , l.ld_no + 1 , "" );
					continue;
				}
				ops.Remove( o );
				if( o.kind == 1 )
				{
					l.init_state = STATE.OP_STOPPED;
				}
				else
				{
					l.ccheck_state = STATE.OP_STOPPED;
				}
				emit( o.kind == 1 ? EVT.INIT_DONE : EVT.CCHECK_DONE , l.ld_no + 1 , "" );
			}
			raise_generation( first );
		}

		//////////////////////////////////////////////////////////
		//	query replies
		//////////////////////////////////////////////////////////
		private void put_server_info( wire_writer w )
		{
			w.put_text( "stand-in" , 256 , Encoding.UTF8 );
			w.put_bytes( new byte[] { 0x5A, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F } );
			w.put_int( 1 );
			w.put_int( 0x7F000001 );	// 127.0.0.1
			w.put_int( 1 );
			byte[] loopback = new byte[16];
			loopback[15] = 1;		// ::1
			w.put_bytes( loopback );
		}

		private void put_ctrl_info( wire_writer w )
		{
			w.put_int( ci[0] );
			w.put_int( ci[1] );
			w.put_text( "STAND-IN" , 64 );
			w.put_text( "STAND-IN RAID 8i" , 64 );
			w.put_text( "1.00.0000" , 64 );
			for( int i = 200 / 4; i < ci.Length; i++ )
			{
				w.put_int( ci[i] );
			}
		}

		private void put_config( wire_writer w )
		{
			w.put_int( CTRL_NO );
			w.put_int( CTRL_ID );
			w.put_int( arrays.Count );
			foreach( disk_array a in arrays )
			{
				w.put_int( a.array_no );
				w.put_int( a.array_id );
				w.put_long( a.blocks );
				w.put_int( a.pd_list.Count );
				a.pd_list.ForEach( w.put_int );
				w.put_int( a.free_list.Count );
				foreach( long[] f in a.free_list )
				{
					w.put_long( f[0] );
					w.put_long( f[1] );
				}
				w.put_int( a.power_save_mode );
				w.put_int( 1 );		// current_power_save_mode: none
				w.put_int( a.array_type );
				w.put_int( a.sector_format );
			}
			w.put_int( lds.Count );
			foreach( logical_drive l in lds )
			{
				w.put_int( l.ld_no );
				w.put_int( l.ld_id );
				w.put_int( l.raid_level );
				w.put_int( l.cache_mode );
				w.put_int( l.cache_mode );	// current_cache_mode
				w.put_int( l.stripe_size );
				w.put_int( l.init_mode );
				w.put_int( l.spans.Count );
				foreach( span s in l.spans )
				{
					w.put_long( s.start );
					w.put_long( s.num );
					w.put_int( s.array_no );
					w.put_int( find_array( s.array_no ).array_id );
				}
				w.put_int( l.power_save_mode );
				w.put_int( l.ld_type );
			}
			w.put_int( spares.Count );
			foreach( spare s in spares )
			{
				w.put_int( s.pd_no );
				w.put_text( find_pd( s.pd_no ).pd_id , 16 );
				w.put_int( s.spare_type );
				w.put_int( s.array_list.Count );
				s.array_list.ForEach( w.put_int );
			}
			w.put_int( pds.Count );
			foreach( pd d in pds )
			{
				w.put_int( CTRL_NO );
				w.put_int( d.pd_no );
				w.put_int( CTRL_ID );
				w.put_text( d.pd_id , 16 );
				w.put_int( 0 );		// device_type: disk
				w.put_int( d.is_ssd );
				w.put_int( d.interface_type );
				w.put_text( d.model , 28 );
				w.put_text( "A100" , 8 );
				w.put_text( d.serial_no , 32 );
				w.put_long( d.blocks );
				w.put_int( d.state );
				w.put_int( 3 );		// smart_state: normal
				w.put_int( d.rbld_state );
				w.put_int( d.rbld_progress );
				w.put_int( 1 );		// enclosure_number
				w.put_int( d.pd_no - 1 );	// slot_number
				w.put_int( 1 );		// enclosure_port: internal
				w.put_int( 1 );		// enclosure_position
				w.put_int( 1 );		// power_status: on
				w.put_int( d.sector_format );
				w.put_int( d.endurance_remaining );
				w.put_int( d.support_ssd_endurance );
			}
			w.put_int( lds.Count );
			foreach( logical_drive l in lds )
			{
				w.put_int( CTRL_NO );
				w.put_int( l.ld_no );
				w.put_int( CTRL_ID );
				w.put_int( l.ld_id );
				w.put_int( l.state );
				w.put_int( l.raid_level );
				w.put_long( l.blocks );
				w.put_int( l.cache_mode );
				w.put_int( l.cache_mode );	// current_cache_mode
				w.put_int( l.stripe_size );
				w.put_int( l.init_state );
				w.put_int( l.init_progress );
				w.put_int( l.ccheck_state );
				w.put_int( l.ccheck_progress );
				w.put_int( l.power_save_mode );	// on the wire before ld_type
				w.put_int( l.ld_type );
				w.put_int( l.sector_format );
			}
		}
	}
}
