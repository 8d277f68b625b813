// zenterex.bridge against the stand-in management server, one test per group of calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using zenterex;

/// <summary>
/// xUnit builds a new instance for every test, so each test gets its own srv and bridge, and no
/// state carries over between tests.
/// </summary>
public class bridge_test : IDisposable
{
	const int CTRL = 1;
	stand_in srv = new stand_in();
	bridge b = new bridge();

	public bridge_test()
	{
		// The bridge is pointed at the port srv reports, which lets srv choose a free port.
		b.setup( "127.0.0.1" , srv.port );
	}

	public void Dispose()
	{
		// The bridge is destroyed before srv is disposed.
		b.destroy();
		srv.Dispose();
	}

	static pd_info pd( config c , int no )
	{
		// Single throws when the number is missing or listed twice, so a duplicate disk also fails
		// the test.
		return c.pd_info_list.Single( x => x.pd_no == no );
	}

	static ld_info ld( config c , int no )
	{
		return c.ld_info_list.Single( x => x.ld_no == no );
	}

	static string text( byte[] b )
	{
		// Fixed-size text fields arrive NUL-padded, so the trailing NULs are trimmed before
		// comparing.
		return Encoding.UTF8.GetString( b ).TrimEnd( '\0' );
	}

	[Fact]
	public void setup_then_server_controller_and_config_read()
	{
		server_info si = b.get_server_info();
		Assert.Equal( "stand-in" , text( si.host_name ) );
		Assert.Equal( new List<int> { 0x7F000001 } , si.ipv4_addr_list );
		// The IPv6 loopback ::1 has 1 in its last byte.
		Assert.Equal( 1 , si.ipv6_addr_list[0].data[15] );
		Assert.NotEqual( 0 , b.get_sys_count() );
		b.rescan();
		Assert.Equal( new List<int> { CTRL } , b.get_ctrl_list() );

		ctrl_info ci = b.get_ctrl_info( CTRL );
		Assert.Equal( CTRL , ci.ctrl_no );
		Assert.Equal( "STAND-IN RAID 8i" , text( ci.model ) );
		Assert.Equal( 2 , ci.rbld_priority );
		Assert.Equal( 2 , ci.max_arrays_dedicated );
		Assert.Equal( 6 , ci.min_pds_for_raid_60 );
		Assert.Equal( 2 , ci.support_ocr );

		config c = b.get_config( CTRL );
		Assert.Equal( new List<int> { 1, 2, 3 } , c.array_config_list.Single().pd_list );
		// Array 1's free extent is its capacity of 1953525168 blocks less LD 1's span of
		// 1048576000.
		Assert.Equal( 1953525168L - 1048576000L , c.array_config_list[0].free_blocks_list.Single().num );
		Assert.Equal( 3 , c.ld_config_list.Single().raid_level );
		Assert.Equal( 1 , ld( c , 1 ).state );
		// LD 1 is RAID 5 on three disks, so its size is two spans: 2 × 1048576000.
		Assert.Equal( 2 * 1048576000L , ld( c , 1 ).blocks );
		Assert.Equal( 1 , ld( c , 1 ).sector_format );
		Assert.Equal( 9 , c.pd_info_list.Count );
		Assert.Equal( 5 , pd( c , 4 ).state );
		Assert.Equal( "PDIDS000009" , text( pd( c , 9 ).pd_id ) );
		Assert.Equal( 2 , pd( c , 9 ).is_ssd );
		Assert.Equal( 2 , pd( c , 9 ).support_ssd_endurance );
	}

	[Fact]
	public void hot_spares_made_and_removed()
	{
		b.make_global_hotspare( CTRL , 4 );
		// transaction_reset sits between changes to the configuration.
		// refusals_become_the_mapped_exceptions shows the second of two such changes refused with
		// update_exception when the reset is left out.
		b.transaction_reset();
		b.make_dedicated_hotspare( CTRL , 5 , new List<int> { 1 } );
		config c = b.get_config( CTRL );
		Assert.Equal( 3 , pd( c , 4 ).state );
		Assert.Equal( 4 , pd( c , 5 ).state );
		// The global spare (PD 4) is listed first and the dedicated spare (PD 5) second, which is
		// why index 1 is read below.
		Assert.Equal( new[] { 2, 1 } , c.spare_list.Select( s => s.spare_type ) );
		Assert.Equal( "PDIDH000005" , text( c.spare_list[1].pd_id ) );
		Assert.Equal( new List<int> { 1 } , c.spare_list[1].array_list );

		b.transaction_reset();
		b.remove_spare( CTRL , 4 );
		c = b.get_config( CTRL );
		Assert.Equal( 5 , pd( c , 4 ).state );
		// With PD 4 removed, only PD 5's dedicated spare remains.
		Assert.Equal( 5 , c.spare_list.Single().pd_no );
	}

	[Fact]
	public void offline_disk_made_online_or_rebuilt()
	{
		b.make_offline( CTRL , 2 );
		config c = b.get_config( CTRL );
		Assert.Equal( 6 , pd( c , 2 ).state );
		// One failed disk of three degrades LD 1.
		Assert.Equal( 2 , ld( c , 1 ).state );

		b.transaction_reset();
		b.make_online( CTRL , 2 );
		Assert.Equal( 1 , ld( b.get_config( CTRL ) , 1 ).state );

		b.transaction_reset();
		b.make_offline( CTRL , 3 );
		b.transaction_reset();
		b.start_rbld( CTRL , 3 );
		c = b.get_config( CTRL );
		Assert.Equal( 2 , pd( c , 3 ).state );
		Assert.Equal( 2 , pd( c , 3 ).rbld_state );
		// Polls at most 100 times, 100 ms apart, which gives the rebuild about 10 s to finish.
		for( int i = 0; i < 100 && pd( c , 3 ).state != 1; i++ )
		{
			Thread.Sleep( 100 );
			c = b.get_config( CTRL );
		}
		Assert.Equal( 1 , pd( c , 3 ).state );
		Assert.Equal( 1 , ld( c , 1 ).state );
	}

	[Fact]
	public void ld_operations_and_controller_settings_change_state()
	{
		b.start_init( CTRL , 1 , 3 );
		// Starting the init shows in init_state at once, before any progress.
		Assert.Equal( 2 , ld( b.get_config( CTRL ) , 1 ).init_state );
		b.cancel_init( CTRL , 1 );
		b.start_ccheck( CTRL , 1 , 0 );
		config c = b.get_config( CTRL );
		// After cancel_init, starting a check leaves init_state back at 1 and sets ccheck_state to
		// 2.
		Assert.Equal( 1 , ld( c , 1 ).init_state );
		Assert.Equal( 2 , ld( c , 1 ).ccheck_state );
		b.cancel_ccheck( CTRL , 1 );
		b.set_cache_mode( CTRL , 1 , 1 );
		c = b.get_config( CTRL );
		Assert.Equal( 1 , ld( c , 1 ).ccheck_state );
		Assert.Equal( 1 , ld( c , 1 ).current_cache_mode );
		// The cache mode is checked twice: in the LD's live state and in its configuration entry.
		Assert.Equal( 1 , c.ld_config_list[0].cache_mode );

		b.set_rbld_priority( CTRL , 3 );
		b.set_ccheck_priority( CTRL , 1 );
		b.set_init_priority( CTRL , 3 );
		b.set_ptrl_read_priority( CTRL , 3 );
		b.set_ptrl_read_status( CTRL , 1 );
		b.set_alarm_status( CTRL , 2 );
		b.set_power_saving_devices( CTRL , 7 );
		b.set_device_standby_time( CTRL , 60 );
		b.silence_alarm( CTRL );
		b.refresh_battery( CTRL );
		b.start_located_pd( CTRL , 4 );
		b.stop_located_pd( CTRL , 4 );
		ctrl_info ci = b.get_ctrl_info( CTRL );
		// Compares the eight settings in the order they were set above. The silence, battery and
		// locate calls only have to return without throwing.
		Assert.Equal( new[] { 3, 1, 3, 3, 1, 2, 7, 60 } , new[] { ci.rbld_priority, ci.ccheck_priority, ci.init_priority,
			ci.ptrl_read_priority, ci.ptrl_read_status, ci.alarm_status, ci.power_saving_devices, ci.device_standby_time } );
	}

	[Fact]
	public void add_config_adds_array_and_lds_then_delete_ld_frees_them()
	{
		config add = new config { ctrl_no = CTRL };
		array_config ar = new array_config { array_no = 2, power_save_mode = 5, array_type = 1 };
		ar.pd_list.AddRange( new[] { 4, 5, 6, 7 } );
		add.array_config_list.Add( ar );
		ld_config l2 = new ld_config { ld_no = 2, raid_level = 3, cache_mode = 3, stripe_size = 7, init_mode = 3, ld_type = 1, power_save_mode = 5 };
		l2.span_list.Add( new span_info { blocks = new blocks_info { start = 0, num = 1000000000L }, array_no = 2 } );
		// a second LD in the free extent of array 1, which the blob does not list
		ld_config l3 = new ld_config { ld_no = 3, raid_level = 3, cache_mode = 2, stripe_size = 7, init_mode = 0, ld_type = 1, power_save_mode = 5 };
		// LD 3 starts where LD 1's span ends at 1048576000, inside array 1's free extent.
		l3.span_list.Add( new span_info { blocks = new blocks_info { start = 1048576000L, num = 4096 }, array_no = 1 } );
		add.ld_config_list.AddRange( new[] { l2, l3 } );
		b.add_config( CTRL , add );

		config c = b.get_config( CTRL );
		array_config a2 = c.array_config_list.Single( x => x.array_no == 2 );
		// Array 2's capacity equals that of array 1, 1953525168 blocks.
		Assert.Equal( 1953525168L , a2.blocks );
		// LD 2 takes blocks 0 to 1000000000, so the free extent begins at 1000000000.
		Assert.Equal( 1000000000L , a2.free_blocks_list.Single().start );
		Assert.All( new[] { 4, 5, 6, 7 } , n => Assert.Equal( 1 , pd( c , n ).state ) );
		// Four disks in RAID 5 give three data spans: 3 × 1000000000.
		Assert.Equal( 3 * 1000000000L , ld( c , 2 ).blocks );
		Assert.Equal( 2 , ld( c , 2 ).init_state );
		// Array 1 still has three disks, so LD 3 is 2 × 4096.
		Assert.Equal( 2 * 4096L , ld( c , 3 ).blocks );
		// LD 3's 4096 blocks move array 1's free start from 1048576000 to 1048580096.
		Assert.Equal( 1048576000L + 4096 , c.array_config_list.Single( x => x.array_no == 1 ).free_blocks_list.Single().start );

		b.transaction_reset();
		b.delete_ld( CTRL , 2 );
		c = b.get_config( CTRL );
		// Array 2 held only LD 2, so deleting it removes the array while LD 3 stays.
		Assert.DoesNotContain( c.array_config_list , x => x.array_no == 2 );
		Assert.Equal( new[] { 1, 3 } , c.ld_info_list.Select( x => x.ld_no ) );
		// PD 4-7 are expected back in state 5, the state PD 4 had before add_config.
		Assert.All( new[] { 4, 5, 6, 7 } , n => Assert.Equal( 5 , pd( c , n ).state ) );
	}

	[Fact]
	public void refusals_become_the_mapped_exceptions()
	{
		// the generation moved on after this bridge read it: 1, consistency error
		b.get_config( CTRL );
		b.make_global_hotspare( CTRL , 4 );
		Assert.Throws<update_exception>( () => b.remove_spare( CTRL , 4 ) );

		// more disks than max_pds_per_array (8): 17
		b.transaction_reset();
		config add = new config { ctrl_no = CTRL };
		array_config ar = new array_config { array_no = 2, power_save_mode = 5, array_type = 1 };
		ar.pd_list.AddRange( Enumerable.Range( 1 , 9 ) );
		add.array_config_list.Add( ar );
		ld_config l = new ld_config { ld_no = 2, raid_level = 1, init_mode = 1, ld_type = 1 };
		l.span_list.Add( new span_info { blocks = new blocks_info { start = 0, num = 4096 }, array_no = 2 } );
		add.ld_config_list.Add( l );
		exception e = Assert.Throws<exception>( () => b.add_config( CTRL , add ) );
		// The bridge is expected to report this refusal as retcode -1000.
		Assert.Equal( -1000 , e.retcode );

		// a disk that is not ready cannot become a spare: any other code is a plain error
		e = Assert.Throws<exception>( () => b.make_global_hotspare( CTRL , 1 ) );
		Assert.Equal( 0 , e.retcode );
	}

	[Theory]
	[InlineData( 3 , "EDAMSV" , 8 , 40 )]
	[InlineData( 2 , "EDAMXX" , 8 , 40 )]
	[InlineData( 2 , "EDAMSV" , int.MaxValue - 32 , 40 )]	// a body far past any reply
	[InlineData( 2 , "EDAMSV" , 8 , 20 )]	// the server closes within the header
	public void reply_of_other_version_or_signature_too_long_or_cut_short_refused( int major , string name , int length , int sent )
	{
		// Port 0 lets the system pick a free port; the client reads the port taken from
		// LocalEndpoint.
		TcpListener fake = new TcpListener( IPAddress.Loopback , 0 );
		fake.Start();
		Task.Run( () =>
		{
			using( Socket s = fake.AcceptSocket() )
			{
				byte[] req = new byte[32];
				for( int got = 0; got < 32; )
				{
					got += s.Receive( req , got , 32 - got , SocketFlags.None );
				}
				// The reply is 40 bytes. The 32-byte header is major, minor, 8-byte signature,
				// generation 7, the echoed op, length and ret 0, and it is followed by two ints as
				// the body, which makes the body 8 bytes long.
				List<byte> rep = new List<byte>();
				Action<int> put = v => rep.AddRange( new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v } );
				put( major );
				put( 0 );
				rep.AddRange( Encoding.ASCII.GetBytes( name.PadRight( 8 , '\0' ) ) );
				put( 7 );
				rep.AddRange( req.Skip( 20 ).Take( 4 ) );	// op_code echoed
				put( length );
				put( 0 );
				put( 1 );
				put( CTRL );
				// Only the first `sent` bytes go out; 20 stops inside the header, before the
				// length field.
				s.Send( rep.Take( sent ).ToArray() );
				// After a full reply the fake waits for a byte or a close, so the connection stays
				// open. A refusal of the other rows must therefore come from the header's content,
				// not from a lost connection.
				if( sent == rep.Count ) s.Receive( new byte[1] );
			}
		} );
		bridge fb = new bridge();
		fb.setup( "127.0.0.1" , ((IPEndPoint)fake.LocalEndpoint).Port );
		fb.set_timeout( 10 );	// a reply the client waits for in vain fails as a timeout, not as refused
		exception e = Assert.Throws<exception>( () => fb.get_ctrl_list() );
		Assert.Equal( 0 , e.retcode );
		// The refused reply carried generation 7, yet the bridge must still report 0.
		Assert.Equal( 0 , fb.get_sys_count() );
		fb.destroy();
		fake.Stop();
	}

	[Fact]
	public void frame_shorter_than_the_header_refused()
	{
		// A 24-byte frame is shorter than the 32-byte header. Only the signature is set, and every
		// other byte is zero.
		byte[] frame = new byte[24];
		Encoding.ASCII.GetBytes( "EDAMSV" ).CopyTo( frame , 8 );
		packet_info p = new packet_info();
		Assert.Equal( ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR , new packet_util().conv_rcv_bin_to_packet( frame , ref p ) );
	}
}
