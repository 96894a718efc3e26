using System;
using System.Net.Sockets;
using Utils;

namespace network.protobuf
{
    /// <summary>
    /// The socket connection to the game server (a TCP client). A message goes out as a frame: its length (4 bytes,
    /// big-endian, counting the id and the body), the proto id (4 bytes, big-endian), then the body.
    /// </summary>
    public partial class ClientNetwork
    {
        private static ClientNetwork _instance;
        public static ClientNetwork Instance { get { return _instance ?? (_instance = new ClientNetwork()); } }

        private TcpClient _client;
        private string _host;
        private int _port;

        /// <summary>Closes the connection, if any; the next Connect starts afresh.</summary>
        public void Init()
        {
            if (_client != null)
                _client.Close();
            _client = null;
        }

        public bool Connect(string host, int port)
        {
            Init();
            _host = host;
            _port = port;
            try
            {
                _client = new TcpClient();
                _client.Connect(host, port);
                return true;
            }
            catch (SocketException e)
            {
                LogSys.LogWarning("ClientNetwork: cannot connect to " + host + ":" + port + " " + e.Message);
                Init();
                return false;
            }
        }

        /// <summary>Connects again to the last server.</summary>
        public bool Reconnect()
        {
            return _host != null && Connect(_host, _port);
        }

        /// <summary>True while the socket is open and the server has not closed it.</summary>
        public bool IsConnected()
        {
            if (_client == null || !_client.Connected)
                return false;
            Socket socket = _client.Client;
            return !(socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0);
        }

        public bool Send(int protoId, byte[] body)
        {
            if (!IsConnected())
                return false;
            body = body ?? new byte[0];
            byte[] frame = new byte[8 + body.Length];
            WriteInt(frame, 0, body.Length + 4);
            WriteInt(frame, 4, protoId);
            Buffer.BlockCopy(body, 0, frame, 8, body.Length);
            _client.GetStream().Write(frame, 0, frame.Length);
            return true;
        }

        private static void WriteInt(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }
    }
}
