// EasyModbusTCP 包在此不提供：这是它的替代品，一个可用的 Modbus TCP 客户端，
// 只含工站窗体调用的成员（功能码 3 读保持寄存器、功能码 16 写多个寄存器）。
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace EasyModbus
{
    /// <summary>
    /// Modbus TCP 客户端
    /// </summary>
    public class ModbusClient
    {
        private readonly string ipAddress;
        private readonly int port;
        private TcpClient tcpClient;
        private NetworkStream stream;
        private ushort transactionId;

        /// <summary>
        /// 从站地址
        /// </summary>
        public byte UnitIdentifier { set; get; } = 1;
        /// <summary>
        /// 波特率（Modbus TCP 不用）
        /// </summary>
        public int Baudrate { set; get; } = 9600;
        /// <summary>
        /// 校验位（Modbus TCP 不用）
        /// </summary>
        public Parity Parity { set; get; } = Parity.Even;
        /// <summary>
        /// 停止位（Modbus TCP 不用）
        /// </summary>
        public StopBits StopBits { set; get; } = StopBits.One;
        /// <summary>
        /// 连接与应答超时（毫秒）
        /// </summary>
        public int ConnectionTimeout { set; get; } = 1000;

        public ModbusClient(string ipAddress, int port)
        {
            this.ipAddress = ipAddress;
            this.port = port;
        }

        /// <summary>
        /// 连接服务器，超时或被拒绝时抛出异常
        /// </summary>
        public void Connect()
        {
            tcpClient = new TcpClient();
            IAsyncResult result = tcpClient.BeginConnect(ipAddress, port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(ConnectionTimeout))
            {
                tcpClient.Close();
                // A connect timeout throws IOException in this stub, whereas EasyModbus throws its
                // own ConnectionException.
                throw new IOException("连接超时：" + ipAddress + ":" + port);
            }
            tcpClient.EndConnect(result);
            stream = tcpClient.GetStream();
            stream.ReadTimeout = ConnectionTimeout;
            stream.WriteTimeout = ConnectionTimeout;
        }

        /// <summary>
        /// 断开连接，未连接时不做任何事
        /// </summary>
        public void Disconnect()
        {
            stream?.Close();
            tcpClient?.Close();
            stream = null;
            tcpClient = null;
        }

        /// <summary>
        /// 读保持寄存器（功能码 3）
        /// </summary>
        public int[] ReadHoldingRegisters(int startingAddress, int quantity)
        {
            byte[] response = Request(3, new byte[] { (byte)(startingAddress >> 8), (byte)startingAddress, (byte)(quantity >> 8), (byte)quantity });
            int[] registers = new int[quantity];
            for (int i = 0; i < quantity; i++)
            {
                registers[i] = (response[2 + 2 * i] << 8) | response[3 + 2 * i];
            }
            return registers;
        }

        /// <summary>
        /// 写多个寄存器（功能码 16）
        /// </summary>
        public void WriteMultipleRegisters(int startingAddress, int[] values)
        {
            byte[] data = new byte[5 + 2 * values.Length];
            data[0] = (byte)(startingAddress >> 8);
            data[1] = (byte)startingAddress;
            data[2] = (byte)(values.Length >> 8);
            data[3] = (byte)values.Length;
            data[4] = (byte)(2 * values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                data[5 + 2 * i] = (byte)(values[i] >> 8);
                data[6 + 2 * i] = (byte)values[i];
            }
            Request(16, data);
        }

        /// <summary>
        /// 发送一帧请求（MBAP 报头 + 功能码 + 数据），返回应答的 PDU
        /// </summary>
        private byte[] Request(byte functionCode, byte[] data)
        {
            if (stream == null)
                throw new IOException("未连接");
            transactionId++;
            byte[] frame = new byte[8 + data.Length];
            frame[0] = (byte)(transactionId >> 8);
            frame[1] = (byte)transactionId;
            frame[4] = (byte)((data.Length + 2) >> 8);
            frame[5] = (byte)(data.Length + 2);
            frame[6] = UnitIdentifier;
            frame[7] = functionCode;
            Array.Copy(data, 0, frame, 8, data.Length);
            stream.Write(frame, 0, frame.Length);

            byte[] header = ReadExactly(7);
            byte[] pdu = ReadExactly(((header[4] << 8) | header[5]) - 1);
            if (pdu[0] != functionCode)
                throw new IOException("Modbus 异常应答：功能码 " + pdu[0] + "，异常码 " + (pdu.Length > 1 ? pdu[1] : 0));
            return pdu;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("连接已关闭");
                read += n;
            }
            return buffer;
        }
    }
}
