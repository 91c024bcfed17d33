// PLC 的替代品（设备不在此重建）：在本机 502 端口提供保持寄存器的 Modbus TCP 服务器（功能码 3、16）。
// 每行标准输入是一个产品：文本写入 25 起的寄存器（称重工站可用 | 分隔最多三段，分别写入 25、45、65），
// 然后寄存器 5 置 1，等待程序写回 10（OK）或 11（NG）并打印结果；超时无应答则撤回触发（寄存器 5 置 0）。
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Plc
{
    public class PlcServer
    {
        /// <summary>
        /// 保持寄存器
        /// </summary>
        private readonly int[] registers = new int[100];
        private readonly TcpListener listener;

        public PlcServer(int port = 502)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() => { while (true) { TcpClient client = listener.AcceptTcpClient(); new Thread(() => Serve(client)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 送入一个产品：写文本、触发寄存器 5，等待应答（10/11）；超时撤回触发并返回 0
        /// </summary>
        public int Feed(string product, int timeoutMs = 20000)
        {
            lock (registers)
            {
                Array.Clear(registers, 25, registers.Length - 25);
                string[] texts = product.Split('|');
                for (int t = 0; t < texts.Length && t < 3; t++)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(texts[t]);
                    for (int i = 0; i < bytes.Length && i < 40; i++)
                        registers[25 + 20 * t + i / 2] |= i % 2 == 0 ? bytes[i] << 8 : bytes[i];
                }
                registers[5] = 1;
            }
            for (DateTime end = DateTime.Now.AddMilliseconds(timeoutMs); DateTime.Now < end; Thread.Sleep(20))
            {
                int answer = Register(5);
                if (answer == 10 || answer == 11)
                    return answer;
            }
            lock (registers)
                registers[5] = 0;
            return 0;
        }

        /// <summary>
        /// 读一个寄存器的当前值
        /// </summary>
        public int Register(int address)
        {
            lock (registers)
                return registers[address];
        }

        /// <summary>
        /// 服务一个客户端连接：MBAP 报头 + PDU，功能码 3 读、16 写，其余回异常码 1；客户端断开时结束
        /// </summary>
        private void Serve(TcpClient client)
        {
            try
            {
                Exchange(client);
            }
            catch (IOException)
            {
            }
        }

        private void Exchange(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] header = new byte[7];
                while (ReadExactly(stream, header))
                {
                    byte[] pdu = new byte[((header[4] << 8) | header[5]) - 1];
                    if (!ReadExactly(stream, pdu))
                        return;
                    // Unlike a Modbus server that follows the protocol, this stub checks neither
                    // the quantity limits (1 to 125 registers read, 1 to 123 written) nor the byte
                    // count of a write.
                    int start = (pdu[1] << 8) | pdu[2], quantity = (pdu[3] << 8) | pdu[4];
                    byte[] answer;
                    lock (registers)
                    {
                        // The address range is checked before the function code, so an unsupported
                        // function with an out-of-range address gets exception code 2 here, where
                        // the Modbus protocol reports code 1 first.
                        if (start + quantity > registers.Length)
                            answer = new byte[] { (byte)(pdu[0] | 0x80), 2 };
                        else if (pdu[0] == 3)
                        {
                            answer = new byte[2 + 2 * quantity];
                            answer[0] = 3;
                            answer[1] = (byte)(2 * quantity);
                            for (int i = 0; i < quantity; i++)
                            {
                                answer[2 + 2 * i] = (byte)(registers[start + i] >> 8);
                                answer[3 + 2 * i] = (byte)registers[start + i];
                            }
                        }
                        else if (pdu[0] == 16)
                        {
                            for (int i = 0; i < quantity; i++)
                                registers[start + i] = (pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i];
                            answer = new byte[] { 16, pdu[1], pdu[2], pdu[3], pdu[4] };
                        }
                        else
                            answer = new byte[] { (byte)(pdu[0] | 0x80), 1 };
                    }
                    byte[] frame = new byte[7 + answer.Length];
                    Array.Copy(header, frame, 4);
                    frame[4] = (byte)((answer.Length + 1) >> 8);
                    frame[5] = (byte)(answer.Length + 1);
                    frame[6] = header[6];
                    Array.Copy(answer, 0, frame, 7, answer.Length);
                    stream.Write(frame, 0, frame.Length);
                }
            }
        }

        private static bool ReadExactly(NetworkStream stream, byte[] buffer)
        {
            for (int read = 0; read < buffer.Length;)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        /// <summary>
        /// 从标准输入逐行读取产品，打印 OK / NG / 无应答
        /// </summary>
        static void Main()
        {
            PlcServer plc = new PlcServer();
            Console.WriteLine("PLC 已在 502 端口监听，每行输入一个产品");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                int answer = plc.Feed(line);
                Console.WriteLine(line + " " + (answer == 10 ? "OK" : answer == 11 ? "NG" : "无应答"));
            }
        }
    }
}
