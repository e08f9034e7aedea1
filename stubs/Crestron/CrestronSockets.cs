// Stands in for the Crestron control processor's runtime: the TCP client of
// Crestron.SimplSharp.CrestronSockets, on real sockets.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Crestron.SimplSharp.CrestronSockets
{
    public delegate void TCPClientReceiveCallback(TCPClient client, int numberOfBytesReceived);

    public class TCPClient
    {
        private readonly string _address;
        private readonly int _port;
        private Socket _socket;
        private bool _receiving;

        public byte[] IncomingDataBuffer { get; private set; }

        public TCPClient(string addressToConnectTo, int port, int bufferSize)
        {
            _address = addressToConnectTo;
            _port = port;
            IncomingDataBuffer = new byte[bufferSize];
        }

        /// <summary>
        /// Connect failures throw here. Crestron's ConnectToServer instead returns a
        /// SocketErrorCodes result, as do SendData and ReceiveDataAsync.
        /// </summary>
        public void ConnectToServer()
        {
            lock (this)
            {
                if (_socket != null)
                    return;
                var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(_address, _port);
                _socket = socket;
            }
        }

        public void DisconnectFromServer()
        {
            lock (this)
            {
                if (_socket == null)
                    return;
                _socket.Dispose();
                _socket = null;
                _receiving = false;
            }
        }

        public void SendData(byte[] data, int count)
        {
            Socket socket = _socket;
            if (socket == null)
                throw new InvalidOperationException("not connected");
            socket.Send(data, 0, count, SocketFlags.None);
        }

        /// <summary>
        /// Reads once into IncomingDataBuffer, then calls back with the length, 0 when the link
        /// closes. A call while a read is pending starts no second read.
        /// </summary>
        public void ReceiveDataAsync(TCPClientReceiveCallback callback)
        {
            Socket socket;
            lock (this)
            {
                if (_receiving || _socket == null)
                    return;
                _receiving = true;
                socket = _socket;
            }
            Task.Run(() =>
            {
                int length;
                try
                {
                    length = socket.Receive(IncomingDataBuffer);
                }
                catch (Exception)
                {
                    length = 0;
                }
                lock (this)
                {
                    if (socket == _socket)
                        _receiving = false;
                }
                try
                {
                    callback(this, length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("TCPClient receive callback failed: {0}", ex.Message);
                }
            });
        }
    }
}
