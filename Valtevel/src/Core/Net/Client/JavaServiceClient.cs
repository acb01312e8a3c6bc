/*
 * Talks to a TCP service whose name, host and port come from a "name=host:port" string. Each
 * request writes an encoded command and then keeps reading blocks until the reply ends with a
 * terminator or the peer closes the stream. The overloads differ in encoding, terminator and how
 * connection failures are handled. While m_IsKeepAlive is false, every call opens its own
 * connection and closes it afterwards.
 */
using System;
using System.Net.Sockets;
using System.Text;


namespace Valtevel.Core.Net.Client
{
    public class JavaServiceClient
    {
        private TcpClient m_Client;
        private String m_Name;
        private String m_Hostname;
        private int m_Port;
        private bool m_IsKeepAlive = false;

        /// <summary>
        /// For example, "svc=localhost:9000" yields name "svc", host "localhost" and port 9000. A
        /// string without '=' or ':' throws IndexOutOfRangeException, and a non-numeric port throws
        /// FormatException.
        /// </summary>
        public JavaServiceClient(String url)
        {
            String[] split = url.Split('=');
            m_Name = split[0];
            m_Hostname = split[1].Split(':')[0];
            m_Port = int.Parse(split[1].Split(':')[1]);
        }

        public String Hostname
        {
            get
            {
                return m_Hostname;
            }
        }

        public int Port
        {
            get
            {
                return m_Port;
            }
        }

        public String Name
        {
            get
            {
                return m_Name;
            }
        }

        protected String SendRequest(String command)
        {
            if (!m_IsKeepAlive)
            {
                m_Client = new TcpClient();
                try
                {
                    m_Client.Connect(m_Hostname, m_Port);
                }
                catch (Exception e)
                {
                }
            }

            byte[] ba = ASCIIEncoding.Default.GetBytes(command);
            m_Client.GetStream().Write(ba, 0, ba.Length);
            String response = "";
            // Reads 4096-byte blocks until the text ends with a NUL or a read returns 0 bytes.
            // Every NUL is stripped before the reply is returned.
            while (!response.EndsWith("\0"))
            {
                int bufferSize = 4096;
                byte[] buffer = new byte[bufferSize];
                int read = m_Client.GetStream().Read(buffer, 0, bufferSize);
                if (read == 0)
                {
                    break;
                }
                response = response + ASCIIEncoding.Default.GetString(buffer, 0, read);
            }
            if (!m_IsKeepAlive)
            {
                m_Client.Close();
            }
            response = response.Replace("\0", "");
            return response;
        }

        protected String SendRequest(String command, Encoding encoding)
        {
            if (!m_IsKeepAlive)
            {
                m_Client = new TcpClient();
                try
                {
                    m_Client.Connect(m_Hostname, m_Port);
                }
                catch (Exception e)
                {
                }
            }

            byte[] ba = encoding.GetBytes(command);
            m_Client.GetStream().Write(ba, 0, ba.Length);
            String response = "";
            Decoder decoder = encoding.GetDecoder();
            // Keeps reading while bytes are still pending, even after a NUL ending. This way data
            // arriving behind the terminator is not left in the stream.
            while (!response.EndsWith("\0") || m_Client.GetStream().DataAvailable)
            {
                String chunk = ReadChunk(encoding, decoder);
                if (chunk == null)
                {
                    break;
                }
                response = response + chunk;
            }
            response = response.Replace("\0", "");
            if (!m_IsKeepAlive)
            {
                m_Client.Close();
            }
            return response;
        }

        /// <summary>
        /// Reads the next block of the reply. The decoder keeps a character whose bytes are split
        /// between two blocks. Null at the end of the stream.
        /// </summary>
        private String ReadChunk(Encoding encoding, Decoder decoder)
        {
            byte[] buffer = new byte[1024];
            int read = m_Client.GetStream().Read(buffer, 0, buffer.Length);
            if (read == 0)
            {
                return null;
            }
            // GetMaxCharCount gives an upper bound, so the array never runs short. GetChars
            // returns the actual count, which may be smaller when a character is held back for the
            // next block.
            char[] chars = new char[encoding.GetMaxCharCount(read)];
            return new String(chars, 0, decoder.GetChars(buffer, 0, read, chars, 0));
        }

        protected String SendRequest(String command, Encoding encoding, String eos)
        {
            if (!m_IsKeepAlive)
            {
                m_Client = new TcpClient();
                try
                {
                    Globals.Logger.Debug("Connecting to " + m_Hostname + ":" + m_Port);
                    m_Client.Connect(m_Hostname, m_Port);
                }
                catch (Exception e)
                {
                    // Unlike the other overloads, this one turns a failed connect into a
                    // PanException with a translated message.
                    throw new PanException(Globals.Translator.Translate("Unable to connect to service!"), e);
                }
            }

            Globals.Logger.Trace("Sending command " + command);
            byte[] ba = encoding.GetBytes(command);
            m_Client.GetStream().Write(ba, 0, ba.Length);
            String response = "";
            Decoder decoder = encoding.GetDecoder();
            while (!response.EndsWith(eos) || m_Client.GetStream().DataAvailable)
            {
                String chunk = ReadChunk(encoding, decoder);
                if (chunk == null)
                {
                    break;
                }
                response = response + chunk;
                // NULs are stripped after each block, so a trailing NUL cannot hide the
                // terminator. For example, with eos "END", "dataEND\0" becomes "dataEND" and ends
                // the loop.
                response = response.Replace("\0", "");
            }
            // Removes every occurrence of eos, including any inside the payload.
            response = response.Replace(eos, "");
            if (!m_IsKeepAlive)
            {
                m_Client.Close();
            }
            return response;
        }

        /// <summary>
        /// Writes an ASCII-encoded command without reading a reply. Connect failures propagate to
        /// the caller.
        /// </summary>
        protected void SendCommand(String command)
        {

            if (!m_IsKeepAlive)
            {
                m_Client = new TcpClient();
                m_Client.Connect(m_Hostname, m_Port);
            }

            byte[] ba = ASCIIEncoding.ASCII.GetBytes(command);
            m_Client.GetStream().Write(ba, 0, ba.Length);
            if (!m_IsKeepAlive)
            {
                m_Client.Close();
            }
        }

    }
}
