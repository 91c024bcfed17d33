/*
 * Polls a Modbus TCP device for a trigger, reads product strings from its holding registers, and
 * pushes the first of them through a chain of MES web-service calls before writing a result code
 * back to the device. A background thread loops on register 5. When that register reads "1", the
 * thread fills PSN, PSN2 and PSN3, then marshals LabelShow onto the UI thread, which calls WI6027,
 * WI601K, WI1032 and WI6041 in that order and writes log rows to the database. Every Modbus helper
 * first calls ConnectServer, which reuses one shared ModbusClient guarded by isConnected and
 * recolours radioButton1 to show link state. Each MES request is a JSON string that is
 * AES-encrypted, sent through WMI01, and parsed back as a JObject.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JALRINOR.BLL;
using WeifenLuo.WinFormsUI.Docking;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JALRINOR.Common;
using JALRINOR.Entity;
using JALRINOR.WebService;
using System.Security.Cryptography;
using System.Configuration;

namespace JALRINOR
{
    /// <summary>
    /// The polling thread and the UI thread share these instance fields: tcpClient, isConnected,
    /// the PSN strings and isOK.
    /// </summary>
    public class Frmwt : WindowParent
    {
        //配置文件读取Ip(标定下位机、PLC、机械手)
        string ipAddress = ConfigurationManager.AppSettings["IPAddress"];

        //TCP的端口号
        int port1 = 502;
        //标定结果数据接收线程
        private Thread receiveDataThread;

        //TCP already connected
        bool isConnected = false;

        //modbusTCP客户端
        private EasyModbus.ModbusClient tcpClient;

        /// <summary>
        /// AES256_Encrypt uses the UTF-8 bytes of this string as the AES key, so it must encode to
        /// 16, 24 or 32 bytes; any other length makes setting Key throw.
        /// </summary>
        string encryptionKey = "YOUR_32_CHARACTER_AES_KEY_HERE__";

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="ParentId">传入的菜单ID</param>
        public Frmwt(string ParentId)
        {

            // This must run before the thread starts, because the thread reaches label1 and
            // radioButton1 through Invoke.
            InitializeComponent();

            //线程创建并启动,获取读取plc数据
            //线程创建并启动
            receiveDataThread = new Thread(ReceiveSerialData);

            //线程变为后台线程
            receiveDataThread.IsBackground = true;
            // If Start fails, the error only goes to the console and the form still opens, but no
            // polling happens.
            try
            {
                receiveDataThread.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"发生错误：{ex}");
            }

            // Binds this machine's 称重 log rows to the grid; the CreateTime and LogMessage columns
            // pick their fields by DataPropertyName.
            dataGridView1.DataSource = System_Bll.GetSystemLog(FrmLogin.LocalIP, "称重");
            // Shows the address of the first network interface, or the all-zero fallback from
            // GetMacByNetworkInterface.
            macBox.Text=GetMacByNetworkInterface();
        }

        /// <summary>
        /// Written on the polling thread and read by LabelShow on the UI thread; Invoke is
        /// synchronous, so the worker waits for LabelShow to finish before it reads isOK.
        /// </summary>
        public string PSN = "";     //产品序列号
        public string PSN2 = "";     //产品序列号
        public string PSN3 = "";     //产品序列号

        /// <summary>
        /// The loop has no exit condition; it ends only when Frmwt_FormClosed aborts the thread or
        /// when the process ends, since the thread is a background thread.
        /// </summary>
        private void ReceiveSerialData()
        {
            //串口数据接收线程
            while (true)
            {

                //字段绑定委托LabelShow
                ProcessDelegate pLabelShow = new ProcessDelegate(LabelShow);

                string Get_PLC = ModbusTCPRead(5, 1).Trim('\n');
                // ModbusTCPRead appends "\n" after each register, so one register holding 1 gives
                // "1\n", which trims to "1". A failed read returns "" and the loop simply polls
                // again; ConnectServer reconnects on the next call.
                if (ModbusTCPRead(5, 1).Trim('\n') == "1")
                {
                    try
                    {

                        // Reset before each cycle; WI601K, WI1032 and WI6041 set it to false when
                        // the MES reports failure.
                        isOK = true;
                        // Each register carries two characters, so 30 registers give up to 60
                        // characters and 20 give up to 40; NUL padding is stripped.
                        PSN = ModbusTCPReadString(25, 30).Replace("\0", string.Empty);     //产品序列号
                        PSN2 = ModbusTCPReadString(45, 20).Replace("\0", string.Empty);     //产品序列号
                        PSN3 = ModbusTCPReadString(65, 20).Replace("\0", string.Empty);     //产品序列号
                        //调用委托方法更新label显示
                        label1.Invoke(pLabelShow);
                        // Runs after Invoke returns: 10 is written when no MES call failed, 11
                        // otherwise.
                        if (isOK)
                            ModbusTCPWrite(5, 10);
                        else
                            ModbusTCPWrite(5, 11);

                    }
                    catch (Exception ex)
                    {

                        // Any exception lands here, including one thrown inside LabelShow and
                        // passed back through Invoke (for example, a PSN with no comma), and the
                        // device gets 11.
                        ModbusTCPWrite(5, 11);
                    }

                }
            }

        }

        /// <summary>
        /// Example: a register holding 0x4142 formats as "4142" and decodes to "AB"; the high byte
        /// comes first. No try/catch here, so a failed read propagates to the caller's catch.
        /// </summary>
        private string ModbusTCPReadString(int startingAddress, int quantity)
        {

            ConnectServer(ipAddress, port1);
            int[] registers = tcpClient.ReadHoldingRegisters(startingAddress, quantity);
            //读取返回的数组
            string hex = "";
            for (int i = 0; i < quantity; i++)
            {
                hex += registers[i].ToString("X4");  // 使用 X 格式化字符串转换为 16 进制
            }
            return hexStrToStr(hex);  //16进制转10进制字符串
        }

        /// <summary>
        /// Removes any spaces, then turns each pair of hex digits into the char with that code. An
        /// odd trailing digit is dropped. Bytes map one-to-one to chars, so multi-byte text is not
        /// reassembled.
        /// </summary>
        private static string hexStrToStr(string str)
        {
            string[] strs = str.Split(' ');
            str = "";
            foreach (string s in strs)
            {
                str += s;
            }
            char[] arrStr = str.ToCharArray();    //拆分成字符串数组
            string returnStr = "";
            for (int i = 0; i < (arrStr.Length / 2); i++)
            {
                string byteHex = arrStr[2 * i].ToString() + arrStr[2 * i + 1].ToString();
                uint value = uint.Parse(byteHex, System.Globalization.NumberStyles.AllowHexSpecifier);//需要 using System.Globalization;
                char letter = (char)value;
                returnStr += letter;
            }
            return returnStr;
        }
        /// <summary>
        /// 判断标定机是否正常连接
        /// </summary>
        public void ConnectServer(string ip, int port)
        {
            // Once connected, the client is reused until a read or write failure clears
            // isConnected.
            if (isConnected)
                return;
            try
            {
                // Any previous client is disconnected before it is replaced.
                if (tcpClient != null)
                {

                    tcpClient.Disconnect();
                }
                tcpClient = new EasyModbus.ModbusClient(ip, port);  //Ip-Adress and Port of Modbus-TCP-Server	 
                // The unit identifier is sent in each request; the serial settings below have no
                // effect over TCP.
                tcpClient.UnitIdentifier = 2;
                tcpClient.Baudrate = 9600;  //	Not necessary for ModbusTCP 
                tcpClient.Parity = System.IO.Ports.Parity.None;    //	Not necessary for ModbusTCP	 
                tcpClient.StopBits = System.IO.Ports.StopBits.One;    //	Not necessary for ModbusTCP 
                tcpClient.ConnectionTimeout = 500;    //毫秒

                tcpClient.Connect();

                //实例化委托
                ProcessDelegate pButtonLimeColor = new ProcessDelegate(ButtonLimeColor);

                //调用委托方法改变Button状态
                if (this.IsHandleCreated)
                {
                    radioButton1.Invoke(pButtonLimeColor);
                }
                // Set only after Connect succeeds; a failure leaves it false, so the next helper
                // call tries again.
                isConnected = true;
            }
            catch (Exception ex)
            {
                //实例化委托
                ProcessDelegate pButtonRedColor = new ProcessDelegate(ButtonRedColor);

                //调用委托方法改变Button状态
                if (this.IsHandleCreated)
                {
                    radioButton1.Invoke(pButtonRedColor);
                }
            }

        }


        /// <summary>
        /// Marks a failed connection attempt.
        /// </summary>
        private void ButtonRedColor()
        {
            radioButton1.BackColor = Color.Red;


        }

        /// <summary>
        /// Marks a successful connection.
        /// </summary>
        private void ButtonLimeColor()
        {

            radioButton1.BackColor = Color.Lime;

        }

        /// <summary>
        /// Returns each register as a decimal followed by "\n", e.g. [1, 0] becomes "1\n0\n". On
        /// failure it marks the link down and returns "".
        /// </summary>
        private string ModbusTCPRead(int startingAddress, int quantity)
        {

            ConnectServer(ipAddress, port1);
            string dat = "";
            try
            {
                int[] registers = tcpClient.ReadHoldingRegisters(startingAddress, quantity);
                //读取返回的数组
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < registers.Length; i++)
                {
                    sb.Append(Convert.ToString(registers[i]) + "\n");
                }
                dat = sb.ToString();
            }
            catch (Exception)
            {
                isConnected = false;
                tcpClient.Disconnect();

            }
            return dat;
        }

        /// <summary>
        /// Writes one value through WriteMultipleRegisters with a one-element array. On failure it
        /// marks the link down, and the value is not resent.
        /// </summary>
        private void ModbusTCPWrite(int address, int value)
        {

            ConnectServer(ipAddress, port1);
            try
            {
                tcpClient.WriteMultipleRegisters(address, new int[] { value });

            }
            catch (Exception)
            {
                isConnected = false;
                tcpClient.Disconnect();

            }
        }

        /// <summary>
        /// Runs on the UI thread. PSN must hold at least two comma-separated parts: part 1 goes to
        /// PSNBox (and into the log as 重量), and part 0 is the barcode sent to the MES. Example:
        /// "ABC,12.5" shows "12.5" and sends "ABC". With fewer parts, indexing throws.
        /// </summary>
        private void LabelShow()
        {
            string[] ResultSplit = PSN.Split(',');

            PSNBox.Text = ResultSplit[1];

            // On a null reply it logs and returns early, so the grid is not refreshed on this
            // path.
            JObject jo = WI6027();           //接收WI6027请求接口返回数据
            if (jo == null)             //返回失败，异常代码
            {
                Entity.Base_Log logmodel = new Entity.Base_Log();
                logmodel.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                logmodel.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                logmodel.LocalIP = JALRINOR.FrmLogin.LocalIP;
                logmodel.LogMessage = "WI6027调用失败！";
                logmodel.Type = "称重";
                logmodel.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(logmodel);
                return;
            }

            // Every entry in content overwrites the three boxes, so with several entries the last
            // one wins.
            JToken ja1 = jo["content"];
            foreach (var item in ja1)                   //获取返回数据键值Line，Station，StationID
            {
                LineNameBox.Text = (string)item["Line"];
                StationBox.Text = (string)item["Station"];
                StationIDBox.Text = (string)item["StationID"];
            }

            // Each step gates the next: WI601K must pass, WI1032 must return non-null, and WI6041
            // must pass; only a full pass writes the summary log. SNMBox, KPNMBox and KPValueBox
            // are read as they stand, since nothing in this class fills them.
            if (WI601K(ResultSplit[0]))
            {
                JObject jo2 = WI1032(ResultSplit[0], SNMBox.Text, KPNMBox.Text, KPValueBox.Text);           //接收WI1032请求接口返回数据
                if (jo2 != null)
                {
                    if (WI6041(LineNameBox.Text, StationBox.Text, StationIDBox.Text, ResultSplit[0]))
                    {
                        Entity.Base_Log logmodel = new Entity.Base_Log();
                        logmodel.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                        logmodel.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                        logmodel.LocalIP = JALRINOR.FrmLogin.LocalIP;
                        logmodel.LogMessage = "重量:" + PSNBox.Text + ",称重条码:" + SNMBox.Text + ",工单号:" + KPNMBox.Text + ",MES条码:" + KPValueBox.Text;
                        logmodel.Type = "称重";
                        logmodel.ClassName = typeof(FrmLogin).ToString();
                        System_Bll.WriteLogToDB(logmodel);
                    }

                }

            }


            // Reloads the log grid so that rows written during this cycle appear.
            dataGridView1.DataSource = System_Bll.GetSystemLog(FrmLogin.LocalIP, "称重");
            this.Refresh();
        }
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="encryptStr"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string AES256_Encrypt(string encryptStr, string key)
        {
            // Uses ECB mode with PKCS7 padding and returns the result as Base64. Example: a
            // 10-byte input pads to one 16-byte block, which is 24 Base64 characters; a 16-byte
            // input gains a full padding block, giving 32 bytes and 44 characters.
            byte[] keyArray = Encoding.UTF8.GetBytes(key);
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(encryptStr);
            //AES属性设置,密钥，加密方式，补位方式
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            //返回Base64编码，用于传输和取值
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// A parameterless callback handed to Control.Invoke for UI updates from the polling
        /// thread.
        /// </summary>
        public delegate void ProcessDelegate();

        [Obsolete]
        private void Frmwt_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops the polling thread when the window closes; any exception from Abort is
                // swallowed.
                receiveDataThread.Abort();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 数据交互接口
        /// </summary>
        /// <param name="textToEncrypt"></param>
        /// <param name="encryptionKey"></param>
        /// <returns></returns>
        public JObject MES_Interface(string textToEncrypt, string encryptionKey)
        {
            // Encrypts the JSON, sends it through WMI01, closes the client, and casts the parsed
            // reply to JObject; a reply that is not a JSON object makes the cast throw.
            string EncrypString = AES256_Encrypt(textToEncrypt, encryptionKey);
            WebService.WMISoapClient client = new WebService.WMISoapClient();
            string result = client.WMI01(EncrypString);
            client.Close();
            return (JObject)JsonConvert.DeserializeObject(result);
        }

        /// <summary>
        /// Shared failure flag: the worker resets it, the MES methods clear it, and the worker
        /// reads it to choose between writing 10 and 11.
        /// </summary>
        public bool isOK = true;
        /// <summary>
        /// WI6027
        /// </summary>
        /// <returns></returns>
        public JObject WI6027()
        {
            // Every MES request shares this envelope of user, password, method and servername,
            // with the call-specific fields nested under methodparameter.
            string Mac = "00:00:5E:00:53:01";           //PLC对应MAC地址
            string inputJSON = "{";
            inputJSON += "\"user\":\"sys\",";
            inputJSON += "\"password\":\"YOUR_PASSWORD\",";
            inputJSON += "\"method\":\"MES_BA_WI6027\",";
            inputJSON += "\"servername\":\"messerver.example\",";
            inputJSON += "\"methodparameter\":{";
            inputJSON += "\"mac\":\"" + Mac + "\",";
            inputJSON += "\"hostName\":\"workstation1.example\"";
            inputJSON += "}}";

            return MES_Interface(inputJSON, encryptionKey);
        }
        /// <summary>
        /// WI601K
        /// </summary>
        /// <param name="BarCode">条码</param>
        /// <returns></returns>
        public bool WI601K(string BarCode)
        {



            string Mac = "00:00:5E:00:53:01";           //PLC对应MAC地址
            string inputJSON = "{";
            inputJSON += "\"user\":\"sys\",";
            inputJSON += "\"password\":\"YOUR_PASSWORD\",";
            inputJSON += "\"method\":\"MES_BA_WI601K\",";
            inputJSON += "\"servername\":\"messerver.example\",";
            inputJSON += "\"methodparameter\":{";
            inputJSON += "\"BarCode\":\"" + BarCode + "\",";
            inputJSON += "\"HostName\":\"workstation1.example\",";
            inputJSON += "\"Mac\":\"" + Mac + "\"";
            inputJSON += "}";
            inputJSON += "}";

            JObject jo = MES_Interface(inputJSON, encryptionKey);
            // Only the exact string "false" counts as failure; any other state counts as success.
            // A reply with no state key throws here, which reaches the worker's catch and sends
            // 11.
            if (jo["state"].ToString() == "false")
            {
                isOK = false;
                //返回失败，异常记录日志
                Entity.Base_Log logmodel = new Entity.Base_Log();
                logmodel.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                logmodel.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                logmodel.LocalIP = JALRINOR.FrmLogin.LocalIP;
                logmodel.LogMessage = "WI601K接口调用失败：" + jo["content"].ToString();
                logmodel.Type = "称重";
                logmodel.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(logmodel);
                return false;
            }

            return true;
        }


        /// <summary>
        /// WI1032
        /// </summary>
        /// <param name="PSN">PSN</param>
        /// <param name="S_NM">S_NM</param>
        /// <param name="KP_NM">KP_NM</param>
        /// <param name="KP_Value">KP_Value</param>
        /// <returns></returns>
        public JObject WI1032(string PSN, string S_NM, string KP_NM, string KP_Value)
        {
            // Values are concatenated without escaping, so PSN and the text-box values must not
            // contain quotes or backslashes, or the JSON is malformed.
            string inputJSON = "{ ";
            inputJSON += "\"user\":\"sys\",";
            inputJSON += "\"password\":\"YOUR_PASSWORD\",";
            inputJSON += "\"method\":\"MES_AS_WI1032\",";
            inputJSON += "\"servername\":\"messerver.example\",";
            inputJSON += "\"methodparameter\":{ ";
            inputJSON += "\"PSN\":\"" + PSN + "\",";
            inputJSON += "\"S_NM\":\"" + S_NM + "\",";
            inputJSON += "\"KP_NM\":\"" + KP_NM + "\",";
            inputJSON += "\"KP_Value\":\"" + KP_Value + "\"";
            inputJSON += "}}";

            JObject jo = MES_Interface(inputJSON, encryptionKey);
            // On failure it logs the returned content and returns null, which LabelShow treats as
            // a stop.
            if (jo["state"].ToString() == "false")
            {
                isOK = false;
                Entity.Base_Log logmodel = new Entity.Base_Log();
                logmodel.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                logmodel.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                logmodel.LocalIP = JALRINOR.FrmLogin.LocalIP;
                logmodel.LogMessage = "WI1032接口调用失败：" + jo["content"].ToString();
                logmodel.Type = "称重";
                logmodel.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(logmodel);
                return null;
            }
            return jo;
        }
        /// <summary>
        /// WI6041
        /// </summary>
        /// <param name="Line">线体</param>
        /// <param name="Station">工站</param>
        /// <param name="StationID">工站ID</param>
        /// <param name="PSN">PSN</param>
        /// <returns></returns>
        public bool WI6041(string Line, string Station, string StationID, string PSN)
        {

            // Builds a test-result record that always reports state pass; only psn, the station
            // fields, the line and the timestamp vary between calls.
            string inputJSON = "{ ";
            inputJSON += "\n\"user\":\"sys\", ";
            inputJSON += "\n\"password\":\"YOUR_PASSWORD\", ";
            inputJSON += "\n\"method\":\"MES_BA_WI6041\", ";
            inputJSON += "\n\"servername\":\"messerver.example\", ";
            inputJSON += "\n\"methodparameter\":{ ";
            inputJSON += "\n\"content\":{ ";
            inputJSON += "\n\"snresult\":{ ";
            inputJSON += "\n}, ";
            inputJSON += "\n\"testresult\":{ ";
            inputJSON += "\n\"psn\":\"" + PSN + "\", ";
            inputJSON += "\n\"workordernumber\":\"100000236815\", ";
            inputJSON += "\n\"testStationId\":\"" + StationID + "\", ";
            inputJSON += "\n\"testStationName\":\"" + Station + "\", ";
            inputJSON += "\n\"linename\":\"" + Line + "\", ";
            inputJSON += "\n\"hostname\":\"workstation2.example\", ";
            // The local time is formatted to milliseconds, e.g. 2-digit month and day, 24-hour
            // clock, and three fraction digits.
            inputJSON += "\n\"testTime\":\"" + String.Format("{0:yyyy-MM-dd HH:mm:ss.fff}", System.DateTime.Now) + "\", ";
            inputJSON += "\n\"testModel\":\"S87567GB002_BLK1\", ";
            inputJSON += "\n\"testWorkID\":\"\", ";
            inputJSON += "\n\"Fixture\":\"\", ";
            inputJSON += "\n\"FixtureSN\":\"\", ";
            inputJSON += "\n\"Powersupply\":\"\", ";
            inputJSON += "\n\"PowersupplySN\":\"\", ";
            inputJSON += "\n\"Instrument\":\"\", ";
            inputJSON += "\n\"InstrumentSN\":\"\", ";
            inputJSON += "\n\"Operator\":\"\", ";
            inputJSON += "\n\"testVersion\":\"V1.0.1\" ";
            inputJSON += "\n}, ";
            inputJSON += "\n\"itemresult\":[ ";
            inputJSON += "\n],";
            inputJSON += "\n\"specialitem\":[ ";
            inputJSON += "\n] ";
            inputJSON += "\n}, ";
            inputJSON += "\n\"state\":\"pass\", ";
            inputJSON += "\n\"errcode\":\"\", ";
            inputJSON += "\n\"errmessage\":\"\"} ";
            inputJSON += "\n}";

            JObject jo = MES_Interface(inputJSON, encryptionKey);
            // Same rule as the other calls: only "false" fails, and a failure clears isOK and logs
            // the content.
            if (jo["state"].ToString() == "false")
            {
                isOK = false;
                Entity.Base_Log logmodel = new Entity.Base_Log();
                logmodel.CreateUserID = JALRINOR.FrmLogin.LoginUserID;
                logmodel.CreateUserName = JALRINOR.FrmLogin.loginUserName;
                logmodel.LocalIP = JALRINOR.FrmLogin.LocalIP;
                logmodel.LogMessage = "WI6041接口调用失败：" + jo["content"].ToString();
                logmodel.Type = "称重";
                logmodel.ClassName = typeof(FrmLogin).ToString();
                System_Bll.WriteLogToDB(logmodel);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the first interface in enumeration order, formatted as hyphen-separated hex
        /// pairs such as "00-1A-2B-3C-4D-5E". An interface with no hardware address gives "". The
        /// zero fallback is used when there are no interfaces or enumeration throws.
        /// </summary>
        public static string GetMacByNetworkInterface()
        {
            try
            {
                System.Net.NetworkInformation.NetworkInterface[] interfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

                foreach (System.Net.NetworkInformation.NetworkInterface ni in interfaces)
                {
                    return BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes()); //格式化为字符串，以“-”分割
                }
            }
            catch (Exception e)
            {

            }

            return "00-00-00-00-00-00";
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a group box docked to the top with the status fields and the PLC indicator, and
        /// a log grid that fills the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.LineNameBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.StationIDBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.StationBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.macBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.KPValueBox = new System.Windows.Forms.TextBox();
            this.KPNMBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PSNBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SNMBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // LineNameBox
            // 
            this.LineNameBox.Location = new System.Drawing.Point(700, 110);
            this.LineNameBox.Name = "LineNameBox";
            this.LineNameBox.Size = new System.Drawing.Size(135, 21);
            this.LineNameBox.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(643, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 21;
            this.label8.Text = "LineName：";
            // 
            // StationIDBox
            // 
            this.StationIDBox.Location = new System.Drawing.Point(500, 107);
            this.StationIDBox.Name = "StationIDBox";
            this.StationIDBox.Size = new System.Drawing.Size(135, 21);
            this.StationIDBox.TabIndex = 20;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(443, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "StationID：";
            // 
            // StationBox
            // 
            this.StationBox.Location = new System.Drawing.Point(292, 104);
            this.StationBox.Name = "StationBox";
            this.StationBox.Size = new System.Drawing.Size(129, 21);
            this.StationBox.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(235, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 19;
            this.label6.Text = "Station：";
            // 
            // macBox
            // 
            this.macBox.Location = new System.Drawing.Point(61, 104);
            this.macBox.Name = "macBox";
            this.macBox.Size = new System.Drawing.Size(145, 21);
            this.macBox.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "MAC：";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Lime;
            this.radioButton1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.radioButton1.Location = new System.Drawing.Point(26, 29);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(41, 16);
            this.radioButton1.TabIndex = 16;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "PLC";
            this.radioButton1.UseMnemonic = false;
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // KPValueBox
            // 
            this.KPValueBox.Location = new System.Drawing.Point(700, 63);
            this.KPValueBox.Name = "KPValueBox";
            this.KPValueBox.Size = new System.Drawing.Size(135, 21);
            this.KPValueBox.TabIndex = 15;
            // 
            // KPNMBox
            // 
            this.KPNMBox.Location = new System.Drawing.Point(493, 63);
            this.KPNMBox.Name = "KPNMBox";
            this.KPNMBox.Size = new System.Drawing.Size(142, 21);
            this.KPNMBox.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(444, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "KP_NM：";
            // 
            // PSNBox
            // 
            this.PSNBox.Location = new System.Drawing.Point(61, 63);
            this.PSNBox.Name = "PSNBox";
            this.PSNBox.Size = new System.Drawing.Size(145, 21);
            this.PSNBox.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LineNameBox);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.StationIDBox);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.StationBox);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.macBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.KPValueBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.KPNMBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.SNMBox);
            this.groupBox1.Controls.Add(this.PSNBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(863, 157);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "实时状态";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(641, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "KP_Value：";
            // 
            // SNMBox
            // 
            this.SNMBox.Location = new System.Drawing.Point(282, 63);
            this.SNMBox.Name = "SNMBox";
            this.SNMBox.Size = new System.Drawing.Size(139, 21);
            this.SNMBox.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(235, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "S_NM：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "PSN：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CreateTime,
            this.LogMessage});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 157);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(863, 445);
            this.dataGridView1.TabIndex = 2;
            // 
            // CreateTime
            // 
            this.CreateTime.DataPropertyName = "CreateTime";
            this.CreateTime.HeaderText = "时间";
            this.CreateTime.Name = "CreateTime";
            this.CreateTime.Width = 200;
            // 
            // LogMessage
            // 
            this.LogMessage.DataPropertyName = "LogMessage";
            this.LogMessage.HeaderText = "内容";
            this.LogMessage.Name = "LogMessage";
            this.LogMessage.Width = 800;
            // 
            // Frmwt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 602);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Frmwt";
            this.Text = "四码合一";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frmwt_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// LineNameBox, StationBox and StationIDBox are filled from WI6027 and passed to WI6041.
        /// </summary>
        private System.Windows.Forms.TextBox LineNameBox;
        private System.Windows.Forms.Label label8;
        protected internal System.Windows.Forms.TextBox StationIDBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox StationBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox macBox;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox KPValueBox;
        private System.Windows.Forms.TextBox KPNMBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PSNBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox SNMBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogMessage;

    }
}
