/*
 * Wraps one int as a block_if element tagged INTEGER.
 */
using zenterex;

namespace zenterex{
	public class block_int : block_if{
		public int value;

		public block_int(int input){
			type = (int)elem_type.INTEGER;
			value = input;
		}

		~block_int()
		{
		}
	}
}
