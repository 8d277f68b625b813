/*
 * Wraps a list of ints, copied from the constructor's array, as an INTEGER_ARRAY element.
 */
using System.Collections.Generic;

namespace zenterex{
	public class block_int_array : block_if
	{
		~block_int_array(){
			ar.Clear();
		}

		public List<int> ar = new List<int>();

		public block_int_array(int[] input){
			type = (int)elem_type.INTEGER_ARRAY;
			ar.AddRange(input);
		}

	}
}
