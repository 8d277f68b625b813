using System;

namespace zenterex {
	/// <summary>
	/// パケットの詳細情報.
	/// </summary>
	public class packet_info {
		/// <summary>
		/// メジャーフォーマットバージョン.
		/// </summary>
		public int major;
		/// <summary>
		/// マイナーフォーマットバージョン.
		/// </summary>
		public int minor;
		/// <summary>
		/// 世代数.
		/// </summary>
		public int sys_count;
		/// <summary>
		/// オペレーションコード.
		/// </summary>
		public int op_code;
		/// <summary>
		/// リターンコード.
		/// </summary>
		public int ret_code;
		/// <summary>
		/// ボディバッファ.
		/// </summary>
		public byte_array_maker body = new byte_array_maker ();
		
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public packet_info () {
		}
		
		/// <summary>
		/// デストラクタ.
		/// </summary>
		~packet_info () {
		}

		/// <summary>
		/// ボディのバイト数を返却.
		/// </summary>
		/// <returns>ボディのバイト数.</returns>
		public int get_data_size () {
			// The size is the number of entries in body.data, which both add_data overloads feed.
			return (this.body.data.Count);
		}

		/// <summary>
		/// メモリの追加(1バイト).
		/// </summary>
		/// <param name="p">1バイトの値.</param>
		public void add_data (int p) {
			// Both overloads only forward to body, so packet_info keeps no size of its own.
			this.body.add_data (p);
		}

		/// <summary>
		/// メモリの追加(p.Lengthバイト).
		/// </summary>
		/// <param name="p">p.Lengthバイトの値.</param>
		public void add_data (byte[] p) {
			this.body.add_data (p);
		}
	}
}
