/*
 * Keeps block_if elements in insertion order; add(int) wraps the value in a block_int before
 * appending it.
 */
using System.Collections.Generic;

namespace zenterex
{
	public class container
	{
		public List<block_if> elements = new List<block_if>();

		public container()
		{
		}

		public void add( block_if pif )
		{
			elements.Add(pif);
		}
		public void add( int p )
		{
			elements.Add(new block_int(p));
		}

	}
}
