using System;
using System.Timers;
using MonoSerialPort.Port;

namespace Telveren
{
    #region TransportLayer class

    /// <summary>
    /// TransportLayer beinhaltet sämtliche Methoden, die zur Kommunikation mit dem Board benötigt werden.
    /// Die Kommunikation findet über UART statt.
    /// </summary>
    class TransportLayer : IDisposable
    {
        private SerialPort _uart;

        /// <summary>
        /// Konstruktor der Klasse. Initialisiert die UART-Schnittstelle.
        /// </summary>
        /// <param name="uart"></param>
        public TransportLayer(string uart)
        {
            // Initializing UART
            initUart(uart, 115200);
        }

        /// <summary>
        /// Method IsAvailable() examines whether the UART port is available or not.
        /// </summary>
        /// <returns>True when port is available. False when port is not available.</returns>
        public bool IsAvailable()
        {
            bool available = false;

            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                // Matching the configured name closes an open port as a side effect, so callers
                // must reopen it afterwards.
                if (port.Equals(_uart.PortName))
                {
                    if (_uart.IsOpen)
                    {
                        _uart.Close();
                    }
                    available = true;
                    break;
                }
            }

            return available;
        }

        /// <summary>
        /// Method Open() opens the UART port.
        /// </summary>
        public void Open()
        {
            openUart();
        }

        /// <summary>
        /// Method SendData(byte[] data) send data to the UART port.
        /// </summary>
        /// <param name="data"></param>
        public void SendData(byte[] data)
        {
            _uart.Write(data, 0, data.Length);
        }


        /// <summary>
        /// Method ReadData(int count) reads count byte from UART port.
        /// </summary>
        /// <param name="count">Bytes to be read.</param>
        /// <returns></returns>
        public byte[] ReadData(int count)
        {
            byte[] rcvBuffer = new byte[2048];
            byte[] data = new byte[0];

            // count must not exceed the 2048-byte scratch buffer; a read timeout throws rather
            // than returning zero.
            int newBytes = _uart.Read(rcvBuffer, 0, count);

            if (0 < newBytes)
            {
                data = new byte[newBytes];
                Array.Copy(rcvBuffer, data, newBytes);
            }

            return data;
        }

        /// <summary>
        /// Methode closes the UART port.
        /// </summary>
        public void Close()
        {
            if (_uart.IsOpen)
                _uart.Close();
        }

        /// <summary>
        /// Method Abort() shortens the read timeout and flushes the port
        /// </summary>
        internal void Abort()
        {
            if (_uart.IsOpen)
            {
                // A 1 ms read timeout makes a pending or next read fail fast so the receive loop
                // can see its stop condition.
                this._uart.BaseStream.ReadTimeout = 1;
                _uart.BaseStream.Flush();
            }
        }

        public void Dispose()
        {
            _uart.Dispose();
        }

        /// <summary>
        /// Name of the Uart in use
        /// </summary>
        public string Name
        {
            get { return _uart.PortName; }
        }

        /// <summary>
        /// UART open indicator
        /// </summary>
        public bool IsOpen { get { return _uart.IsOpen; } }

        private void initUart(string uart, int baudRate)
        {
            //port settings below don't really matter - CDC Class used
            _uart = new SerialPort(uart, baudRate, Parity.Even, 8, StopBits.One, true);
        }

        private void openUart()
        {
            _uart.ReadTimeout = 100;
            _uart.Open();
            // Discarding both buffers right after opening drops stale bytes that would otherwise
            // be taken for the next reply.
            _uart.DiscardInBuffer();
            _uart.DiscardOutBuffer();
        }
    }
    #endregion
}
