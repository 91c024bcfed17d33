// 工厂 MES 服务器的替代品（MES 不在此重建）：在配置文件指定的地址上应答 SOAP 操作 WMI01。
// 请求按协议解码（Base64、AES-256-ECB、PKCS7，用给定的工站密钥），按 JSON 的 method 处理：
// WI6027 按主机名查 stations.json；WI601K 拒绝空条码或已过站条码；WI1032 记下绑定；WI6041 核对线体/工站/工站ID 后记过站。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Mes
{
    public class MesServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        private readonly string[] keys;
        private readonly JObject stations;
        /// <summary>
        /// 已过站的 PSN
        /// </summary>
        private readonly HashSet<string> passed = new HashSet<string>();
        /// <summary>
        /// PSN 的绑定（S_NM、KP_NM、KP_Value）
        /// </summary>
        private readonly Dictionary<string, JObject> bindings = new Dictionary<string, JObject>();
        private readonly HttpListener listener = new HttpListener();

        public MesServer(string address, string[] keys, string stationsFile)
        {
            this.keys = keys;
            stations = JObject.Parse(File.ReadAllText(stationsFile));
            listener.Prefixes.Add(new Uri(address).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 从程序的配置文件取 WMISoap 端点地址
        /// </summary>
        public static string EndpointAddress(string configFile)
        {
            return XDocument.Load(configFile).Descendants("endpoint").First(e => (string)e.Attribute("name") == "WMISoap").Attribute("address").Value;
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string method = XDocument.Load(context.Request.InputStream).Descendants(Tempuri + "method").First().Value;
                XDocument envelope = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                    new XElement(Tempuri + "WMI01Response", new XElement(Tempuri + "WMI01Result", Answer(method).ToString())))));
                byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// 解密请求并按方法应答
        /// </summary>
        public JObject Answer(string encrypted)
        {
            JObject request = Decrypt(encrypted);
            if (request == null)
                return Reply(false, "请求无法解密");
            JToken parameter = request["methodparameter"];
            lock (passed)
            {
                switch ((string)request["method"])
                {
                    case "MES_BA_WI6027":
                        JToken station = stations[(string)parameter["hostName"] ?? ""];
                        return station == null ? Reply(false, "未知主机：" + parameter["hostName"]) : Reply(true, new JArray(station));
                    case "MES_BA_WI601K":
                        string barCode = (string)parameter["BarCode"];
                        if (string.IsNullOrEmpty(barCode))
                            return Reply(false, "条码为空");
                        return passed.Contains(barCode) ? Reply(false, "条码" + barCode + "已过站") : Reply(true, "OK");
                    case "MES_AS_WI1032":
                        if (string.IsNullOrEmpty((string)parameter["KP_NM"]) || string.IsNullOrEmpty((string)parameter["KP_Value"]))
                            return Reply(false, "KP_NM或KP_Value为空");
                        bindings[(string)parameter["PSN"]] = (JObject)parameter;
                        return Reply(true, "OK");
                    case "MES_BA_WI6041":
                        JToken result = parameter.SelectToken("content.testresult");
                        string psn = (string)result["psn"];
                        if (string.IsNullOrEmpty(psn))
                            return Reply(false, "psn为空");
                        if (!stations.Properties().Any(p => (string)p.Value["Line"] == (string)result["linename"]
                            && (string)p.Value["Station"] == (string)result["testStationName"] && (string)p.Value["StationID"] == (string)result["testStationId"]))
                            return Reply(false, "工站不符：" + result["linename"] + "/" + result["testStationName"] + "/" + result["testStationId"]);
                        passed.Add(psn);
                        return Reply(true, "OK");
                    default:
                        return Reply(false, "未知方法：" + request["method"]);
                }
            }
        }

        private JObject Decrypt(string encrypted)
        {
            foreach (string key in keys)
            {
                try
                {
                    using (Aes aes = Aes.Create())
                    {
                        aes.Key = Encoding.UTF8.GetBytes(key);
                        aes.Mode = CipherMode.ECB;
                        aes.Padding = PaddingMode.PKCS7;
                        byte[] data = Convert.FromBase64String(encrypted);
                        return JObject.Parse(Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length)));
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        private static JObject Reply(bool state, JToken content)
        {
            return new JObject { ["state"] = state ? "true" : "false", ["content"] = content };
        }

        /// <summary>
        /// 参数：程序配置文件（JALRINOR.exe.config）路径，之后是各工站密钥
        /// </summary>
        static void Main(string[] args)
        {
            string address = EndpointAddress(args[0]);
            new MesServer(address, args.Skip(1).ToArray(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stations.json"));
            Console.WriteLine("MES 已在 " + address + " 应答");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
