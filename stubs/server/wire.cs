// Stand-in for the management server: big-endian encoding of its replies and decoding of
// requests. Written apart from the client's own code on purpose, so a slip there shows.
using System;
using System.Collections.Generic;
using System.Text;

namespace stand_in_server
{
	public class wire_writer
	{
		public List<byte> data = new List<byte>();

		public void put_int( int v )
		{
			data.Add( (byte)(v >> 24) );
			data.Add( (byte)(v >> 16) );
			data.Add( (byte)(v >> 8) );
			data.Add( (byte)v );
		}

		public void put_long( long v )
		{
			put_int( (int)(v >> 32) );
			put_int( (int)v );
		}

		// Text cut or NUL-padded to a fixed size.
		public void put_text( string s , int size , Encoding enc )
		{
			byte[] b = enc.GetBytes( s ?? "" );
			for( int i = 0; i < size; i++ )
			{
				data.Add( i < b.Length ? b[i] : (byte)0 );
			}
		}

		public void put_text( string s , int size )
		{
			put_text( s , size , Encoding.ASCII );
		}

		public void put_bytes( byte[] b )
		{
			data.AddRange( b );
		}
	}

	// Reads request bodies; running past the end throws bad_request.
	public class wire_reader
	{
		private byte[] data;
		public int pos;

		public wire_reader( byte[] data )
		{
			this.data = data;
		}

		public int left
		{
			get { return data.Length - pos; }
		}

		public int get_int()
		{
			if( left < 4 )
			{
				throw new bad_request();
			}
			int v = (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
			pos += 4;
			return v;
		}

		public long get_long()
		{
			long hi = get_int();
			long lo = (uint)get_int();
			return (hi << 32) | lo;
		}

		public void skip( int n )
		{
			if( n < 0 || left < n )
			{
				throw new bad_request();
			}
			pos += n;
		}
	}

	public class bad_request : Exception
	{
	}
}
