/*
 * Reads fixed-width values in order from a byte list, with cur moving forward by the bytes used.
 * Ints and longs are reversed from big-endian, the layout byte_array_maker writes, so reads must
 * follow the writer's order and widths.
 */
using System;
using System.Collections.Generic;

namespace zenterex{
	// ==== class byte_array_parser ====
	//   各Get関数が、byteリスト(読込パラメータ)からデータを取り出し、
	//   データから指定された変数に値をセットするクラス。
	//   主にJSONコマンド応答処理で使用。
	//   値型オブジェクトのみ使用可能。
	public class byte_array_parser{
		private int cur;//現在位置ポインタ
		
		//---- const ----
		public byte_array_parser(){}
		/// <summary>
		/// The list is stored by reference, not copied.
		/// </summary>
		public byte_array_parser(List<byte> data){
            this.cur = 0;
			this.data = data;
		}
        public byte_array_parser(byte[] p){
            cur = 0;//現在位置ポインタ初期化
            //byteリスト作成
            this.data.AddRange(p);
        }

		//---- destructor ----
		~byte_array_parser(){}//削除(new)対象が無いため、記述不要

		//---- public変数 ----
		public List<byte> data = new List<byte>();

		//---- member関数 ----
		public int get_int(){//intの取り出し
			int res;
			byte[] b = new byte[4];
			//byteリストをバッファにコピー
			data.CopyTo(cur, b, 0, 4);
			cur += 4;//バッファ文ポインタ値を更新
			//Little endianに変換
			Array.Reverse(b);
			//byte型からint型への変換
			res = BitConverter.ToInt32(b, 0);
			return res;
		}

		/// <summary>
		/// Reads exactly output.Length bytes, so the caller sets the size by allocating the array.
		/// </summary>
		public void get_binary(ref byte[] output) {//byte配列の取出し
			int l = output.Length;
			data.CopyTo(cur, output, 0, l);
			cur += l;
		}
        public long get_long_long() {
            long res;
            byte[] b = new byte[8];
            //byteリストをバッファにコピー
            data.CopyTo(cur, b, 0, 8);
            cur += 8;//バッファ文ポインタ値を更新
            //Little endianに変換
            Array.Reverse(b);
            //byte型からlong型への変換
            res = BitConverter.ToInt64(b, 0);
            return res;
        }
	}
}
