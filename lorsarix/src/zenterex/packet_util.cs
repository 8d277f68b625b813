/*
 * Converts protocol frames between raw bytes, packet_info and container forms in both directions.
 * To send, conv_snd_container_to_packet sets the opcode and appends the container's int or byte
 * blocks to the packet body in a per-opcode order, then conv_snd_packet_to_bin writes a header and
 * the body into one byte array. On receipt, conv_rcv_bin_to_packet checks and decodes the header
 * and copies the body into packet_info. conv_rcv_packet_to_container then hands that body to the
 * caller as a single byte block for opcodes that return data. The class keeps no fields, so the
 * calls share nothing beyond the objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace zenterex
{
    /// <summary>
    /// Has no instance state; each conversion works only on its arguments, so one instance can
    /// serve sending and receiving alike.
    /// </summary>
    public class packet_util
    {
        public packet_util()
        {

        }
        ~packet_util()
        {

        }

        //送信パケット構造体をバイナリデータに変換する.
        public byte[] conv_snd_packet_to_bin(packet_info input)
        {
            //出力用バイナリデータ
            List<byte> output_bin_data = new List<byte>();
            // Scratch buffer reassigned for each header field; every field is reversed before it
            // is appended.
            byte[] data;

            //---リトルエンディアンの格好をしたビッグエンディアンです。な格好をしたリトルエンディアンです
            data = BitConverter.GetBytes(ZENTEREX_PACKET.PROTOCOL_VER_MAJOR);
            // BitConverter yields host byte order, so on a little-endian host this reversal puts
            // the most significant byte first on the wire.
            Array.Reverse(data);          //byteの配列をビッグエンディアンに換装
            output_bin_data.AddRange(data);

            data = BitConverter.GetBytes(ZENTEREX_PACKET.PROTOCOL_VER_MINOR);
            Array.Reverse(data);          //byteの配列をビッグエンディアンに換装
            output_bin_data.AddRange(data);
            //---リトルエンディアンの格好をしたビッグエンディアンです。な格好をしたリトルエンディアンです

            //---ビックエンディアンです
            //return as ascii encoded string array
            data = Encoding.ASCII.GetBytes("EDAMAPP");
            //length always 8
            if (data.Length != 8)
            {
                // Array.Resize truncates or zero-pads to the fixed 8-byte name field; "EDAMAPP" is
                // 7 ASCII bytes, so it is sent followed by one zero byte.
                Array.Resize(ref data, 8);
            }
            output_bin_data.AddRange(data);

            // The remaining header fields follow in the order sys_count, op_code, body size,
            // ret_code, matching the order conv_rcv_bin_to_packet reads them back.
            data = BitConverter.GetBytes(input.sys_count);
            Array.Reverse(data);          //byteの配列をビッグエンディアンに換装
            output_bin_data.AddRange(data);

            data = BitConverter.GetBytes(input.op_code);
            Array.Reverse(data);          //byteの配列をビッグエンディアンに換装
            output_bin_data.AddRange(data);

            // The size field is taken from get_data_size, and the receive path rejects any frame
            // whose size field differs from the byte count after the header.
            data = BitConverter.GetBytes(input.get_data_size());
            Array.Reverse(data);          //byteの配列をビッグエンディアンに換装
            output_bin_data.AddRange(data);

            data = BitConverter.GetBytes(input.ret_code);
            Array.Reverse(data);          //byteの配列をビッグエンディアンに換装
            output_bin_data.AddRange(data);
            //---ビックエンディアンです

            output_bin_data.AddRange(input.body.data);

            // The result is the header bytes immediately followed by the body bytes, with no
            // trailer or padding.
            return output_bin_data.ToArray();
        }

        /// <summary>
        /// Parses a received frame. Returns error if the frame is shorter than the header, the name
        /// is not EDAMSV or the size disagrees with the length field; on error, output may already
        /// hold the fields read before the check.
        /// </summary>
        public ZENTEREX_STATUS conv_rcv_bin_to_packet(byte[] input, ref packet_info output)
        {
            // count is the read offset into input and advances by each field's width as the header
            // is decoded.
            int buff_size             = input.Length;
            int body_length           = 0;
            int count                 = 0;

            // One 4-byte buffer is reused for every integer field: copy 4 bytes, reverse from
            // big-endian, then decode.
            byte[] data = new byte[4];

            // This early return happens before any field is written, so output is left unchanged
            // on this path.
            if (buff_size < ZENTEREX_PACKET.HEAD_SIZE)
            {
                return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
            }

            Array.Copy(input, count, data, 0, 4);
            Array.Reverse(data);
            output.major = BitConverter.ToInt32(data, 0);
            count += 4;

            Array.Copy(input, count, data, 0, 4);
            Array.Reverse(data);
            output.minor = BitConverter.ToInt32(data, 0);
            count += 4;

            // The name occupies 8 bytes; trailing NULs are trimmed so a zero-padded "EDAMSV"
            // matches exactly.
            string name = Encoding.ASCII.GetString(input, count, 8);
            name = name.TrimEnd('\0');

            // count is advanced only after the name check, since a mismatch returns before any
            // further reads.
            if (name != "EDAMSV")
            {
                //コレ想定と全然違うな
                return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
            }
            count += 8;

            Array.Copy(input, count, data, 0, 4);
            Array.Reverse(data);
            output.sys_count = BitConverter.ToInt32(data, 0);
            count += 4;

            Array.Copy(input, count, data, 0, 4);
            Array.Reverse(data);
            output.op_code = BitConverter.ToInt32(data, 0);
            count += 4;

            Array.Copy(input, count, data, 0, 4);
            Array.Reverse(data);
            body_length = BitConverter.ToInt32(data, 0);
            count += 4;

            //一つも乗ってないのは正常
            if(buff_size != (body_length + ZENTEREX_PACKET.HEAD_SIZE))
            {
                return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
            }

            // ret_code sits after the length field on the wire and is read only once the total
            // size has been confirmed.
            Array.Copy(input, count, data, 0, 4);
            Array.Reverse(data);
            output.ret_code   = BitConverter.ToInt32(data, 0);
            count+=4;

            //受信データをコピー
            for (int i = 0; i < body_length; i++)
            {
                // Bytes are added to whatever output.body.data already holds, so a reused
                // packet_info accumulates bodies instead of replacing them.
                output.body.data.Add(input[count]);
                count++;
            }

            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
        }

        public ZENTEREX_STATUS conv_rcv_packet_to_container(packet_info input, ref container output)
        {
            byte_array_parser parser;
            int out_bin_size                 = 0;
            byte[] out_bin;
            block_byte_array item;

            //読み込まなくていいものは弾く
            if (input.get_data_size() <= 0)
            {
                return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
            }

            // The parser wraps the whole received body; every branch below reads from it.
            parser = new byte_array_parser(input.body.data);

            switch (input.op_code)
            {
                /*------------------------------------------*/
                /* コマンドごとにパラメータのデコード方法が違う */
                /*------------------------------------------*/

                case OPCODE.OPCODE_GET_CTRL_LIST:
                case OPCODE.OPCODE_GET_SERVER_INFO:
                case OPCODE.OPCODE_GET_CTRL_INFO:
                case OPCODE.OPCODE_GET_PD_INFO:
                case OPCODE.OPCODE_GET_LD_INFO:
                case OPCODE.OPCODE_GET_CONFIG:
                    // The whole body is treated as one opaque blob; its length is the parser's
                    // byte count.
                    out_bin_size = parser.data.Count;
                    out_bin = null;

                    try
                    {
                        // A failed allocation for a very large body is reported as an error status
                        // rather than thrown to the caller.
                        out_bin = new byte[out_bin_size];
                    }
                    catch (OutOfMemoryException)
                    {
                        return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
                    }

                    // get_binary fills the preallocated array, which is sized to the entire body.
                    parser.get_binary(ref out_bin);

                    item = new block_byte_array(out_bin);
                    // Exactly one block_byte_array is added per call for these opcodes, so the
                    // caller finds the reply as a single element.
                    output.add(item);
                    break;

                case OPCODE.OPCODE_RESCAN:
                case OPCODE.OPCODE_SET_ALARM_STATUS:
                case OPCODE.OPCODE_SILENCE_ALARM:
                case OPCODE.OPCODE_SET_RBLD_PRIORITY:
                case OPCODE.OPCODE_SET_CCHECK_PRIORITY:
                case OPCODE.OPCODE_SET_INIT_PRIORITY:
                case OPCODE.OPCODE_SET_PTRL_READ_STATUS:
                case OPCODE.OPCODE_SET_PTRL_READ_PRIORITY:
                case OPCODE.OPCODE_START_LOCATE_PD:
                case OPCODE.OPCODE_STOP_LOCATE_PD:
                case OPCODE.OPCODE_START_INIT:
                case OPCODE.OPCODE_CANCEL_INIT:
                case OPCODE.OPCODE_START_CCHECK:
                case OPCODE.OPCODE_CANCEL_CCHECK:
                case OPCODE.OPCODE_SET_CACHE_MODE:
                case OPCODE.OPCODE_START_BATTERY_REFRESH:
                case OPCODE.OPCODE_START_RBLD:
                case OPCODE.OPCODE_CANCEL_RBLD:
                case OPCODE.OPCODE_MAKE_GLOBAL_HOTSPARE:
                case OPCODE.OPCODE_MAKE_DEDICATED_HOTSPARE:
                case OPCODE.OPCODE_REMOVE_SPARE:
                case OPCODE.OPCODE_MAKE_ONLINE:
                case OPCODE.OPCODE_MAKE_OFFLINE:
                case OPCODE.OPCODE_DELETE_LD:
                case OPCODE.OPCODE_CLEAR_CONFIG:
                // For these command opcodes any returned body is ignored and the container is left
                // untouched.
                case OPCODE.OPCODE_ADD_CONFIG:
                    //こいつらはなにもしない
                    break;

                // Any other opcode that carries a non-empty body is rejected.
                default:

                    //想定してないコマンド
                    return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
            }

            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
            
        }


        public ZENTEREX_STATUS conv_snd_container_to_packet(int opecode, ref packet_info output, container input)
        {
            //opecodeだけは別で指定できるらしい。
            output.op_code = opecode;

            switch(opecode)
            {
                /*------------------------------------------*/
                /* コマンドごとにパラメータのデコード方法が違う */
                /*------------------------------------------*/
                /*---int値1つ---*/
                case OPCODE.OPCODE_GET_CTRL_INFO:
                case OPCODE.OPCODE_SILENCE_ALARM:
                case OPCODE.OPCODE_START_BATTERY_REFRESH:
                case OPCODE.OPCODE_GET_CONFIG:
                case OPCODE.OPCODE_CLEAR_CONFIG:
                {
                    // Parameters are taken from input.elements by position; the cast throws
                    // InvalidCastException if an element is a different block type.
                    block_int blk_int = (block_int)input.elements[0];
                    output.add_data(blk_int.value);
                    break;
                }
                /*---int値2つ---*/
                case OPCODE.OPCODE_SET_ALARM_STATUS:
                case OPCODE.OPCODE_SET_RBLD_PRIORITY:
                case OPCODE.OPCODE_SET_CCHECK_PRIORITY:
                case OPCODE.OPCODE_SET_INIT_PRIORITY:
                case OPCODE.OPCODE_SET_PTRL_READ_STATUS:
                case OPCODE.OPCODE_SET_PTRL_READ_PRIORITY:
                case OPCODE.OPCODE_SET_POWER_SAVING_DEVICES:
                case OPCODE.OPCODE_SET_DEVICE_STANDBY_TIME:
                case OPCODE.OPCODE_GET_PD_INFO:
                case OPCODE.OPCODE_START_LOCATE_PD:
                case OPCODE.OPCODE_STOP_LOCATE_PD:
                case OPCODE.OPCODE_GET_LD_INFO:
                case OPCODE.OPCODE_CANCEL_INIT:
                case OPCODE.OPCODE_CANCEL_CCHECK:
                case OPCODE.OPCODE_START_RBLD:
                case OPCODE.OPCODE_CANCEL_RBLD:
                case OPCODE.OPCODE_MAKE_GLOBAL_HOTSPARE:
                case OPCODE.OPCODE_REMOVE_SPARE:
                case OPCODE.OPCODE_MAKE_ONLINE:
                case OPCODE.OPCODE_MAKE_OFFLINE:
                case OPCODE.OPCODE_DELETE_LD:
                {
                    block_int blk_int = (block_int)input.elements[0];
                    // Values are appended in element order; for example, elements [block_int 1,
                    // block_int 0] add 1 and then 0 to the body.
                    block_int blk_int2 = (block_int)input.elements[1];
                    output.add_data(blk_int.value);
                    output.add_data(blk_int2.value);
                    break;
                }
                /*---int値3つ---*/
                case OPCODE.OPCODE_START_INIT:
                case OPCODE.OPCODE_START_CCHECK:
                case OPCODE.OPCODE_SET_CACHE_MODE:
                { 
                    block_int blk_int = (block_int)input.elements[0];
                    block_int blk_int2 = (block_int)input.elements[1];
                    block_int blk_int3 = (block_int)input.elements[2];
                    
                    output.add_data(blk_int.value);
                    output.add_data(blk_int2.value);
                    output.add_data(blk_int3.value);
                    break;
                }
                /*---int値3つ、int配列---*/
                case OPCODE.OPCODE_MAKE_DEDICATED_HOTSPARE:
                { 
                    block_int blk_int = (block_int)input.elements[0];
                    block_int blk_int2 = (block_int)input.elements[1];
                    block_int blk_int3 = (block_int)input.elements[2];
                    // The fourth element is an int array whose values follow the three ints one by
                    // one, with no element count written before them.
                    block_int_array blk_int_arr = (block_int_array)input.elements[3];

                    int i;

                    output.add_data(blk_int.value);
                    output.add_data(blk_int2.value);
                    output.add_data(blk_int3.value);

                    for (i = 0; i < blk_int_arr.ar.Count; i++)
                    {
                        output.add_data(blk_int_arr.ar[i]);
                    }

                    break;
                }
                /*---書き込みデータ---*/
                case OPCODE.OPCODE_ADD_CONFIG:
                { 
                    block_int blk_int = (block_int)input.elements[0];
                    block_byte_array blk_byte_arr = (block_byte_array)input.elements[1];

                    // The byte block is copied to an array so it can be appended as raw data after
                    // the leading int.
                    byte[] out_arr = blk_byte_arr.ar.ToArray();

                    output.add_data(blk_int.value);
                    output.add_data(out_arr);

                    break;
                }

                /*---データなし---*/
                case OPCODE.OPCODE_GET_CTRL_LIST:
                // These opcodes take no parameters, so the container is not read and the body is
                // left as it was.
                case OPCODE.OPCODE_RESCAN:
                case OPCODE.OPCODE_GET_SERVER_INFO:

                    //こいつらはなにもしない
                    break;

                //どれにも当てはまらない
                default:
                    // Unlisted opcodes return an error, but op_code has already been written to
                    // output.
                    return ZENTEREX_STATUS.ZENTEREX_STATUS_ERROR;
            }

            return ZENTEREX_STATUS.ZENTEREX_STATUS_SUCCESS;
        }
    }
}
