/*
 * Wraps a list of bytes as a block_if element tagged BYTE_ARRAY.
 */
using System.Collections.Generic;

namespace zenterex{
	public class block_byte_array : block_if{
		public List<byte> ar = new List<byte>();

		public block_byte_array(){
			type = (int)elem_type.BYTE_ARRAY;

		}

		~block_byte_array()
		{
			ar.Clear();
		}

		/// <summary>
		/// Copies the bytes of input into ar; a null input makes AddRange throw.
		/// </summary>
		public block_byte_array(byte[] input){
			type = (int)elem_type.BYTE_ARRAY;
			ar.AddRange(input);

		}
	}
}
