/*
 * Frames serialized PanRequest and PanResponse objects over a TcpClient stream. Each frame is an
 * optional 4-byte prefix (when Version > 0), then a 4-byte big-endian payload length, then one
 * type byte, then the payload. SendCommand sends a request and waits for the reply while holding
 * the client's lock, and a server answers with ReceiveCommand followed by SendResponse. Most
 * failures are logged and surface as a null result or an error response rather than as exceptions.
 */
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Core.Tools;
using Valtevel.Extensions;
using Valtevel.Gui;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace Valtevel.Net {
	public class PanProtocol {
		public static int PackageBytes = 4;
		public static byte[] PackagePrefix = new byte[] { 186, 220, 171, 126 };
		public static int Version = 0;
		public static IGuiFeedback Feedback { get; set; }


		enum RequestType : int {
			PanCommand = 1,
			ByteArray = 2
		}

		public static PanRequest ReceiveCommand( TcpClient client, long? maxBytes = null) {
			PanRequest req = null;
			client.GetStream().ReadTimeout = 10000;

			try {
				if( Version > 0 )
					foreach( int i in PackagePrefix) {
						int c = client.GetStream().ReadByte();
						if(c != i )
							throw new Exception( "Invalid Pan-Package-Prefix! Remote: '" + client.Client.RemoteEndPoint.ToString() + "'");
					}
				long packageSize = 0;
				int b = client.GetStream().ReadByte();
				if( b == -1 )
					return req;

				// The length is big-endian. For example, the bytes 0,0,1,4 give 0·256³ + 0·256² +
				// 1·256 + 4 = 260.
				packageSize = (long)(b * Math.Pow( 256, PackageBytes - 1 ));
				for( int i = 1; i < PackageBytes; i++ ) {
					b = client.GetStream().ReadByte();
					packageSize += (long)(b * Math.Pow( 256, PackageBytes - ( i + 1 ) ));
				}

				// A size of zero or less, or a size above maxBytes, gives a null request. When a
				// limit was passed, it throws, and the catch below logs it before returning null.
				if( packageSize <= 0 || !( ( maxBytes == null ) || ( packageSize <= maxBytes.Value ) ) ) {
					if( maxBytes != null )
						throw new Exception( String.Format( "Packages size is too high (> {0} bytes)! Remote: '{1}'",maxBytes, client.Client.RemoteEndPoint.ToString() ) );
					return req;
				}
				// The type byte is read so that the payload starts at the next byte. Its value is
				// not used to choose how to deserialize.
				byte type = (byte)client.GetStream().ReadByte();
				byte[] package = new byte[packageSize];
				long readBytes = 0;
				Stream stream = client.GetStream();
				int read;
				while( readBytes != packageSize ) {
					// Read may return fewer bytes than asked for, so the loop reads chunks of at
					// most 16384 bytes until the whole payload is in.
					read = stream.Read( package, (int)readBytes, (int)(packageSize - readBytes).Min(16384) );
					if( read == 0 )
						throw new Exception( "Unexpected End" );
					readBytes += read;
				}
				req = ClassTools.Deserialize<PanRequest>( package );
			} catch( Exception ex ) {
				Globals.Logger.LogException( ex );
				GC.Collect();
			}
			return req;
		}

		public static PanResponse ReceiveResponse( TcpClient client ) {
			PanResponse res = null;
			lock (client) {
				long packageSize = 0;
				int b = client.GetStream().ReadByte();
				if( b == -1 )
					return res;
				packageSize = (long)(b * Math.Pow( 256, PackageBytes - 1 ));
				for( int i = 1; i < PackageBytes; i++ ) {
					b = client.GetStream().ReadByte();
					packageSize += (long)(b * Math.Pow( 256, PackageBytes - ( i + 1 ) ));
				}
				if(packageSize <= 0 ) {
					return res;
				}
				byte type = (byte)client.GetStream().ReadByte();
				byte[] package = new byte[packageSize];
				long readBytes = 0;
				Stream stream = client.GetStream();
				Stopwatch w = new Stopwatch();
				w.Start();
				long lastOutput = 0;
				while( readBytes != packageSize ) {
					int read = stream.Read( package, (int)readBytes, (int)(packageSize - readBytes).Min( 16384 ) );
					if( read == 0 )
						throw new Exception( "Unexpected End" );
					readBytes += read;
					// Progress is reported as a percentage of the payload, at most once every 100
					// ms.
					if( Feedback != null && lastOutput + 100 < w.ElapsedMilliseconds ) {
						Feedback.Progress = (int)(readBytes * 100 / packageSize);
						lastOutput = w.ElapsedMilliseconds;
					}
				} 
				res = ClassTools.Deserialize<PanResponse>( package );
				
			}
			return res;
		}

		public static PanResponse SendCommand(TcpClient client, PanRequest command, int timeout=10000) {
			PanResponse res = null;
			client.SendTimeout = timeout;
			client.ReceiveTimeout = timeout;
			// The send and the receive run under one lock on the client, so another thread's
			// exchange can't slip in between a request and its reply. Monitor locks are reentrant,
			// so the inner locks in Send and ReceiveResponse don't deadlock.
			lock ( client ) {
				try {
					Send( client, RequestType.PanCommand, ClassTools.Serialize(command) );
					res = ReceiveResponse( client );
				}catch(Exception ex){
					// After a failure, any bytes still waiting are drained so that the next
					// exchange doesn't read leftovers. The caller then gets an error response
					// instead of an exception.
					try {
						NetworkStream s = client.GetStream();
						byte[] discard = new byte[16384];
						while( s.DataAvailable && s.Read( discard, 0, discard.Length ) > 0 ) { }
					} catch { }
					try {
						Globals.Logger.LogException( ex );
						Globals.Logger.Warn( "PanProtocol","Flushing Stream" );
					} catch{ }
					res = new PanResponse( ex );
				}
			}
			return res;
		}


		public static void SendResponse( TcpClient client, PanResponse response ) {
			byte[] serObj = null;
			try {
				// If the response can't be serialized, a serialized error response built from the
				// exception is sent in its place.
				serObj = ClassTools.Serialize( response );
			} catch( Exception ex ) {
				Globals.Logger.LogException(ex);
				PanResponse error = new PanResponse( ex );
				serObj = ClassTools.Serialize( error );
			}
			Send( client, RequestType.PanCommand, serObj );
		}

		public static void SendBytes( TcpClient client, byte[] bytes ) {
			Send( client, RequestType.ByteArray, bytes );
		}

		private static void Send( TcpClient client, RequestType type, byte[] bytes ) {
			client.GetStream().WriteTimeout = 10000;
			try {
				int length = bytes.Length;
				byte[] packageSize = new byte[PackageBytes];
				byte[] byteType = new byte[1];
				// Each length byte is the length divided by 256 to the power of its position, then
				// cut to one byte. For length 260 this gives 0,0,1,4.
				for( int i = 0; i < PackageBytes; i++ ) {
					long ld = (long)Math.Pow(256,PackageBytes-(i+1));
					long ld2 = ld*256;
					int length2 =(int)((length/ld)%(ld2));
					packageSize[i] = (byte)length2;
				}
				byteType[0] = (byte)type;
				lock( client ) {
					// When the client is not connected, nothing is written and no error is raised.
					if( client.Connected ) {
						NetworkStream s = client.GetStream();
						if( Version > 0 )
							s.Write( PackagePrefix, 0, 4 );
						s.Write( packageSize, 0, 4 );
						s.Write( byteType, 0, 1 );
						s.Write( bytes, 0,length);
						s.Flush();
					}
				}
			} catch( Exception ex ) {
				
				// Write failures are logged and not rethrown, so SendCommand goes on to wait for a
				// reply.
				Globals.Logger.LogException(ex);
				GC.Collect();
			}
		}
	}
}
