/*
 * Watches a PLC over Modbus TCP and, when the PLC raises a trigger, runs a chain of MES
 * web-service calls and reports pass or fail back to the PLC. A background thread polls register 5
 * without pause. When it reads 1, the thread reads a barcode string from registers starting at 25
 * and marshals LabelShowlogo onto the UI thread. It then writes 10 or 11 depending on the shared
 * isOK flag. LabelShowlogo calls WI6027 for line and station data, WI601K as a gate, then WI1032
 * and WI6041, logging to the database at each failure. The read and write helpers share tcpClient
 * and isConnected and reconnect lazily through ConnectServer before every access.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using EasyModbus;
using log4net;
using WeifenLuo.WinFormsUI.Docking;
using JALRINOR.Common;
using JALRINOR.BLL;
using JALRINOR.Entity;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using JALRINOR.WebService;
using System.Drawing;
using System.Configuration;


namespace JALRINOR
{
    public partial class FrmExpress : WindowParent
    {
        /// <summary>
        /// The PLC address comes from the IPAddress app setting; 502 is the standard Modbus TCP
        /// port.
        /// </summary>
        private string ipAddress = System.Configuration.ConfigurationManager.AppSettings["IPAddress"];
        private int port1 = 502;
        //连接PLC
        Thread receiveDataThread;
        ModbusClient tcpClient;
        //已连接
        bool isConnected = false;

        /// <summary>
        /// Its UTF-8 bytes become the AES key, so the key must encode to 16, 24 or 32 bytes or
        /// setting RijndaelManaged.Key throws.
        /// </summary>
        string encryptionKey = "YOUR_32_BYTE_ENCRYPTION_KEY_HERE";
        /// <summary>
        /// Holds the NUL-stripped string read from the PLC; LabelShowlogo splits it on commas,
        /// sending part 0 to MES as the barcode and showing part 1 in PSNBox.
        /// </summary>
        public string PSN = "";
        public string PSN2 = "";
        /// <summary>
        /// Reset to true at each trigger and cleared by any failing MES step, so after Invoke
        /// returns it decides whether 10 or 11 is written back.
        /// </summary>
        public bool isOK = true;

        /// <summary>
        /// Parameterless signature used with Control.Invoke to run UI updates from the polling
        /// thread.
        /// </summary>
        public delegate void ProcessDelegate();

        //初始化
        public FrmExpress(string ParentId)
        {
            InitializeComponent();
            // The thread starts in the constructor, so polling and connecting begin before the
            // form is shown; IsBackground lets the process exit without waiting for the endless
            // loop.
            this.receiveDataThread = new Thread(new ThreadStart(this.ReceiveSerialData));
            this.receiveDataThread.IsBackground = true;
            try
            {
                this.receiveDataThread.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("发生错误：{0}", ex));
            }
            // Log rows are filtered by local IP and the same type string used when writing
            // entries, so new entries appear when the grid is reloaded.
            dataGridView1.DataSource = System_Bll.GetSystemLog(FrmLogin.LocalIP, "logo机");
            // Shows the address of whichever interface the system enumerates first.
            macBox.Text = GetMacByNetworkInterface();
        }

        //循环监听
        private void ReceiveSerialData()
        {
            while (true)
            {
                ProcessDelegate updateText = new ProcessDelegate(LabelShowlogo);

                // ModbusTCPRead ends each value with a newline, so trimming makes a single
                // register read of 1 compare equal to "1". A failed read returns "", which never
                // triggers.
                if (this.ModbusTCPRead(5, 1).Trim('\n') == "1")
                {
                    try
                    {
                        //触发
                        isOK = true;
                        // 20 registers carry 40 bytes, so at most 40 characters; zero-byte padding
                        // from unused registers is removed here.
                        PSN = this.ModbusTCPReadString(25, 20).Replace("\0", string.Empty);
                        // Invoke blocks until LabelShowlogo finishes on the UI thread, so the isOK
                        // test below sees the outcome of this trigger.
                        this.label1.Invoke(updateText);
                        // Writing 10 or 11 overwrites the 1 in register 5, so the next poll does
                        // not re-trigger unless the PLC sets it again.
                        if (isOK)
                            ModbusTCPWrite(5, 10);
                        else
                            ModbusTCPWrite(5, 11);

                    }
                    catch (Exception ex)
                    {
                        // Any exception in reading the barcode or in the marshalled MES sequence
                        // reports failure with 11.
                        ModbusTCPWrite(5, 11);
                    }

                }
            }
        }
        //连接方法
        public void ConnectServer(string ip, int port)
        {
            // The flag is cleared by the read and write helpers on error, so the next access after
            // a failure rebuilds the connection.
            if (isConnected)
            {
                return;
            }
            //建立TCP通讯连接
            try
            {
                // The previous client is disconnected before it is replaced, so one socket is not
                // left open behind another.
                if (tcpClient != null)
                {
                    tcpClient.Disconnect();
                }
                tcpClient = new ModbusClient(ip, port);
                tcpClient.UnitIdentifier = 2;               //Unit identifier
                tcpClient.Baudrate = 9600;		//Not necessary for ModbusTCP
                tcpClient.Parity = System.IO.Ports.Parity.None;
                tcpClient.StopBits = System.IO.Ports.StopBits.One;
                // Connect gives up after 500 ms.
                tcpClient.ConnectionTimeout = 500;
                tcpClient.Connect();

                ProcessDelegate button = new ProcessDelegate(ButtonLimeColor);
                // Invoke needs a window handle, and this can run on the polling thread before the
                // form's handle exists, so the indicator update is skipped until then.
                if (this.IsHandleCreated)
                {
                    this.radioButton1.Invoke(button);
                }
                // Set only after Connect succeeds, so a failed attempt is retried on every later
                // read or write.
                isConnected = true;

            }
            catch (Exception ex)
            {
                // The red indicator is the only trace of a failed connection, because the
                // exception is not passed on.
                ProcessDelegate button = new ProcessDelegate(ButtonRedColor);
                if (this.IsHandleCreated)
                {
                    this.radioButton1.Invoke(button);
                }

                return;
            }
        }
        //连接不正常
        private void ButtonRedColor()
        {
            radioButton1.BackColor = Color.Red;
        }
        //连接正常
        private void ButtonLimeColor()
        {
            radioButton1.BackColor = Color.Lime;
        }

        //读取地址
        private string ModbusTCPRead(int startingAddress, int quantity)
        {
            // Every read goes through ConnectServer, which returns at once while isConnected is
            // true.
            ConnectServer(ipAddress, port1);
            string dat = "";
            try
            {
                //读取数据
                int[] registers = tcpClient.ReadHoldingRegisters(startingAddress, quantity);
                StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < registers.Length; i++)
                {
                    // Each register is written in decimal plus a newline, for example [1] gives
                    // "1\n".
                    sb.Append(Convert.ToString(registers[i]) + '\n');
                }
                dat = sb.ToString();
            }
            catch (Exception ex)
            {
                // Marks the link down so the next call reconnects, and lets "" be returned so the
                // loop sees no trigger.
                isConnected = false;
                tcpClient.Disconnect();
            }
            return dat;
        }
        //读取地址转换成字符串
        private string ModbusTCPReadString(int startingAddress, int quantity)
        {
            ConnectServer(ipAddress, port1);
            // Exceptions here are not caught locally; they reach the try in ReceiveSerialData,
            // which writes 11.
            int[] register = tcpClient.ReadHoldingRegisters(startingAddress, quantity);
            string str = "";
            for (int i = 0; i < quantity; i++)
            {
                // Each 16-bit register becomes four hex digits, high byte first; for example
                // 0x4142 gives "4142".
                str += register[i].ToString("X4");
            }
            return hexStrToStr(str);
        }
        //转换方法
        private static string hexStrToStr(string str)
        {
            // Splitting on spaces and rejoining leaves the input from ModbusTCPReadString
            // unchanged, since X4 output has no spaces.
            string[] valueStrList = str.Split(' ');
            string convertStr = "";
            foreach (string value in valueStrList)
            {
                convertStr += value;
            }
            char[] charList = convertStr.ToCharArray();
            string chinStr = "";
            // Each pair of hex digits becomes one character with that byte value; for example
            // "41420000" gives "AB" followed by two NULs. An odd final digit is ignored.
            for (int i = 0; i < charList.Length / 2; i++)//奇数位为高位
            {
                string byteHex = charList[2 * i].ToString() + charList[2 * i + 1].ToString();
                uint value = uint.Parse(byteHex, System.Globalization.NumberStyles.AllowHexSpecifier);
                char letter = (char)value;
                chinStr += letter;
            }
            return chinStr;
        }
        //写数据
        private void ModbusTCPWrite(int address, int value)
        {
            ConnectServer(ipAddress, port1);
            try
            {
                // A single value is sent through the write-multiple-registers function as a
                // one-element array.
                tcpClient.WriteMultipleRegisters(address, new int[] { value });
            }
            catch (Exception ex)
            {
                // The write result is not reported to the caller; the link is only marked down for
                // the next access.
                isConnected = false;
                tcpClient.Disconnect();
                return;
            }
        }

        //获取方法信息
        private void LabelShowlogo()
        {
            // For example "A123,B456" gives part 0 "A123", used as the barcode in every MES call,
            // and part 1 "B456", which is only displayed.
            string[] psnnew = this.PSN.Split(',');
            this.PSNBox.Text = psnnew[1];
            // A null reply stops the sequence at once, before the gate, the upload or the grid
            // reload.
            JObject methodInfo = WI6027();
            if (methodInfo == null)
            {
                isOK = false;
                //写日志
                Base_Log troublelog = new Base_Log();
                troublelog.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                troublelog.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                troublelog.LocalIP = FrmLogin.LocalIP;
                troublelog.LogMessage = "WI6027调用失败！";
                troublelog.Type = "logo机";
                troublelog.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(troublelog);
                return;
            }
            // Every item in content overwrites the three boxes, so the last item's Line, Station
            // and StationID are what WI6041 receives.
            JToken json = methodInfo["content"];
            foreach (var item in json)
            {
                      LineNameBox.Text = (string)item["Line"];             
                      StationBox.Text = (string)item["Station"];
                      StationIDBox.Text = (string)item["StationID"];
            }
            // When WI601K reports false it has already logged and cleared isOK, and the grid is
            // not reloaded for this trigger.
            if (WI601K(psnnew[0]))
            {
                // S_NM, KP_NM and KP_Value are taken from the text boxes as they stand at that
                // moment.
                JObject data = WI1032(psnnew[0], this.SNMBox.Text, this.KPNMBox.Text, this.KPValueBox.Text);
                //工单信息

                if (data != null)
                {
                    //上传过站
                        if (WI6041(LineNameBox.Text, StationBox.Text, StationIDBox.Text, psnnew[0]))
                        {

                            //写日志

                            Base_Log writelog = new Base_Log();
                            writelog.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                            writelog.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                            writelog.LocalIP = FrmLogin.LocalIP;
                            // A success entry is written only when both WI1032 and WI6041 succeed.
                            writelog.LogMessage = "PSN:" + psnnew[0] + "过站成功！";
                            writelog.Type = "logo机";
                            writelog.ClassName = typeof(FrmLogin).ToString();
                            System_Bll.WriteLogToDB(writelog);

                        }
                }
                // Runs whenever the WI601K gate passed, even if WI1032 or WI6041 then failed, so
                // their failure logs also appear.
                dataGridView1.DataSource = System_Bll.GetSystemLog(FrmLogin.LocalIP, "logo机");
                this.Refresh();
            }

          

           
        }
        /// <summary>
        /// Uses AES with the UTF-8 key in ECB mode with PKCS7 padding to 16-byte blocks; for
        /// example a 20-byte input gives 32 bytes of ciphertext and 44 Base64 characters.
        /// </summary>
        public static string AES256_Encrypt(string encryptStr, string key)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(encryptStr);
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        [Obsolete]
        private void FrmExpress_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭后台服务
            try
            {
                // Stops the polling thread when the form closes; any exception from stopping it is
                // discarded.
                receiveDataThread.Abort();
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Each MES call goes through here: encrypt the JSON text, send it through WMI01, close the
        /// client, then parse the reply and cast it to JObject.
        /// </summary>
        public JObject MES_Interface(string textToEncrypt, string encryptionKey)
        {
            string encryptionStr = AES256_Encrypt(textToEncrypt, encryptionKey);
            WMISoapClient client = new WMISoapClient();
            string result = client.WMI01(encryptionStr);
            client.Close();

            return (JObject)JsonConvert.DeserializeObject(result);

        }
        /// <summary>
        /// Sends fixed mac and hostName values, not the address shown in macBox; the reply's
        /// content array supplies line and station data.
        /// </summary>
        public JObject WI6027()
        {
            string Mac = "00:00:5E:00:53:01";
            string textToEncrypt = "{";
            textToEncrypt += "\"user\":\"sys\",";
            textToEncrypt += "\"password\":\"YOUR_PASSWORD\",";
            textToEncrypt += "\"method\":\"MES_BA_WI6027\",";
            textToEncrypt += "\"servername\":\"London\",";
            textToEncrypt += "\"methodparameter\":{";
            textToEncrypt += "\"mac\":\"" + Mac + "\",";
            textToEncrypt += "\"hostName\":\"" + "workstation01.example" + "\"";
            textToEncrypt += "}}";

            return MES_Interface(textToEncrypt, encryptionKey);

        }
        /// <summary>
        /// Returns true unless the reply's state reads as "false"; on false it clears isOK and logs
        /// the reply content before returning.
        /// </summary>
        public bool WI601K(string BarCode)
        {
            string Mac = "00:00:5E:00:53:01";
            string textToEncrypt = "{";
            textToEncrypt += "\"user\":\"sys\",";
            textToEncrypt += "\"password\":\"YOUR_PASSWORD\",";
            textToEncrypt += "\"method\":\"MES_BA_WI601K\",";
            textToEncrypt += "\"servername\":\"London\",";
            textToEncrypt += "\"methodparameter\":{";
            textToEncrypt += "\"BarCode\":\"" + BarCode + "\",";
            textToEncrypt += "\"HostName\":\"" + "workstation01.example" + "\",";
            textToEncrypt += "\"Mac\":\"" + Mac + "\"";
            textToEncrypt += "}";
            textToEncrypt += "}";
            JObject jo = MES_Interface(textToEncrypt, encryptionKey);
            // The check compares the text form of the state token with "false".
            if (jo["state"].ToString() == "false")
            {
                isOK = false;
                //写日志
                Base_Log troublelog = new Base_Log();
                troublelog.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                troublelog.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                troublelog.LocalIP = FrmLogin.LocalIP;
                troublelog.LogMessage = "WI601K接口调用失败：" + jo["content"].ToString();
                troublelog.Type = "logo机";
                troublelog.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(troublelog);
                return false;
            }
            else
                return true;

        }
        /// <summary>
        /// Returns the whole reply on success and null on a false state, after clearing isOK and
        /// logging.
        /// </summary>
        public JObject WI1032(string PSN, string S_NM, string KP_NM, string KP_Value)
        {
            string textToEncrypt = "{ ";
            textToEncrypt += "\"user\":\"sys\",";
            textToEncrypt += "\"password\":\"YOUR_PASSWORD\",";
            textToEncrypt += "\"method\":\"MES_AS_WI1032\",";
            textToEncrypt += "\"servername\":\"London\",";
            textToEncrypt += "\"methodparameter\":{ ";
            textToEncrypt += "\"PSN\":\"" + PSN + "\",";
            textToEncrypt += "\"S_NM\":\"" + S_NM + "\",";
            textToEncrypt += "\"KP_NM\":\"" + KP_NM + "\",";
            textToEncrypt += "\"KP_Value\":\"" + KP_Value + "\"";
            textToEncrypt += "}}";
            JObject jo = MES_Interface(textToEncrypt, encryptionKey);
            if (jo["state"].ToString() == "false")
            {
                isOK = false;
                //写日志
                Base_Log troublelog = new Base_Log();
                troublelog.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                troublelog.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                troublelog.LocalIP = FrmLogin.LocalIP;
                troublelog.LogMessage = "WI1032接口调用失败：" + jo["content"].ToString();
                troublelog.Type = "logo机";
                troublelog.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(troublelog);
                return null;
            }
            else
                return jo;
            
        }
        /// <summary>
        /// Builds a nested request, methodparameter then content then testresult, with empty
        /// snresult, itemresult and specialitem, and fixed work order, model and version values. It
        /// returns false only when the reply state reads as "false".
        /// </summary>
        public bool WI6041(string Line, string Station, string StationID, string PSN)
        {
            string textToEncrypt = "{ ";
            textToEncrypt += "\n\"user\":\"sys\", ";
            textToEncrypt += "\n\"password\":\"YOUR_PASSWORD\", ";
            textToEncrypt += "\n\"method\":\"MES_BA_WI6041\", ";
            textToEncrypt += "\n\"servername\":\"London\", ";
            textToEncrypt += "\n\"methodparameter\":{ ";
            textToEncrypt += "\n\"content\":{ ";
            textToEncrypt += "\n\"snresult\":{ ";
            textToEncrypt += "\n}, ";
            textToEncrypt += "\n\"testresult\":{ ";
            textToEncrypt += "\n\"psn\":\"" + PSN + "\", ";
            textToEncrypt += "\n\"workordernumber\":\"100000236815\", ";
            textToEncrypt += "\n\"testStationId\":\"" + StationID + "\", ";//测试工位ID
            textToEncrypt += "\n\"testStationName\":\"" + Station + "\", ";
            textToEncrypt += "\n\"linename\":\"" + Line + "\", ";
            textToEncrypt += "\n\"hostname\":\"workstation02.example\", ";
            // The test time is the local clock in the form year-month-day
            // hours:minutes:seconds.milliseconds.
            textToEncrypt += "\n\"testTime\":\"" + String.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", DateTime.Now) + "\", ";
            textToEncrypt += "\n\"testModel\":\"S87567GB002_BLK1\", ";
            textToEncrypt += "\n\"testWorkID\":\"\", ";
            textToEncrypt += "\n\"Fixture\":\"\", ";
            textToEncrypt += "\n\"FixtureSN\":\"\", ";
            textToEncrypt += "\n\"Powersupply\":\"\", ";
            textToEncrypt += "\n\"PowersupplySN\":\"\", ";
            textToEncrypt += "\n\"Instrument\":\"\", ";
            textToEncrypt += "\n\"InstrumentSN\":\"\", ";
            textToEncrypt += "\n\"Operator\":\"\", ";
            textToEncrypt += "\n\"testVersion\":\"V1.0.1\" ";
            textToEncrypt += "\n}, ";
            textToEncrypt += "\n\"itemresult\":[ ";
            textToEncrypt += "\n],";
            textToEncrypt += "\n\"specialitem\":[ ";
            textToEncrypt += "\n] ";
            textToEncrypt += "\n}, ";
            textToEncrypt += "\n\"state\":\"pass\", ";
            textToEncrypt += "\n\"errcode\":\"\", ";
            textToEncrypt += "\n\"errmessage\":\"\"} ";
            textToEncrypt += "\n}";

            JObject jo = MES_Interface(textToEncrypt, encryptionKey);
            if (jo["state"].ToString() == "false")
            {
                isOK = false;
                //写日志
                Base_Log troublelog = new Base_Log();
                troublelog.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                troublelog.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                troublelog.LocalIP = FrmLogin.LocalIP;
                troublelog.LogMessage = "WI6041接口调用失败：" + jo["content"].ToString();
                troublelog.Type = "logo机";
                troublelog.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(troublelog);
                return false;
            }
            else
                return true;
        }
        //获取mac地址
        public static string GetMacByNetworkInterface()
        {
            try
            {
                // The foreach returns on its first element, so only the first interface listed is
                // used; hex byte pairs come out hyphenated, for example {0x0A, 0x1B} gives
                // "0A-1B".
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface ni in interfaces)
                    return BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes());
            }
            catch (Exception exce)
            {
            }
            // Returned when no interface is listed or enumeration throws.
            return "00-00-00-00-00-00";
        }
    }
}
