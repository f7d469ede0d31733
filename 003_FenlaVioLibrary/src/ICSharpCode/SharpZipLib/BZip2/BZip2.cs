using System.IO;

namespace ICSharpCode.SharpZipLib.BZip2
{
	/// <summary>
	/// A helper class to compress and decompress BZip2 streams
	/// </summary>
	public sealed class BZip2 
	{
		/// <summary>
		/// Decompress the <paramref name="instream">input</paramref> writing 
		/// uncompressed data to the <paramref name="outstream">output stream</paramref>
		/// </summary>
		public static void Decompress(Stream instream, Stream outstream)
		{
			// Copies byte by byte until ReadByte returns -1. It flushes but leaves both streams
			// open for the caller.
			BZip2InputStream inflater = new BZip2InputStream(instream);
			
			int b = inflater.ReadByte();
			while (b != -1) {
				outstream.WriteByte((byte)b);
				b = inflater.ReadByte();
			}

			outstream.Flush();
		}

		/// <summary>
		/// Compress the <paramref name="instream">input stream</paramref> sending 
		/// result data to <paramref name="outstream">output stream</paramref>
		/// </summary>
		/// <param name="blockSize">
		/// Block size 1-9. Where higher numbers attempt to compress more and use more memory.
		/// </param>
		public static void Compress(Stream instream, Stream outstream, int blockSize)
		{
			// The first byte is read before the output stream exists. An empty input skips the
			// loop, but bzos is still closed.
			int b = instream.ReadByte();

			BZip2OutputStream bzos = new BZip2OutputStream(outstream, blockSize);
			while ( b != -1 ) {
				bzos.WriteByte((byte)b);
				b = instream.ReadByte();
			}

			// Unlike Decompress, both streams are closed here. Closing bzos writes the final
			// block, and without it the output is incomplete.
			instream.Close();
			bzos.Close();
			
		}
	}
}
