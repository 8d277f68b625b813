namespace zenterex{
	/// <summary>
	/// Kinds of block a container holds; a block's type field carries one of them.
	/// </summary>
	public enum elem_type{
		INTEGER,
		INTEGER_ARRAY,
		BYTE_ARRAY
	}

	/// <summary>
	/// Base of the blocks a container carries in a request or reply.
	/// </summary>
	public abstract class block_if{
		public int type;
	}
}
