/*
 * Drives both station windows end to end with xUnit: an in-process Modbus server plays the PLC, an
 * HTTP server answers the MES calls, and the windows run on one shared UI thread. Each product
 * goes in through PlcServer.Feed, which blocks until register 5 reads 10 or 11, or gives 0 after
 * its timeout. The tests then read the window's grid, its text boxes and the Base_Log table. The
 * servers and the UI thread are static, so they live for the whole test process.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALRINOR;
using JALRINOR.BLL;
using JALRINOR.Common;
using JALRINOR.Entity;
using Mes;
using Plc;
using Xunit;

// 两个工站轮询同一个 PLC 的寄存器 5：测试不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JALRINOR.Tests
{
    public class StationTests
    {
        /// <summary>
        /// PLC 与 MES 替代品，整个测试进程共用一份
        /// </summary>
        static class Stands
        {
            public static readonly PlcServer Plc = new PlcServer();
            /// <summary>
            /// Takes the WMISoap endpoint from this test process's own config file.
            /// </summary>
            public static readonly MesServer Mes = new MesServer(MesServer.EndpointAddress(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile),
                new[] { "YOUR_32_BYTE_ENCRYPTION_KEY_HERE", "YOUR_32_CHARACTER_AES_KEY_HERE__" }, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stations.json"));
        }

        [Fact]
        public void StationWindowsShowTheirOwnLogNewestFirstAndStopPollingWhenClosed()
        {
            // Empties the table so that each window's grid can be compared with an exact array.
            SqlHelper.ExecuteNonQuery("DELETE FROM Base_Log");
            Write("logo旧", "logo机", FrmLogin.LocalIP);
            Write("称重1", "称重", FrmLogin.LocalIP);
            // Same type but another IP, so it must stay out of the logo window's grid.
            Write("他机", "logo机", "192.0.2.1");
            Write("logo新", "logo机", FrmLogin.LocalIP);

            Form express = Open(() => new FrmExpress(""));
            Assert.Equal("Logo机", express.Text);
            // logo新 was inserted last; if both rows share a CreateTime, the ID DESC tie-break in
            // GetSystemLog puts it first.
            Assert.Equal(new[] { "logo新", "logo旧" }, Messages(express));
            Close(express);

            Form wt = Open(() => new Frmwt(""));
            Assert.Equal("四码合一", wt.Text);
            Assert.Equal(new[] { "称重1" }, Messages(wt));
            Close(wt);

            // With both windows closed, no one answers register 5, so Feed times out after 2000
            // ms, withdraws the trigger and returns 0.
            Assert.Equal(0, Stands.Plc.Feed("SN0,0", 2000));
        }

        [Fact]
        public void LogoMachineBooksNewProductsAndRefusesRepeats()
        {
            // Reading Stands.Mes runs the Stands type initializer, so both servers are listening
            // before the window opens.
            Assert.NotNull(Stands.Mes);
            Form express = Open(() => new FrmExpress(""));
            SetText(express, "KPNMBox", "KPNM01");
            SetText(express, "KPValueBox", "KPV01");
            // A tick-based SN is new to this process, so the MES has not yet marked it as passed.
            string sn = "SN" + DateTime.Now.Ticks;

            Assert.Equal(10, Stands.Plc.Feed(sn + ",LOGO"));
            Assert.Equal("PSN:" + sn + "过站成功！", Messages(express)[0]);
            Assert.Equal("ST01", Text(express, "StationIDBox"));

            // Same SN again: it is already passed, so the window answers 11 and logs the WI601K
            // failure.
            Assert.Equal(11, Stands.Plc.Feed(sn + ",LOGO"));
            Assert.StartsWith("WI601K接口调用失败：", (string)System_Bll.GetSystemLog(FrmLogin.LocalIP, "logo机").Rows[0]["LogMessage"]);

            // Appending B gives a new SN that passes, which shows the refusal is per barcode.
            Assert.Equal(10, Stands.Plc.Feed(sn + "B,LOGO"));
            Close(express);
        }

        [Fact]
        public void WeighingStationBooksWeights()
        {
            Assert.NotNull(Stands.Mes);
            Form wt = Open(() => new Frmwt(""));
            SetText(wt, "SNMBox", "SNM01");
            SetText(wt, "KPNMBox", "KPNM01");
            SetText(wt, "KPValueBox", "KPV01");
            string sn = "SN" + DateTime.Now.Ticks;

            Assert.Equal(10, Stands.Plc.Feed(sn + ",12.5"));
            Assert.StartsWith("重量:12.5", Messages(wt)[0]);
            Assert.Equal(11, Stands.Plc.Feed(sn + ",12.5"));

            // With an empty KP value the MES rejects the WI1032 binding, so even a fresh SN gets
            // NG.
            SetText(wt, "KPValueBox", "");
            Assert.Equal(11, Stands.Plc.Feed(sn + "B,12.6"));
            Assert.StartsWith("WI1032接口调用失败：", Messages(wt)[0]);

            // A product text with no comma-separated second field is expected to get NG as well.
            Assert.Equal(11, Stands.Plc.Feed(sn + "C"));

            Close(wt);
            // Mono：异常经 Invoke 传回轮询线程之后，关闭窗体时的 Abort 要到下一周期才生效，先让它结束
            Stands.Plc.Feed(sn + "D", 2000);
        }

        /// <summary>
        /// 测试共用的 UI 线程（有消息循环），窗体都在它上面打开
        /// </summary>
        static readonly Control Ui = StartUi();

        static Control StartUi()
        {
            Control host = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                host = new Control();
                // Reading Handle creates the window handle; Invoke on host would throw before
                // that, so ready is set only afterwards.
                IntPtr handle = host.Handle;
                ready.Set();
                // Application.Run with no form keeps the message loop going, and IsBackground lets
                // the test process exit anyway.
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            return host;
        }

        /// <summary>
        /// 在 UI 线程上创建并显示窗体
        /// </summary>
        static Form Open(Func<Form> create)
        {
            // The form is created on the UI thread, so its handle belongs to that loop, and later
            // helpers reach it through form.Invoke.
            return (Form)Ui.Invoke((Func<Form>)(() =>
            {
                Form form = create();
                form.Show();
                return form;
            }));
        }

        static void Close(Form form)
        {
            form.Invoke((Action)form.Close);
        }

        static string Text(Form form, string name)
        {
            // Find searches child controls recursively; a name that is not there throws
            // IndexOutOfRangeException at [0].
            return (string)form.Invoke((Func<string>)(() => form.Controls.Find(name, true)[0].Text));
        }

        static void SetText(Form form, string name, string text)
        {
            form.Invoke((Action)(() => form.Controls.Find(name, true)[0].Text = text));
        }

        /// <summary>
        /// 日志表格中的内容列
        /// </summary>
        static string[] Messages(Form form)
        {
            // IsNewRow drops the empty input row a DataGridView may add, so only log rows are
            // returned, in grid order.
            return (string[])form.Invoke((Func<string[]>)(() => ((DataGridView)form.Controls.Find("dataGridView1", true)[0]).Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow).Select(r => (string)r.Cells["LogMessage"].Value).ToArray()));
        }

        static void Write(string message, string type, string localIP)
        {
            System_Bll.WriteLogToDB(new Base_Log { LogMessage = message, Type = type, LocalIP = localIP, CreateUserID = FrmLogin.LoginUserID, CreateUserName = FrmLogin.loginUserName, ClassName = typeof(StationTests).ToString() });
        }
    }
}
