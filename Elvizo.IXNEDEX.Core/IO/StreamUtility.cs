/*
 * Copies one stream into another through BinaryReader and BinaryWriter in 5000-byte chunks. It can
 * replace control bytes with spaces along the way. Any exception during the copy is logged at Info
 * and swallowed. When closeStreams is set, both streams are then closed, each in its own try.
 */
using System;
using System.IO;
using log4net;

namespace Elvizo.IXNEDEX.Core.IO
{
	public static class StreamUtility
	{
		static readonly ILog log = LogManager.GetLogger( typeof( StreamUtility ) );
		
		private const int DEFAULT_BUFFER_SIZE = 5000;
		/// <summary>
		/// This overload closes both streams afterwards and leaves bytes unmasked.
		/// </summary>
		public static void BinaryCopy( Stream from , Stream to )
		{
			BinaryCopy( from, to, true, false );
		}
		
		public static void BinaryCopy( Stream from, Stream to, bool closeStreams, bool maskNonPrintingCharacters  = false)
		{
			BinaryWriter writer = new BinaryWriter( to );
			BinaryReader reader = new BinaryReader( from );
			try
			{
				log.Debug( "Performing binary copy..." );
				bool done = false;
				while( !done)
				{
					byte[] bytes = new byte[ DEFAULT_BUFFER_SIZE];
					int bytesLeftToRead = DEFAULT_BUFFER_SIZE;
					int bytesReadSoFar = 0;
					// Fills the buffer until it is full or Read returns 0; a partial chunk is
					// still written, e.g. 12000 bytes are copied as 5000, 5000 and 2000.
					while ( bytesLeftToRead > 0 )
					{
						int bytesRead = reader.Read( bytes , bytesReadSoFar , bytesLeftToRead);
						if ( bytesRead == 0 )
						{
							done = true;
							break;
						}
						bytesReadSoFar += bytesRead;
						bytesLeftToRead -= bytesRead;
					}

					// sometimes non-printing characters in the document are causing Deserialization to choke with the following error:
					// Er0002 - 'Root element is missing.'
					// or
					// Er0002 - 'There is an error in XML document ...
					if ( maskNonPrintingCharacters )
					{
						// Only the bytes read are touched, and every value below 32 becomes a
						// space, including tab, CR and LF.
						for ( int i = 0 ; i < bytesReadSoFar ; i++ )
							if ( bytes[ i ] < 32 )
								bytes[ i ] = (byte)' ';
					}

					log.DebugFormat( "canWrite {0}" , to.CanWrite );
					writer.Write( bytes , 0 , bytesReadSoFar );
				}
				writer.Flush();
				log.Debug( "Binary copy complete" );
			}

			catch( Exception )
			{
				// The exception is not rethrown, so the caller gets no sign the copy stopped and
				// data written so far stays in the target.
				log.Info( "Connection was closed - this could be a result of normal preview processing" );
			}
			finally
			{
				// Closing the reader and writer also closes the streams they wrap; a separate try
				// for each means one failed close does not skip the other.
				if (closeStreams)
				{
					try
					{
						reader.Close();
						log.Info( "Closed file stream for succesfully" );
					}
					catch (Exception ex)
					{
						log.Error( "Error closing file stream:  " , ex );
					}
					try
					{
						writer.Close();
						log.Info("Closed network stream succesfully");
					}
					catch (Exception ex)
					{
						log.Debug("Error closing network stream - server may have closed connection:  ", ex);
					}
				}

			}
		}
	}
}
