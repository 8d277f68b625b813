/*
 * Builds a byte list for a request. Int and long values are added in big-endian byte order,
 * because the BitConverter output is reversed, which is host order on a little-endian machine.
 * Byte arrays are added unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace zenterex{

    public class byte_array_maker{
        
        public byte_array_maker(){}
        ~byte_array_maker(){}
        public List<byte> data = new List<byte>();
        /// <summary>
        /// Example on a little-endian host: 1 adds 00 00 00 01.
        /// </summary>
        public void add_data(int p){

            byte[] input = new byte[4];
            //byte配列に変換
            input = BitConverter.GetBytes(p);
            //byte配列をビッグエンディアン表記に
            Array.Reverse(input);
            //byte配列をbyteリストに変換
            data.AddRange(input);
        }
        public void add_data(byte[] p){
            data.AddRange(p);
        }
        public void add_data(long p){
            byte[] input = new byte[8];
            //long型を８バイトのbyte配列に変換
            input = BitConverter.GetBytes(p);
            //ビッグエンディアンに変換
            Array.Reverse(input);
            //byte配列をbyteリストに変換
            data.AddRange(input);
        }
    }
}
