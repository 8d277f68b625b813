/*
 * Wraps a request/response protocol to a remote storage-management server in blocking method
 * calls. Each public operation packs its arguments into an input container and hands it to
 * remote_procedure. remote_procedure serializes the request, sends it over the socket, reads the
 * reply, checks the protocol version and turns the reply code into a ZENTEREX_STATUS.
 * throw_exception then turns any non-success status into an exception. Getters decode the first
 * reply element with byte_array_parser in a fixed field order. setup must run before any
 * operation, and destroy closes the connection. The only state shared across calls is sys_count, a
 * transaction counter that the server assigns and the client then echoes.
 */
using System;
using System.Data.Common;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace zenterex
{
	/// <summary>
	/// Each instance owns one socket connection and one sys_count, so every call made through the
	/// same object shares both.
	/// </summary>
	public class bridge
	{
		/// <summary>
		/// Transaction counter stamped into every request. Zero means "not yet assigned": the first
		/// successful reply after a reset supplies the value, and it is kept from then on until
		/// transaction_reset clears it.
		/// </summary>
		private int sys_count;
		/// <summary>
		/// Socket helper used for create, connect, send, receive, disconnect and the timeout value.
		/// All requests on this object go through this one connection.
		/// </summary>
		private socket_util su = new socket_util();
		/// <summary>
		/// Packet helper that converts between containers, packet_info structures and raw byte
		/// arrays in both directions.
		/// </summary>
		private packet_util pu = new packet_util();

		///////////////////////////////////////////////////////////
		//	makation
		///////////////////////////////////////////////////////////
		public bridge()
		{
			// nutin
		}

		///////////////////////////////////////////////////////////
		//	kilation
		///////////////////////////////////////////////////////////
		~bridge()
		{
			// Running destroy from the finalizer means the socket is also disconnected when the
			// object is collected without an explicit destroy call. destroy may therefore run
			// twice: once explicitly and once from here.
			destroy();
		}


		///////////////////////////////////////////////////////////
		//	throw EDAM Exception
		///////////////////////////////////////////////////////////
		public void throw_exception(ZENTEREX_STATUS retcode)
		{
			// Every status except SUCCESS ends in a throw, so a public method that calls this
			// after its remote call either returns normally or raises. It never returns a result
			// for a failed call.
			switch( retcode )
			{
				case ZENTEREX_STATUS.ZENTEREX_STATUS_CONNECTION_TIMEOUT:
					throw new socket_timeout_exception();
				case ZENTEREX_STATUS.ZENTEREX_STATUS_SYSTEM_OS_FATAL:
					throw new os_fatal_exception();
				case ZENTEREX_STATUS.ZENTEREX_STATUS_CONSISTENCY_ERROR:
					throw new update_exception();
				case ZENTEREX_STATUS.ZENTEREX_STATUS_MAX_PDS_IN_ARRAY:
				// These three cases share one exception type. The numeric status is passed into
				// the exception so a caller can still tell capacity limits apart from the
				// partition case.
				case ZENTEREX_STATUS.ZENTEREX_STATUS_MAX_ARRAYS_DEDICATED:
				case ZENTEREX_STATUS.ZENTEREX_STATUS_LD_HAS_PARTITION:
					throw new exception( (int)retcode );
				case ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS:
					break;

				// Covers the generic ZENTEREX_STATUS_ERROR that remote_procedure returns for
				// serialization, decode, version and unmapped server errors. It also covers any
				// socket status not listed above.
				default:
					throw new exception();
			}
			return;
		}


	////////////////////////////////////////////////////////////////////////////
	//	EDAMの初期化
	//
	//	[概要]
	//		EDAMライブラリを初期化します。
	//		EDAMのクライアント側のコードは最初にこの関数を呼ぶ必要があります。
	//		指定されたサーバに接続します。
	//
	//	[引数説明]
	//		ip			[in]	接続先のサーバに割り当てられている IP アドレスを指定します。
	//		port		[in]	接続先のサーバの EDAM サーバ用ソケットポート番号を指定します。
	//							通常ポート番号を変更する場合は port に EDAM 初期化ファイルに定義
	//							されている「EDAMSrvPort」の値を設定してください。
	//	[戻り値]
	//		エラーの時は exception
	////////////////////////////////////////////////////////////////////////////
		public void setup( string ip , int port )
		{
			int ret;

			// The connect is attempted only if socket creation succeeded. Either failure leaves
			// ret non-success and is reported by the single throw below.
			ret = (int)su.create_socket();

			if( ret == (int)ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				ret = (int)su.connect_socket( ip , port );
			}

			// The counter is cleared even when connecting failed. A later setup then starts from
			// zero, and the first reply on the new connection supplies a fresh sys_count.
			transaction_reset();

			if( ret != (int)ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				// The socket status code is dropped here, so a connection timeout during setup
				// surfaces as the generic exception and not as socket_timeout_exception.
				throw new exception();
			}
		}


	////////////////////////////////////////////////////////////////////////////
	//	EDAMの終了
	//
	//	[概要]
	//		EDAMライブラリの後始末を行います。EDAMのクライアント側のコードは最後に必ず
	//		この関数を呼ぶ必要があります。サーバとの通信を終了します。
	//
	//	[引数説明]
	//		なし
	//	[戻り値]
	//		常に EDAM_STATUS_SUCCESS を返します。
	////////////////////////////////////////////////////////////////////////////
		public ZENTEREX_STATUS destroy()
		{
			// Always reports success, whatever disconnect_socket returns, so callers cannot detect
			// a failed close through this value.
			su.disconnect_socket();
			return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
		}


		/// <summary>
		/// Performs one full round trip: container to packet, packet to bytes, send, receive, bytes
		/// to packet, checks, then packet to output container. It returns a status and never
		/// throws. A failure in serialization is caught and becomes ZENTEREX_STATUS_ERROR, and
		/// socket failures pass their own status through unchanged. output is filled only when
		/// every step succeeds and the server reported ERR_SUCCESS.
		/// </summary>
		private ZENTEREX_STATUS remote_procedure( int opecode ,ref container input , ref container output )
		{
			int return_value;

			packet_info request = new packet_info();
			packet_info response = new packet_info();
			byte[] snd_bin_data = null;
			byte[] rcv_bin_data = null;

			pu.conv_snd_container_to_packet( opecode , ref request , input );
			// The current counter is stamped after the container conversion. On the first call
			// after a reset it is 0, which lets the server assign one.
			request.sys_count = sys_count;

			try
			{
				snd_bin_data = pu.conv_snd_packet_to_bin(request);
			}
			catch
			{
				// Any exception from serialization is swallowed and reported as a plain error
				// status. Nothing has been sent at this point, so the connection is untouched.
				return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
			}

			// Socket statuses are returned as-is, so a timeout keeps its own code all the way to
			// throw_exception.
			return_value = (int)su.send_socket( snd_bin_data );
			if( return_value != (int)ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				return (ZENTEREX_STATUS)return_value;
			}

			// The receive runs only after a successful send. The method waits for exactly one
			// reply per request.
			return_value = (int)su.recv_socket( out rcv_bin_data );
			if( return_value != (int)ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				return (ZENTEREX_STATUS)return_value;
			}

			// A decode failure is collapsed to the generic error, whatever code the packet helper
			// gave.
			return_value = (int)pu.conv_rcv_bin_to_packet(rcv_bin_data , ref response);
			if( return_value != (int)ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
			}

			// Both major and minor must match exactly. A mismatch rejects the reply before
			// sys_count is adopted and before the reply code is looked at.
			if( response.major != ZENTEREX_PACKET.PROTOCOL_VER_MAJOR ||
				response.minor != ZENTEREX_PACKET.PROTOCOL_VER_MINOR )
			{
				return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
			}

			// The server's counter is adopted only while the local one is still zero. Trace: after
			// transaction_reset sys_count is 0, the reply carries 57, and sys_count becomes 57.
			// Later replies carrying other values leave it at 57. If the server replies with 0,
			// the next reply is adopted instead.
			if( sys_count == 0 )
			{
				sys_count = response.sys_count;
			}

			// RPCの返り値をステータスに変換して返す
			if (response.ret_code != ERR.ERR_SUCCESS)
			{
				// 1対1に感じで対応しています
				switch ( response.ret_code )
				{
					// Each listed server code maps to exactly one client status, and any other
					// non-success server code becomes the generic error. A new server code needs a
					// case here and, if it should have its own exception, a case in
					// throw_exception.
					case ERR.ERR_UPDATED:
						return ZENTEREX_STATUS.ZENTEREX_STATUS_CONSISTENCY_ERROR;
					case ERR.ERR_MAX_PDS_IN_ARRAY:
						return ZENTEREX_STATUS.ZENTEREX_STATUS_MAX_PDS_IN_ARRAY;
					case ERR.ERR_MAX_ARRAYS_DEDICATED:
						return ZENTEREX_STATUS.ZENTEREX_STATUS_MAX_ARRAYS_DEDICATED;
					case ERR.ERR_PARTITION_EXISTS:
						return ZENTEREX_STATUS.ZENTEREX_STATUS_LD_HAS_PARTITION;
					case ERR.ERR_SYSTEM_OS_FATAL:
						return ZENTEREX_STATUS.ZENTEREX_STATUS_SYSTEM_OS_FATAL;
					default:
						return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
				}
			}

			// Reached only on ERR_SUCCESS. Any conversion failure is again reported as the generic
			// error, and output is then not relied on by callers because throw_exception raises.
			return_value = (int)pu.conv_rcv_packet_to_container( response , ref output );
			if( return_value != (int)ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
			}

			return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
		}

		/// <summary>
		/// Reads the controller record as a flat sequence with no tags or lengths per field. The
		/// order of the reads is the wire layout, so adding, removing or swapping a line shifts
		/// every later field. Any change has to match the server's order exactly.
		/// </summary>
		private void parse_ctrl_info(  byte[] data , ref ctrl_info ctrl_i )
		{
			byte_array_parser parser = new byte_array_parser( data );

			// Each get_int consumes the next integer from the parser's current position. The
			// position only moves forward.
			ctrl_i.ctrl_no = parser.get_int();
			ctrl_i.ctrl_id = parser.get_int();
			// get_binary fills the byte field in place through ref. The following get_int then
			// starts right after the bytes it consumed.
			parser.get_binary( ref ctrl_i.vendor );
			parser.get_binary( ref ctrl_i.model );
			parser.get_binary( ref ctrl_i.fw_rev );
			ctrl_i.rbld_priority = parser.get_int();
			ctrl_i.ccheck_priority = parser.get_int();
			ctrl_i.init_priority = parser.get_int();
			ctrl_i.ptrl_read_priority = parser.get_int();
			ctrl_i.alarm_status = parser.get_int();
			ctrl_i.battery_status = parser.get_int();
			ctrl_i.battery_type = parser.get_int();
			ctrl_i.ptrl_read_status = parser.get_int();
			ctrl_i.cache_size = parser.get_int();
			ctrl_i.support_raid_0 = parser.get_int();
			ctrl_i.support_raid_1 = parser.get_int();
			ctrl_i.support_raid_5 = parser.get_int();
			ctrl_i.support_raid_6 = parser.get_int();
			ctrl_i.support_raid_10 = parser.get_int();
			ctrl_i.support_raid_50 = parser.get_int();
			ctrl_i.support_mixed_raid_level = parser.get_int();
			ctrl_i.support_span = parser.get_int();
			ctrl_i.support_rbld = parser.get_int();
			ctrl_i.support_stop_rbld = parser.get_int();
			ctrl_i.support_rbld_priority = parser.get_int();
			ctrl_i.support_ccheck = parser.get_int();
			ctrl_i.support_stop_ccheck = parser.get_int();
			ctrl_i.support_ccheck_priority = parser.get_int();
			ctrl_i.support_init = parser.get_int();
			ctrl_i.support_stop_init = parser.get_int();
			ctrl_i.support_init_priority = parser.get_int();
			ctrl_i.support_ptrl_read = parser.get_int();
			ctrl_i.support_stop_ptrl_read = parser.get_int();
			ctrl_i.support_ptrl_read_priority = parser.get_int();
			ctrl_i.support_alarm_control = parser.get_int();
			ctrl_i.support_battery = parser.get_int();
			ctrl_i.support_global_hotspare = parser.get_int();
			ctrl_i.support_dedicated_hotspare = parser.get_int();
			ctrl_i.support_make_online = parser.get_int();
			ctrl_i.support_make_offline = parser.get_int();
			ctrl_i.support_cache_mode = parser.get_int();
			ctrl_i.support_cache_mode_write_back = parser.get_int();
			ctrl_i.support_cache_mode_auto = parser.get_int();
			ctrl_i.support_cache_size = parser.get_int();
			ctrl_i.support_locate = parser.get_int();
			ctrl_i.support_stop_locate = parser.get_int();
			ctrl_i.min_stripe_size = parser.get_int();
			ctrl_i.max_stripe_size = parser.get_int();
			ctrl_i.default_stripe_size = parser.get_int();
			ctrl_i.default_cache_mode = parser.get_int();
			ctrl_i.max_pds_per_array = parser.get_int();
			ctrl_i.max_spans = parser.get_int();
			ctrl_i.max_arrays = parser.get_int();
			ctrl_i.max_lds = parser.get_int();
			ctrl_i.max_pds = parser.get_int();
			ctrl_i.max_dedicated_hotspares = parser.get_int();
			ctrl_i.max_global_hotspares = parser.get_int();
			ctrl_i.max_lds_per_array = parser.get_int();
			ctrl_i.max_arrays_dedicated = parser.get_int();
			ctrl_i.min_pds_for_raid_0 = parser.get_int();
			ctrl_i.max_pds_for_raid_0 = parser.get_int();
			ctrl_i.min_pds_for_raid_1 = parser.get_int();
			ctrl_i.max_pds_for_raid_1 = parser.get_int();
			ctrl_i.min_pds_for_raid_5 = parser.get_int();
			ctrl_i.max_pds_for_raid_5 = parser.get_int();
			ctrl_i.min_pds_for_raid_6 = parser.get_int();
			ctrl_i.max_pds_for_raid_6 = parser.get_int();
			ctrl_i.min_pds_for_raid_10 = parser.get_int();
			ctrl_i.max_pds_for_raid_10 = parser.get_int();
			ctrl_i.min_pds_for_raid_50 = parser.get_int();
			ctrl_i.max_pds_for_raid_50 = parser.get_int();
			ctrl_i.support_premium_feature = parser.get_int();
			ctrl_i.support_power_saving = parser.get_int();
			ctrl_i.support_battery_refresh = parser.get_int();
			ctrl_i.activated_premium_feature = parser.get_int();
			ctrl_i.power_saving_devices = parser.get_int();
			ctrl_i.default_power_saving_devices = parser.get_int();
			ctrl_i.device_standby_time = parser.get_int();
			ctrl_i.power_save_mode = parser.get_int();
			ctrl_i.support_raid_60 = parser.get_int();
			ctrl_i.min_pds_for_raid_60 = parser.get_int();
			ctrl_i.max_pds_for_raid_60 = parser.get_int();
			ctrl_i.support_ssd_endurance = parser.get_int();
			ctrl_i.support_fwup_by_bytes = parser.get_int();
			ctrl_i.support_fwup_by_filename = parser.get_int();
			ctrl_i.support_ocr = parser.get_int();

		}


		/// <summary>
		/// Shared by parse_config for every LD entry. The caller passes its own parser so reading
		/// continues from the caller's position, and the next record starts exactly where this one
		/// stops.
		/// </summary>
		private void parse_ld_info_common( byte_array_parser parser, ref ld_info ld_i )
		{
			ld_i.ctrl_no = parser.get_int();
			ld_i.ld_no = parser.get_int();
			ld_i.ctrl_id = parser.get_int();
			ld_i.ld_id = parser.get_int();
			ld_i.state = parser.get_int();
			ld_i.raid_level = parser.get_int();
			// blocks is the only 64-bit field in the LD record. Reading it with get_int would
			// misalign every field after it.
			ld_i.blocks = parser.get_long_long();
			ld_i.cache_mode = parser.get_int();
			ld_i.current_cache_mode = parser.get_int();
			ld_i.stripe_size = parser.get_int();
			ld_i.init_state = parser.get_int();
			ld_i.init_progress = parser.get_int();
			ld_i.ccheck_state = parser.get_int();
			ld_i.ccheck_progress = parser.get_int();
			ld_i.power_save_mode = parser.get_int();
			ld_i.ld_type = parser.get_int();
			ld_i.sector_format = parser.get_int();

		}

		/// <summary>
		/// Like parse_ld_info_common, this continues on the caller's parser. Here four byte fields
		/// sit between the integers, so the record length depends on the binary fields' encoded
		/// lengths.
		/// </summary>
		private void parse_pd_info_common( byte_array_parser parser , ref pd_info pd_i )
		{
			pd_i.ctrl_no = parser.get_int();
			pd_i.pd_no = parser.get_int();
			pd_i.ctrl_id = parser.get_int();
			// pd_id is read as binary, unlike ctrl_id and pd_no above it, which are ints.
			parser.get_binary( ref pd_i.pd_id );
			pd_i.device_type = parser.get_int();
			pd_i.is_ssd = parser.get_int();
			pd_i.interface_type = parser.get_int();
			parser.get_binary( ref pd_i.model );
			parser.get_binary( ref pd_i.revision );
			parser.get_binary( ref pd_i.serial_no );
			pd_i.blocks = parser.get_long_long();
			pd_i.state = parser.get_int();
			pd_i.smart_state = parser.get_int();
			pd_i.rbld_state = parser.get_int();
			pd_i.rbld_progress = parser.get_int();
			pd_i.enclosure_number = parser.get_int();
			pd_i.slot_number = parser.get_int();
			pd_i.enclosure_port = parser.get_int();
			pd_i.enclosure_position = parser.get_int();
			pd_i.power_status = parser.get_int();
			pd_i.sector_format = parser.get_int();
			pd_i.endurance_remaining = parser.get_int();
			pd_i.support_ssd_endurance = parser.get_int();
		}

		/// <summary>
		/// Decodes a nested, count-prefixed layout in five sections: arrays, LD configs, spares, PD
		/// records and LD records. Each section starts with an int count and is followed by that
		/// many entries. Entries may hold their own counted sublists. A count of 0 reads no entries
		/// and moves straight to the next count.
		/// </summary>
		private void parse_config( byte[] data , ref config cfg )
		{
			byte_array_parser parser = new byte_array_parser( data );

			int graph_arrays_value = 0;
			int pd_info_value = 0;
			int ld_info_value = 0;

			cfg.ctrl_no = parser.get_int();
			cfg.ctrl_id = parser.get_int();

			// config情報の取得
			// ARRAY単位のconfigの取得
			int array_config_number = parser.get_int();
			// Trace: a count of 2 reads two array records. For each, array_no, array_id and a
			// 64-bit blocks are read, then a PD count, say 3, followed by three ints. Next comes a
			// free-block count, say 1, followed by one start/num pair of 64-bit values. The record
			// ends with four ints.
			for ( int i = 0; i < array_config_number; i++ )
			{
				array_config array_cfg = new array_config();

				array_cfg.array_no = parser.get_int();
				array_cfg.array_id = parser.get_int();
				array_cfg.blocks = parser.get_long_long();

				// graph_arrays_value is reused for both inner lists. It is overwritten at the
				// start of each one, so the PD count never leaks into the free-block loop.
				graph_arrays_value = parser.get_int();
				for ( int j = 0; j < graph_arrays_value; j++ )
				{
					array_cfg.pd_list.Add(parser.get_int());
				}

				// Each free-block entry is two 64-bit values, start then num, stored as a new
				// blocks_info per entry.
				graph_arrays_value = parser.get_int();
				for ( int j = 0; j < graph_arrays_value; j++ )
				{
					blocks_info free_blocks_temp = new blocks_info();

					free_blocks_temp.start = parser.get_long_long();
					free_blocks_temp.num = parser.get_long_long();

					array_cfg.free_blocks_list.Add(free_blocks_temp);
				}

				array_cfg.power_save_mode = parser.get_int();
				array_cfg.current_power_save_mode = parser.get_int();
				array_cfg.array_type = parser.get_int();
				array_cfg.sector_format = parser.get_int();

				cfg.array_config_list.Add(array_cfg);

			}

			// ld_config情報の取得
			// LD単位のconfigの取得
			int ld_config_number = parser.get_int();
			// Each LD config entry has seven ints, then a counted span list, then power_save_mode
			// and ld_type.
			for ( int i = 0; i < ld_config_number; i++ )
			{
				int graph_lds_value_temp = 0;

				ld_config ld_cfg = new ld_config();

				ld_cfg.ld_no = parser.get_int();
				ld_cfg.ld_id = parser.get_int();
				ld_cfg.raid_level = parser.get_int();
				ld_cfg.cache_mode = parser.get_int();
				ld_cfg.current_cache_mode = parser.get_int();
				ld_cfg.stripe_size = parser.get_int();
				ld_cfg.init_mode = parser.get_int();

				// Each span is read as two 64-bit values (blocks.start, blocks.num) followed by
				// array_no and array_id. span_info's constructor must provide a non-null blocks
				// for these assignments.
				graph_lds_value_temp = parser.get_int();
				for ( int j = 0; j < graph_lds_value_temp; j++ )
				{
					span_info span_temp = new span_info();

					span_temp.blocks.start = parser.get_long_long();
					span_temp.blocks.num = parser.get_long_long();
					span_temp.array_no = parser.get_int();
					span_temp.array_id = parser.get_int();

					ld_cfg.span_list.Add(span_temp);
				}

				ld_cfg.power_save_mode = parser.get_int();
				ld_cfg.ld_type = parser.get_int();

				cfg.ld_config_list.Add(ld_cfg);

			}

			// share_info情報の取得
			// SHERE単位のconfigの取得
			int graph_spares_number = parser.get_int();
			// Spare entries hold pd_no, a binary pd_id, spare_type, and a counted list of array
			// numbers.
			for ( int i = 0; i < graph_spares_number; i++ )
			{

				int graph_spares_value_temp = 0;

				spare_info spare_temp = new spare_info();

				spare_temp.pd_no = parser.get_int();
				// pd_id is filled through ref on the freshly created spare_info before it is added
				// to the list.
				parser.get_binary( ref spare_temp.pd_id );
				spare_temp.spare_type = parser.get_int();

				graph_spares_value_temp = parser.get_int();
				for ( int j = 0; j < graph_spares_value_temp; j++ )
				{
					spare_temp.array_list.Add(parser.get_int());
				}

				cfg.spare_list.Add(spare_temp);

			}

			// PD records use the same field layout that parse_pd_info_common defines. Their count
			// is read right after the last spare entry.
			pd_info_value = parser.get_int();
			for ( int i = 0; i < pd_info_value; i++ )
			{
				pd_info pd_temp = new pd_info();

				// The shared parser is passed, so each PD record is consumed in turn.
				parse_pd_info_common( parser , ref pd_temp );

				cfg.pd_info_list.Add(pd_temp);
			}


			// The LD records are the final section. Nothing is read after the last LD record.
			ld_info_value = parser.get_int();
			for ( int i = 0; i < ld_info_value; i++ )
			{
				ld_info ld_temp = new ld_info();

				parse_ld_info_common( parser , ref ld_temp );
				cfg.ld_info_list.Add(ld_temp);

			}
		}

		/// <summary>
		/// Reads two byte fields, then a counted list of IPv4 addresses, then a counted list of
		/// IPv6 addresses.
		/// </summary>
		private void parse_server_info( byte[] data , ref server_info svr_i )
		{
			byte_array_parser parser = new byte_array_parser( data );

			int value;

			parser.get_binary( ref svr_i.host_name );
			parser.get_binary( ref svr_i.uuid );

			// Each IPv4 address arrives as one int and is stored in that form.
			value = parser.get_int();
			for ( int i = 0; i < value; i++ )
			{
				svr_i.ipv4_addr_list.Add( parser.get_int() );
			}

			// Each IPv6 address arrives as a binary block and is copied into a new ipv6_addr's
			// data.
			value = parser.get_int();
			for ( int i = 0; i < value; i++ )
			{
				ipv6_addr addr = new ipv6_addr();
				// A new ipv6_addr is created per entry, so the list never holds the same object
				// twice.
				parser.get_binary( ref addr.data );
				svr_i.ipv6_addr_list.Add(addr);
			}
		}

		/// <summary>
		/// Serializes a config for add_config in the same order that parse_config reads: ctrl_no,
		/// ctrl_id, then counted array, LD-config and spare sections. The two trailing sections
		/// carry only their counts. The field order here and in parse_config must be kept in step
		/// for the shared sections.
		/// </summary>
		private void make_byte_array_from_config( ref config cfg , ref block_byte_array output )
		{
			byte_array_maker maker = new byte_array_maker();

			maker.add_data( cfg.ctrl_no );
			maker.add_data( cfg.ctrl_id );

			// Each list's Count is written before its entries, so the receiver can learn the entry
			// count before it reads them.
			int ar_num = cfg.array_config_list.Count;
			maker.add_data( ar_num );

			// array
			for ( int i = 0; i < ar_num; i++ )
			{
				array_config ar_lst = cfg.array_config_list[i];

				maker.add_data( ar_lst.array_no );
				maker.add_data( ar_lst.array_id );
				// The overload of add_data is chosen by the type of each field. blocks, start and
				// num therefore go out at the width their fields declare.
				maker.add_data( ar_lst.blocks );

				int pd_l_num = ar_lst.pd_list.Count;
				maker.add_data( pd_l_num );

				for ( int j = 0; j < pd_l_num; j++ )
				{
					maker.add_data( ar_lst.pd_list[j] );
				}

				int nfb_num = ar_lst.free_blocks_list.Count;
				maker.add_data( nfb_num );

				for ( int j = 0; j < nfb_num; j++ )
				{
					maker.add_data( ar_lst.free_blocks_list[j].start );
					maker.add_data( ar_lst.free_blocks_list[j].num );
				}

				maker.add_data( ar_lst.power_save_mode );
				maker.add_data( ar_lst.current_power_save_mode );
				maker.add_data( ar_lst.array_type );
				maker.add_data( ar_lst.sector_format );

			}

			// LD
			int ldc_num = cfg.ld_config_list.Count;
			maker.add_data( ldc_num );

			for ( int i = 0; i < ldc_num; i++ )
			{

				ld_config ldc_lst = cfg.ld_config_list[i];

				maker.add_data( ldc_lst.ld_no );
				maker.add_data( ldc_lst.ld_id );
				maker.add_data( ldc_lst.raid_level );
				maker.add_data( ldc_lst.cache_mode );
				maker.add_data( ldc_lst.current_cache_mode );
				maker.add_data( ldc_lst.stripe_size );
				maker.add_data( ldc_lst.init_mode );

				int sl_num = ldc_lst.span_list.Count;
				maker.add_data( sl_num );

				for ( int j = 0; j < sl_num; j++ )
				{
					span_info sl_lst = ldc_lst.span_list[j];
					maker.add_data( sl_lst.blocks.start );
					maker.add_data( sl_lst.blocks.num );
					maker.add_data( sl_lst.array_no );
					maker.add_data( sl_lst.array_id );
				}

				maker.add_data( ldc_lst.power_save_mode );
				maker.add_data( ldc_lst.ld_type );
			}

			// SPARE
			int s_num = cfg.spare_list.Count;
			maker.add_data( s_num );

			for ( int i = 0; i < s_num; i++ )
			{
				spare_info s_lst = cfg.spare_list[i];

				maker.add_data( s_lst.pd_no );
				// pd_id goes out through add_data as it stands, matching the binary read of the
				// same field in parse_config.
				maker.add_data( s_lst.pd_id );
				maker.add_data( s_lst.spare_type );
				int al_num = s_lst.array_list.Count;
				maker.add_data( al_num );

				for ( int j = 0; j < al_num; j++ )
				{
					maker.add_data( s_lst.array_list[j] );
				}
			}

			// PD
			int pd_num = cfg.pd_info_list.Count;
			// Only the number of PD records is written here, and the same applies to the LD
			// records below.
			maker.add_data( pd_num );

			// LD
			int ld_num = cfg.ld_info_list.Count;
			maker.add_data( ld_num );


			// The finished byte buffer replaces whatever output.ar held. The caller then adds the
			// block to the request container.
			output.ar = maker.data;

		}

		/// <summary>
		/// The process_* helpers build an input container with the given ints in argument order and
		/// discard the reply container. They suit operations whose reply carries only a status.
		/// </summary>
		private ZENTEREX_STATUS process_no_param_no_return( int opcode )
		{
			container input = new container();
			container output = new container();

			return remote_procedure( opcode , ref input , ref output );
		}

		/// <summary>
		/// The int is the only element of the request. For a controller-scoped call it is the
		/// controller number.
		/// </summary>
		private ZENTEREX_STATUS process_one_param_no_return( int opcode , int set )
		{
			container input = new container();
			container output = new container();

			input.add( set );

			return remote_procedure( opcode , ref input , ref output );
		}

		private ZENTEREX_STATUS process_two_param_no_return( int opcode , int one , int two )
		{
			container input = new container();
			container output = new container();

			input.add( one );
			input.add( two );

			return remote_procedure( opcode , ref input , ref output );
		}

		private ZENTEREX_STATUS process_three_param_no_return( int opcode , int one , int two , int three )
		{
			container input = new container();
			container output = new container();

			input.add( one );
			input.add( two );
			input.add( three );

			return remote_procedure( opcode , ref input , ref output );
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	トランザクション ID の初期化
	//
	//	[概要]
	//		EDAMクライアント側の transaction ID を初期化します。次に実行する
	//		トランザクションでは、サーバ側から transaction ID が通知されます。
	//
	//	[引数説明]
	//		無し
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void transaction_reset()
		{
			// Clearing the counter makes the next remote_procedure send 0 and take the server's
			// value from the reply.
			sys_count = 0;
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	タイムアウト値の取得
	//
	//	[概要]
	//		ソケット通信のタイムアウト値を取得します。
	//
	//	[引数説明]
	//		無し
	//	[戻り値]
	//		タイムアウト値を返します。
	/////////////////////////////////////////////////////////////////////////////////
		public int get_timeout()
		{
			// Passes the value straight through to the socket helper. No unit conversion happens
			// in this class.
			return su.get_timeout();
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	タイムアウト値の設定
	//
	//	[概要]
	//		ソケット通信のタイムアウト値を設定します。
	//
	//	[引数説明]
	//		timeout		[in]	タイムアウト値を指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void set_timeout( int timeout )
		{
			// Takes effect for later send and receive calls on the same connection.
			su.set_timeout( timeout );
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	トランザクション ID の取得
	//
	//	[概要]
	//		EDAMクライアント側の transaction ID を取得します。
	//
	//	[引数説明]
	//		無し
	//	[戻り値]
	//		transaction ID を返します。
	/////////////////////////////////////////////////////////////////////////////////
		public int get_sys_count()
		{
			// Returns 0 before the first successful reply and after transaction_reset.
			return sys_count;
		}

		//ctrl_info
		public void set_ptrl_read_status( int ctrl_no , int status )
		{
			// Sends the controller number and the status as two ints. Any failure status becomes
			// an exception.
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_PTRL_READ_STATUS , ctrl_no , status ));
		}


		//ctrl
	/////////////////////////////////////////////////////////////////////////////////
	//	ctrlリストの取得
	//
	//	[概要]
	//		ctrl番号リストをを取得します。
	//
	//	[引数説明]
	//		無し
	//	[戻り値]
	//		ctrl番号リストを返します。
	/////////////////////////////////////////////////////////////////////////////////
		public List<int> get_ctrl_list() 
		{
			ZENTEREX_STATUS temp;

			List<int> ret = new List<int>();
			container input = new container();
			container output = new container();

			temp = remote_procedure( OPCODE.OPCODE_GET_CTRL_LIST, ref input, ref output );

			if( temp == ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				// The list is expected in the first reply element as a byte block, laid out as an
				// int count followed by that many ints. Trace: the bytes decode as 2, then 0, then
				// 1, giving a list holding 0 and 1.
				block_byte_array block = output.elements[0] as block_byte_array;
				byte[] elements = block.ar.ToArray();

				byte_array_parser parser = new byte_array_parser( elements );

				int maxvalue = parser.get_int();
				for ( int i = 0; i < maxvalue; i++ )
				{
					ret.Add( parser.get_int() );
				}
			}

			// The status check comes after the parse, so a failed call throws here and the empty
			// ret is never returned.
			throw_exception(temp);


			return ret;
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	ctrl情報の更新
	//
	//	[概要]
	//		システムの状態に変化が起きた場合に呼び出すことにより、
	//		サーバー側が再度バス上のデバイスをスキャンし、
	//		EDAMがシステムをリスキャンします。
	//		キャッシュを使用せずに直接ハードウエアにアクセスする必要のある
	//		データを取得するコマンド
	//		（ raidconf-curl -C ctrl_no  --%rescan -t 60 host のコマンドと同じ）
	//
	//	[引数説明]
	//		無し
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void rescan() 
		{
			// The request carries no arguments. The remote side decides which controllers to
			// rescan.
			throw_exception( process_no_param_no_return( OPCODE.OPCODE_RESCAN ));
		}


	/////////////////////////////////////////////////////////////////////////////////
	//	ctrl情報の取得
	//
	//	[概要]
	//		指定されたctrl_no(ctrlのLDとPDとARRAYをまとめた番号)の存在を確認し、
	//		指定したctrlの状態をcontrollerの状態を格納した構造体で返します。
	//		（ raidconf-curl -C ctrl_no --info host と同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//	[戻り値]
	//		指定したctrlの状態を格納した構造体ctrl_info型にして返します。
	/////////////////////////////////////////////////////////////////////////////////
		public ctrl_info get_ctrl_info( int ctrl ) 
		{
			ZENTEREX_STATUS temp;

			ctrl_info ret = new ctrl_info();
			container input = new container();
			container output = new container();

			// The controller number is the only request argument. The full ctrl_info record comes
			// back as one byte block in the first reply element.
			input.add( ctrl );

			temp = remote_procedure( OPCODE.OPCODE_GET_CTRL_INFO, ref input, ref output );
			if( temp == ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				// ret is filled only on success. On failure the following throw_exception discards
				// it.
				block_byte_array block = output.elements[0] as block_byte_array;
				byte[] elements = block.ar.ToArray();
				parse_ctrl_info( elements , ref ret );
			}

			throw_exception( temp );

			return ret;
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	アラーム状態の割込み
	//
	//	[概要]
	//		バッテリ状態やエンクロージャ / PD状態が変化した時、
	//		ハードウェアアラームを鳴動する時、しない時を判定するために使用する割込みです。
	//		（ raidconf-curl -C ctrl_no  --%set-alarm-status alarm_status -t 30 host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	アラーム状態を取得するcontrollerのctrl_noを指定します。
	//		status		[in]	通知するアラーム状態を示す値
	//								'0' : OFF
	//								'1' : ON
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void set_alarm_status( int ctrl, int status ) 
		{
			// The alarm status is forwarded unchanged as an int. This method does not check its
			// range.
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_ALARM_STATUS, ctrl , status ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	アラームの停止
	//
	//	[概要]
	//		鳴動中のアラームを停止させるための割込みです。
	//		（ raidconf-curl -C ctrl_no  --silence-alarm -t 30 host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	アラーム状態を取得するcontrollerのctrl_noを指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void silence_alarm( int ctrl ) 
		{
			// The controller number is the only argument sent.
			throw_exception( process_one_param_no_return( OPCODE.OPCODE_SILENCE_ALARM , ctrl ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	バッテリの再生
	//
	//	[概要]
	//		バッテリ状態を[rechargeing]にし再生モード(Fast Charge、Slow Recharge)の
	//		どちらかを選択して再生を開始するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --battery-refresh host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void refresh_battery( int ctrl ) 
		{
			// Only the controller number is sent. The remote side chooses the refresh mode.
			throw_exception( process_one_param_no_return( OPCODE.OPCODE_START_BATTERY_REFRESH , ctrl ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	リビルド処理の優先順位の設定
	//
	//	[概要]
	//		リビルド処理の優先順位値を設定するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%set-rbld-priority.rbld_priority host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		priority	[in]	リビルド処理の優先順位値
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void set_rbld_priority( int ctrl, int priority ) 
		{
			// Sends the controller number and the priority value in that order. The value is not
			// range-checked here.
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_RBLD_PRIORITY , ctrl , priority ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	整合性チェック処理優先順位の設定
	//
	//	[概要]
	//		整合性チェック処理の優先順位値を設定するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%set-ccheck-priority.ccheck_priority host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		priority	[in]	整合性チェック処理の優先順位値
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void set_ccheck_priority( int ctrl, int priority ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_CCHECK_PRIORITY , ctrl , priority ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	Initialize処理の優先順位の設定
	//
	//	[概要]
	//		Initialize処理の優先順位値を設定するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%set-init-priority.init_priority host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		priority	[in]	Initialize処理の優先順位値
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void set_init_priority( int ctrl, int priority ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_INIT_PRIORITY , ctrl , priority ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	Patrol Readの優先順位の設定
	//
	//	[概要]
	//		Patrol Read処理の優先順位値を設定するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%set-ptrl-read-priority.init_priority host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		priority		[in]	Patrol Read処理の優先順位値
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void set_ptrl_read_priority( int ctrl, int priority ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_PTRL_READ_PRIORITY , ctrl , priority ));
		}


	/////////////////////////////////////////////////////////////////////////////////
	//	電源自動制御を行うHDDの指定
	//
	//	[概要]
	//		Power Saving機能により
	//		電源自動制御を行うHDDを設定するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%set-power-saving-devices.power_saving_devices host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		    [in]	状態を取得するcontrollerのctrl_noを指定します。
	//		drives		[in]	電源自動制御を行うHDDの指定
	//                          指定方法は bit mask で行います。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////		
		public void set_power_saving_devices( int ctrl, uint drives ) 
		{
			// The uint mask is cast to int for the wire. In the default unchecked context the bit
			// pattern is kept, so a mask of 0x80000001 travels as -2147483647.
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_POWER_SAVING_DEVICES, ctrl , (int)drives ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	省電力状態への移行待ち時間の設定
	//
	//	[概要]
	//		HDDのアクセスがない状態が何分間続いた場合に
	//		省電力状態のモードを移行するかを設定するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%set-device-standby-time.stadby_time host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		minute		[in]	分単位の待ち時間
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////		
		public void set_device_standby_time( int ctrl, int minute ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_SET_DEVICE_STANDBY_TIME, ctrl , minute ));
		}

	//pd
	/////////////////////////////////////////////////////////////////////////////////
	//	リビルドの開始
	//
	//	[概要]
	//		消失PDにリビルドすることで復活する割込みです。
	//		（ raidconf-curl -C ctrl_no  --%start-rbld.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	リビルドを行う物理ドライブのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void start_rbld( int ctrl, int pd_no ) 
		{
			// The request sends the controller number first and the PD number second. The same
			// order is used by the other PD operations below.
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_START_RBLD, ctrl , pd_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	リビルド処理の中断
	//
	//	[概要]
	//		リビルド直前の動作に強制的に戻す割込みです。
	//		（ raidconf-curl -C ctrl_no  --%cancel-rbld.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	リビルドを行うのPDのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void cancel_rbld( int ctrl, int pd_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_CANCEL_RBLD, ctrl , pd_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	グローバル ホットスペア割り当て
	//
	//	[概要]
	//		配下のcontrollerに割り当てられているPD(PD)をグローバル ホットスペアに
	//		登録するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%make-global-hotspare.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	ホットスペアを行うのPDのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void make_global_hotspare( int ctrl, int pd_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_MAKE_GLOBAL_HOTSPARE, ctrl , pd_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	専用ホットスペア割り当て
	//
	//	[概要]
	//		配下のcontrollerに割り当てられているPD(PD)を専用ホットスペアに
	//		登録するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%make-dedicated-hotspare.disk_no.array_no
	//						host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	ホットスペアを行うのPDのpd_no指定します。
	//		ar_no_list	[in]	ホットスペアを行うのARのar_noを入れたリストの指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void make_dedicated_hotspare( int ctrl, int pd_no , List<int> ar_no_list ) 
		{
			// ar_no_list must not be null, because Count is read before any request is built.
			int num = ar_no_list.Count;

			int[] element = new int[num];
			element = ar_no_list.ToArray();

			container input = new container();
			container output = new container();
			block_int_array ar_list = new block_int_array(element);

			input.add( ctrl );
			input.add( pd_no );
			// The list length goes before the int array block, so the receiver knows how many
			// array numbers follow. Element order is ctrl, pd_no, count, array.
			input.add( num );
			input.add( ar_list );

			// Unlike the process_* helpers, this builds the container by hand because the request
			// mixes plain ints with an int array block.
			throw_exception( remote_procedure( OPCODE.OPCODE_MAKE_DEDICATED_HOTSPARE , ref input , ref output ) );

		}

	/////////////////////////////////////////////////////////////////////////////////
	//	ホットスペア解除
	//
	//	[概要]
	//		PDにスペアの設定を解除するための割込みです。
	//		（ raidconf-curl -C ctrl_no  --%remove-spare.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	ホットスペアを解除するのPDのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void remove_spare( int ctrl, int pd_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_REMOVE_SPARE, ctrl , pd_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	Make Online
	//
	//	[概要]
	//		PDの「消失」状態を解除し、「一時劣化状態」状態に戻します。
	//		（ raidconf-curl -C ctrl_no --%make-online.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	「消失」状態から「一時劣化状態」状態に戻すのPDのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void make_online( int ctrl, int pd_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_MAKE_ONLINE, ctrl , pd_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	Make Offline
	//
	//	[概要]
	//		PDの状態を「消失」にします。電源断を行った場合、
	//		自動的に「消失」状態となるため使用しません。
	//		（ raidconf-curl -C ctrl_no --%make-offline.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	「消失」に行うのPDのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void make_offline( int ctrl, int pd_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_MAKE_OFFLINE, ctrl , pd_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	PD位置特定点灯の開始
	//
	//	[概要]
	//		指定PDの位置特定LEDを点灯を開始する割込みです。
	//		（ raidconf-curl -C ctrl_no --%start-located-pd.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	位置特定LEDを開始するのPDのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void start_located_pd( int ctrl, int pd_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_START_LOCATE_PD, ctrl , pd_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	PD位置特定点灯の開始停止
	//
	//	[概要]
	//		指定PDの位置特定LEDを点灯を中止する割込みです。
	//		（ raidconf-curl -C ctrl_no --%stop-located-pd.disk_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		pd_no		[in]	位置特定LEDを中止するのPDのpd_no指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void stop_located_pd( int ctrl, int pd_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_STOP_LOCATE_PD, ctrl , pd_no ));
		}


	 //ld
	/////////////////////////////////////////////////////////////////////////////////
	//	Initialize処理の開始
	//
	//	[概要]
	//		LDに対しInitialize処理を開始するための割込みです。
	//		（ raidconf-curl -C ctrl_no --%start-init.logical_drive_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		ld_no		[in]	初期化開始するのLDのld_noを指定します。
	//		mode		[in]	初期化モードを示す値を指定
	//								'0' : Fast Initialization 開始
	//								'1' : Full Initialization 開始
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void start_init( int ctrl, int ld_no, int mode) 
		{
			// Sends three ints in the order controller, LD number, mode. The mode value is
			// forwarded without a check.
			throw_exception( process_three_param_no_return( OPCODE.OPCODE_START_INIT, ctrl , ld_no , mode ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	Initialize処理のキャンセル
	//
	//	[概要]
	//		LDに対するInitialize処理をキャンセルするための割込みです。
	//		（ raidconf-curl -C ctrl_no --%cancel-init.logical_drive_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		ld_no		[in]	初期化中止するのLDのld_noを指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void cancel_init( int ctrl, int ld_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_CANCEL_INIT, ctrl , ld_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	整合性チェック処理の開始
	//
	//	[概要]
	//		LDに対し整合性チェック処理を開始するための割込みです。
	//		（ raidconf-curl -C ctrl_no --%start-ccheck.logical_drive_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		ld_no		[in]	整合性チェック開始するLDのld_noを指定します。
	//		force_flag	[in]	整合性エラー自動修復、エラー時電源投入時自動開始を示す値
	//								'0' : 整合性エラー自動修復有効、
	//									 エラー時電源投入時自動開始有効
	//								'1' : 整合性エラー自動修復無効、
	//									 エラー時電源投入時自動開始無効
	//
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void start_ccheck( int ctrl, int ld_no, int force_flag) 
		{
			// The force flag is sent as the third int after the controller and LD numbers.
			throw_exception( process_three_param_no_return( OPCODE.OPCODE_START_CCHECK, ctrl , ld_no, force_flag ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	整合性チェック処理のキャンセル
	//
	//	[概要]
	//		LDに対する整合性チェック処理をキャンセルするための割込みです。
	//		（ raidconf-curl -C ctrl_no --%cancel-ccheck.logical_drive_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		ld_no		[in]	整合性チェック中止するのLDのld_noを指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void cancel_ccheck( int ctrl, int ld_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_CANCEL_CCHECK, ctrl , ld_no ));
		}


	/////////////////////////////////////////////////////////////////////////////////
	//	Logical Driveの消去
	//
	//	[概要]
	//		Logical Driveを消去するための割込みです。
	//		（ raidconf-curl -C ctrl_no --%delete-ld.logical_drive_no host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		ld_no		[in]	状態消去するLDのld_noを指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void delete_ld( int ctrl, int ld_no ) 
		{
			throw_exception( process_two_param_no_return( OPCODE.OPCODE_DELETE_LD, ctrl , ld_no ));
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	キャッシュモードの設定
	//
	//	[概要]
	//		キャッシュモードを設定する割込みです。
	//		（ raidconf-curl -C ctrl_no --%set-cache-mode.logical_drive_no.mode host のコマンドと同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		ld_no		[in]	LD番号 → logical_drive_no
	//		mode		[in]	モード番号 → write_cache_mode
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void set_cache_mode( int ctrl, int ld_no, int mode) 
		{
			// Sends controller, LD number and cache mode as three ints. The value is not validated
			// here.
			throw_exception( process_three_param_no_return( OPCODE.OPCODE_SET_CACHE_MODE, ctrl , ld_no, mode ));
		}

	//config
	/////////////////////////////////////////////////////////////////////////////////
	//	Configの取得
	//
	//	[概要]
	//		指定されたctrl_no(ctrlのLDとPDとARRAYをまとめた番号)の存在を確認し、
	//		指定したctrl配下のPDとLDとARRAYの状態をctrlの状態を格納した構造体で返します。
	//		（ raidconf-curl -C ctrl_no --config--info host と同じ）
	//
	//	[引数説明]
	//		ctrl_no		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//	[戻り値]
	//		指定したctrlの状態を格納した構造体config型にして返します。
	/////////////////////////////////////////////////////////////////////////////////
		public config get_config( int ctrl ) 
		{
			ZENTEREX_STATUS temp;

			config ret = new config();
			container input = new container();
			container output = new container();

			input.add( ctrl );

			temp = remote_procedure( OPCODE.OPCODE_GET_CONFIG, ref input, ref output );
			if( temp == ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				// The whole configuration arrives as one byte block in the first reply element.
				// parse_config consumes it section by section.
				block_byte_array block = output.elements[0] as block_byte_array;
				byte[] elements = block.ar.ToArray();
				parse_config( elements , ref ret );

			}

			// Raised after parsing so that only a fully decoded config is returned. Any failure
			// status throws.
			throw_exception( temp );


			return ret;
		}

	/////////////////////////////////////////////////////////////////////////////////
	//	Configの構築
	//
	//	[概要]
	//		指定されたctrl_no(ctrlのLDとPDとARRAYをまとめた番号)に
	//		Arrayを構築し、構築したArray上にLDを作成し
	//		Initialize処理の開始を行います。
	//		（ raidconf-curl -C ctrl_no --construct-i BIN -t 60 host と同じ）
	//
	//	[引数説明]
	//		ctrl		[in]	状態を取得するcontrollerのctrl_noを指定します。
	//		cfg			[in]	構築するconfigを指定します。
	//	[戻り値]
	//		無し
	/////////////////////////////////////////////////////////////////////////////////
		public void add_config( int ctrl,  config cfg) 
		{
			container input = new container();
			container output = new container();

			// The controller number precedes the serialized config. Both are request elements, in
			// that order.
			input.add( ctrl );

			block_byte_array block = new block_byte_array();

			// The config is serialized into a new block, and the block is sent as the second
			// request element.
			make_byte_array_from_config( ref cfg , ref block );
			input.add( block );

			throw_exception( remote_procedure( OPCODE.OPCODE_ADD_CONFIG, ref input, ref output) );
		}

	//server
	/////////////////////////////////////////////////////////////////////////////////
	//	server情報の取得
	//
	//	[概要]
	//		server names / UUIDとIPアドレスを取得します。
	//
	//	[引数説明]
	//		無し
	//	[戻り値]
	//		server情報を格納した構造体server_info型にして返します。
	/////////////////////////////////////////////////////////////////////////////////
		public server_info get_server_info()
		{
			ZENTEREX_STATUS temp;

			container input = new container();
			container output = new container();
			server_info ret = new server_info();

			temp = remote_procedure( OPCODE.OPCODE_GET_SERVER_INFO, ref input, ref output );

			if( temp == ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS )
			{
				// Host name, UUID and address lists arrive together as one byte block in the first
				// reply element.
				block_byte_array block = output.elements[0] as block_byte_array;
				byte[] elements = block.ar.ToArray();
				parse_server_info( elements , ref ret );
			}

			// A failed call throws here, so ret is returned only after a successful parse.
			throw_exception( temp );

			return ret;
		}
	
	}
}// end of namespace edam
