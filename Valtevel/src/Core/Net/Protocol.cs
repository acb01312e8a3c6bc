using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace Valtevel.Core.Net {
    public class Protocol {
        // Fields : How many Bytes for creating the message length?
        
        public static int PackageBytes = 4;

        // Methods

        /// <summary>
        /// Receives a message from client
        /// </summary>
        /// <param name="client">The client</param>
        /// <returns>The received PanCommand, or the received bytes of a byte array; null when the connection has ended</returns>
        public static object Receive(TcpClient client) {
            long messageLength = 0;
            NetworkStream stream = client.GetStream();
            int currentByte = stream.ReadByte();

            if(currentByte < 0) {
                return null;
            }

            // FIRST: First we need to unpack the Length of the received Bytes

            // Receive the first Byte : Length = received Byte * 256 ^ (n - 1)
            messageLength += (long)(currentByte * Math.Pow(256, (PackageBytes - 1)));

            // Receive the remaining Bytes
            for(int i = 1; i < PackageBytes; i++) {
                currentByte = stream.ReadByte();

                if(currentByte < 0) {
                    return null;
                }

                // Length = currently read Byte * 256 ^ (n - (i + 1))
                messageLength += (long)(currentByte * Math.Pow(256, (PackageBytes - (i + 1))));
            }

            // SECOND: Read the Request Type, which the sender writes before every message, an empty one too
            int requestTypeByte = stream.ReadByte();
            if(requestTypeByte < 0) {
                return null;
            }
            byte requestType = (byte)requestTypeByte;

            // THIRD: Whenever there is something received (length > 0) or a byte array (even an empty one), receive it!
            object response = null;

            if(messageLength > 0 || requestType == (byte)RequestType.ByteArray) {
                // The sender writes the length of a byte array, which never exceeds int.MaxValue
                if(messageLength > int.MaxValue) {
                    return null;
                }
                
                // Read Bytes as they arrive
                byte[] bytes;
                using(MemoryStream buffer = new MemoryStream()) {
                    byte[] chunk = new byte[(int)Math.Min(messageLength, 8192)];
                    long remaining = messageLength;

                    while(remaining > 0) {
                        int read = stream.Read(chunk, 0, (int)Math.Min(remaining, chunk.Length));
                        if(read <= 0) {
                            return null;
                        }
                        buffer.Write(chunk, 0, read);
                        remaining -= read;
                    }

                    bytes = buffer.ToArray();
                }

                response = requestType == (byte)RequestType.ByteArray ? (object)bytes : new PanCommand(bytes);
            }

            return response;
        }

        /// <summary>
        /// Sends a PanCommand to a TCP-Client
        /// </summary>
        /// <param name="client">The receiver</param>
        /// <param name="command">The command to send</param>
        public static void SendCommand(TcpClient client, PanCommand command) {
            String s = "";

            bool first = true;
            s += command.Receivers + "\n";
            s += command.Module + "\n";
            s += command.Method + "\n";

            foreach(var par in command.Parameters) {
                if(first) {
                    first = false;
                }
                else
                    s += ",";

                s += par.Key + "=\"" + par.Value.Replace("\"", "\\\"") + "\"";
            }

            Protocol.Send(client, RequestType.PanCommand, Encoding.UTF8.GetBytes(s));
        }

        /// <summary>
        /// Sends a Byte Array to a TCP-Client
        /// </summary>
        /// <param name="client">The receiver</param>
        /// <param name="bytes">Byte Content to send</param>
        public static void SendBytes(TcpClient client, byte[] bytes) {
            Protocol.Send(client, RequestType.ByteArray, bytes);
        }

        /// <summary>
        /// Sends bytes with the defined Protocol to a TCP-Client
        /// </summary>
        /// <param name="client">The receiver</param>
        /// <param name="type">Type of the request (Request Type)</param>
        /// <param name="bytes">Byte Content to send</param>
        private static void Send(TcpClient client, RequestType type, byte[] bytes) {
            int len = bytes.Length;

            byte[] decoded = new byte[PackageBytes];
            byte[] requestTypeBytes = new byte[1];

            // First we need to transmit the size of the package

            long divider, moduloDivider;
            int currentByte;

            for(int i = 0; i < PackageBytes; i++) {
                divider = (long)Math.Pow(256, (PackageBytes - (i + 1)));
                moduloDivider = divider * 256;

                currentByte = (int)(((len / divider) % (moduloDivider)));
                decoded[i] = (byte)currentByte;
            }

            requestTypeBytes[0] = (byte)type;

            client.GetStream().Write(decoded, 0, 4);
            client.GetStream().Write(requestTypeBytes, 0, 1);
            client.GetStream().Write(bytes, 0, len);
        }
    }
}
