/*
 * Drives MainForm against serial lines to check connecting, sending raw frames and the chip
 * commands. The SerialLine runs opened with the chip name answer every frame, while the phone line
 * and CannedLine answer wrongly or not at all. CannedLine makes socat present a pseudo-terminal at
 * Tool.Port whose far end runs a shell script that swallows a fixed number of request bytes before
 * each fixed reply. ReadWord and Click type into the address and data boxes and press a button,
 * and later asserts read words back to see what a write left in the chip. Each test connects,
 * presses buttons and checks the log text, then disposes the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SeldeRia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The chip link (SendCmd, CalBcc, the UART, HID and USB-adapter links) and the chip
    /// commands, on the stand-ins.
    /// </summary>
    public class ChipLinkTests
    {
        /// <summary>
        /// Arguments given to SerialLine. Connecting on UART expects this name back in the log for
        /// every model except 4, which reports ACX200T.
        /// </summary>
        private const string Chip = "chip --name ACM32FP401KKU6";
        /// <summary>
        /// Serial number expected both in the connect log and from both GetSN buttons.
        /// </summary>
        private const string SN = "B24894FAFE5ABDBF26FDBF86BFB2EA16";

        /// <summary>Types an address into textBox6, clicks read word (button11) and returns textBox7.</summary>
        private static string ReadWord(MainForm form, uint addr)
        {
            form.Get<TextBox>("textBox6").Text = addr.ToString("X8");
            // Cleared first so a read that writes nothing leaves the box empty instead of showing
            // an earlier value.
            form.Get<TextBox>("textBox7").Text = "";
            form.Press("button11");
            return form.Get<TextBox>("textBox7").Text;
        }

        /// <summary>
        /// Fills the box, presses the button and returns what Press returns, which the asserts
        /// treat as the log text that click added.
        /// </summary>
        private static string Click(MainForm form, string button, string box, string text)
        {
            form.Get<TextBox>(box).Text = text;
            return form.Press(button);
        }

        /// <summary>
        /// A serial line whose far end reads each request (its byte count given) and answers it
        /// with the given bytes (printf octal escapes), then stays silent.
        /// </summary>
        private sealed class CannedLine : IDisposable
        {
            /// <summary>
            /// Shell script run on socat's far side, rewritten from the steps given to the
            /// constructor.
            /// </summary>
            private readonly string script = Path.GetTempFileName();
            private readonly Process socat;

            /// <summary>
            /// steps holds pairs: a byte count to swallow, then a reply written as printf octal
            /// escapes. Because steps[i + 1] is read for every even i, the array needs an even
            /// number of entries.
            /// </summary>
            public CannedLine(params string[] steps)
            {
                string body = "";
                for (int i = 0; i < steps.Length; i += 2)
                {
                    // For the pair "6" and a reply, this adds the line "dd bs=1 count=6 >/dev/null
                    // 2>&1" and then "printf '<reply>'", so the reply is sent only after six
                    // request bytes have arrived.
                    body += "dd bs=1 count=" + steps[i] + " >/dev/null 2>&1\nprintf '" + steps[i + 1] + "'\n";
                }
                // After the last reply, exec cat keeps reading and discarding, so the line stays
                // open but silent and further sends time out instead of failing to open.
                File.WriteAllText(script, body + "exec cat >/dev/null\n");
                // socat makes a raw pseudo-terminal without echo, linked at Tool.Port, and runs
                // the script behind it.
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Tool.Port + " \"EXEC:sh " + script + "\"") { UseShellExecute = false });
                // Waits up to 100 × 50 ms = 5 s for the link to appear, so the form does not try
                // to open a port that does not exist yet.
                for (int i = 0; i < 100 && !File.Exists(Tool.Port); i++) System.Threading.Thread.Sleep(50);
            }

            public void Dispose()
            {
                // Stops socat by process id with the kill command and waits for it to exit before
                // the script it runs is deleted.
                Process.Start("kill", socat.Id.ToString()).WaitForExit();
                socat.WaitForExit();
                File.Delete(script);
            }
        }

        [Fact]
        public void ConnectAndDisconnectOnUartShowsTheChip()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                // Every model from 0 to 6 connects over UART on the same line. Model 4 expects
                // ACX200T with 320 KB of eflash; the others expect the line's name with 512 KB.
                for (int model = 0; model < 7; model++)
                {
                    MainForm form = Tool.Connect(model);
                    string log = form.Log();
                    Assert.Contains("设备已连接！", log);
                    Assert.Contains("SN: " + SN, log);
                    Assert.Contains(model == 4 ? "eflash大小：320KB" : "eflash大小：512KB", log);
                    Assert.Contains(model == 4 ? "芯片名称：ACX200T" : "芯片名称：ACM32FP401KKU6", log);
                    // button53 toggles the link, so after a disconnect its text must return to 连接
                    // for the next connect.
                    Assert.Contains("设备已断开！", form.Press("button53"));
                    Assert.Equal("连接", form.Get<Button>("button53").Text);
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void ConnectAndDisconnectOnUsbLinks()
        {
            // 1, 6: Hid-USB; 2, 3: Private-USB with the Cmd_Key handshake; 5: that and SendCommWay.
            foreach (int model in new[] { 1, 6, 2, 3, 5 })
            {
                // The "USB" argument picks the USB link in place of UART, and no SerialLine is
                // opened for these models.
                MainForm form = Tool.Connect(model, 0, "USB");
                string log = form.Log();
                Assert.Contains("SN: " + SN, log);
                Assert.Contains("eflash大小：", log);
                Assert.Contains("芯片名称：ACM32F", log);
                Assert.DoesNotContain("错误", log);
                Assert.Equal("断开", form.Get<Button>("button53").Text);
                // Only UART runs the baud self-test before 读取配置.
                log = form.Press("newButton5");
                Assert.Contains("配置读取成功！", log);
                // No 70 frame in the log shows that the baud self-test was skipped on this link.
                Assert.DoesNotContain("发送：70", log);
                Assert.Contains("设备已断开！", form.Press("button53"));
                Assert.Equal("连接", form.Get<Button>("button53").Text);
                form.Dispose();
            }
        }

        [Fact]
        public void ConnectWithoutPortOrAnswerEndsInAMessage()
        {
            MainForm form = Tool.Open(0);
            form.Get<ComboBox>("comboBox2").Text = "";
            string log = form.Press("button53");
            // With no port chosen, the connect frame is still logged as sent, followed by exactly
            // one line of error text.
            Assert.Matches("^发送：AAA10000A155\n.+\n$", log);
            Assert.Equal("连接", form.Get<Button>("button53").Text);
            form.Dispose();
            // The phone stand-in ignores chip frames: the link opens, the chip never answers.
            using (new SerialLine(Tool.Port, "phone"))
            {
                // The phone line opens, but chip frames get no reply, so connecting ends in a
                // receive timeout and no SN line.
                form = Tool.Connect(0);
                Assert.Contains("接收超时！", form.Log());
                Assert.DoesNotContain("SN:", form.Log());
                // The baud self-test before 读取配置 misses and stops it.
                log = form.Press("newButton5");
                Assert.Contains("波特率自适应失败，请检查连接！", log);
                Assert.DoesNotContain("配置读取成功！", log);
                form.Dispose();
            }
        }

        [Fact]
        public void RawCommandAddsBccAndShowsTheReply()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(0);
                // label1 counts hex digits divided by two. "AA D3 0" has 5 digits and shows 2.5;
                // "AA A1 00 00 55" has 10 digits and shows 5.
                form.Get<TextBox>("textBox1").Text = "AA D3 0";
                Assert.Equal("2.5", form.Get<Label>("label1").Text);
                form.Get<TextBox>("textBox1").Text = "AA A1 00 00 55";
                Assert.Equal("5", form.Get<Label>("label1").Text);
                // The BCC is inserted before the trailing 55. It is the XOR of the bytes between
                // the AA head and the BCC: A1 ^ 00 ^ 00 = A1, giving AAA10000A155. The same rule
                // gives A5 for the first canned reply below.
                string log = form.Press("button2");
                Assert.Contains("发送：AAA10000A155", log);
                // The reply's data bytes are logged as one word on a line of their own.
                Assert.Contains("\n3000CFFF\n", log);
                form.Dispose();
            }
        }

        [Fact]
        public void BadReplyFramesFailTheSend()
        {
            // 1: the version asked at connect comes back with a wrong BCC (A5 is right);
            // 2: the baud change is answered 01; 3: a reply shorter than its length says.
            using (new CannedLine("6", "\\252\\241\\004\\000\\060\\000\\317\\377\\000\\125",
                "11", "\\252\\161\\001\\000\\001\\161\\125",
                "6", "\\252\\241\\004\\000\\060\\000\\125"))
            {
                MainForm form = Tool.Connect(0);
                Assert.Contains("返回帧错误！AAA104003000CFFF0055", form.Log());
                Assert.DoesNotContain("SN:", form.Log());
                form.Get<ComboBox>("comboBox8").Text = "9600";
                string log = form.Press("button25");
                Assert.Contains("波特率修改失败！当前返回值不正确", log);
                // After the 01 answer, the baud box stays at 115200, so the link keeps its old
                // rate.
                Assert.Equal("115200", form.Get<ComboBox>("comboBox3").Text);
                // SendCmd is called by reflection, so its out and ref results come back through
                // this array; afterwards index 2 holds the error text.
                object[] args = { "AAA10000A155", "", "", 50000L, false };
                Assert.False((bool)form.Call("SendCmd", args));
                // The third canned reply gives 04 as its length but carries only two data bytes
                // (AAA10400300055). SendCmd therefore times out and reports the bytes that did
                // arrive.
                Assert.Equal("接收超时！AAA10400300055", args[2]);
                form.Dispose();
            }
        }

        [Fact]
        public void ChipCommandsShowTheAnswer()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(0);
                Assert.Contains("复位成功", form.Press("button19"));
                Assert.Contains("RunApp成功", form.Press("button15"));
                Assert.Contains("GetSN " + SN, form.Press("button23"));
                Assert.Contains("GetSN " + SN, form.Press("button31"));
                Assert.Contains("芯片名称：ACM32FP401KKU6", form.Press("button24"));
                Assert.Matches("GetRandom [0-9A-F]{32}\n", form.Press("button12"));
                Assert.Contains("自测 00", form.Press("button10"));
                Assert.Contains("进入Stop,无唤醒源 00", form.Press("button14"));
                Assert.Contains("进入Standby,无唤醒源 00", form.Press("button26"));
                Tool.Answer("Yes");
                Assert.Contains("写安全序列成功", form.Press("button17"));
                Assert.Contains("打开读保护 00", form.Press("button20"));
                Assert.Contains("禁止读保护 00", form.Press("button21"));
                form.Get<ComboBox>("comboBox8").Text = "9600";
                // The port box follows the new rate, so later frames go at 9600; the self-test
                // below still succeeds at that rate.
                Assert.Contains("波特率已修改成功！当前波特率为：  9600", form.Press("button25"));
                Assert.Equal("9600", form.Get<ComboBox>("comboBox3").Text);
                // 读取配置 runs the baud self-test (7F -> 79, then 70) first on UART.
                string log = form.Press("newButton5");
                Assert.Contains("发送：70", log);
                Assert.Contains("配置读取成功！", log);
                form.Dispose();
            }
        }

        [Fact]
        public void WordsWrittenReadBackInBothCommandForms()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                // Tigeer writes with D7 and reads with D0; ACX200T with A2 and AF.
                foreach (int model in new[] { 0, 4 })
                {
                    MainForm form = Tool.Connect(model);
                    // Model 0 uses 0x3000 and model 4 uses 0x3000 + 4 × 0x10 = 0x3040, so on the
                    // shared line each pass reads back words that only it wrote.
                    uint addr = 0x3000 + (uint)model * 0x10;
                    form.Get<TextBox>("textBox6").Text = addr.ToString("X8");
                    Assert.Contains("写数据 00", Click(form, "button27", "textBox7", "12345678"));
                    Assert.Equal("12345678", ReadWord(form, addr));
                    form.Get<TextBox>("textBox6").Text = (addr + 4).ToString("X8");
                    Assert.Contains("特权写 00", Click(form, "button5", "textBox7", "CAFEBABE"));
                    Assert.Equal("CAFEBABE", ReadWord(form, addr + 4));
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void InfoOneWordsAreRefused()
        {
            using (new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(0);
                // 0x800FC and 0x801FC are refused in both directions without any frame being sent.
                // Their neighbours 0x800F8 and 0x80200 go through and read back.
                foreach (uint addr in new uint[] { 0x800FC, 0x801FC })
                {
                    form.Get<TextBox>("textBox6").Text = addr.ToString("X8");
                    // The write and read logs are joined so that one set of asserts covers both
                    // refusals and the absence of any 发送 line.
                    string log = Click(form, "button27", "textBox7", "11223344") + form.Press("button11");
                    Assert.Contains("写数据错误 读写地址错误!", log);
                    Assert.Contains("读数据错误 读写地址错误!", log);
                    Assert.DoesNotContain("发送", log);
                }
                foreach (uint addr in new uint[] { 0x800F8, 0x80200 })
                {
                    form.Get<TextBox>("textBox6").Text = addr.ToString("X8");
                    Assert.Contains("写数据 00", Click(form, "button27", "textBox7", "11223344"));
                    Assert.Equal("11223344", ReadWord(form, addr));
                }
                form.Dispose();
            }
        }

        [Fact]
        public void WrpAreasEnableAndDisable()
        {
            using (SerialLine line = new SerialLine(Tool.Port, Chip))
            {
                MainForm form = Tool.Connect(0);
                CheckBox a = form.Get<CheckBox>("checkBox5"), b = form.Get<CheckBox>("checkBox4");
                // Area A is start 1000 with count 2; area B is start 2000 with count 3.
                form.Get<TextBox>("textBox4").Text = "1000";
                form.Get<TextBox>("textBox16").Text = "2";
                form.Get<TextBox>("textBox5").Text = "2000";
                form.Get<TextBox>("textBox17").Text = "3";
                a.Checked = true;
                Tool.Answer("Yes");
                Assert.Contains("WRP_A操作成功！", form.Press("button16"));
                // 0x80620 is expected to hold the enable word, and 0x80624 and 0x80628 the A and B
                // words. These fit (start / 0x800) in the low half and (start / 0x800 + count − 1)
                // in the high half: 0x1000 and 2 give 00030002.
                Assert.Equal("89BC3F51", ReadWord(form, 0x80620));
                Assert.Equal("00030002", ReadWord(form, 0x80624));
                Assert.Equal("FFFFFFFF", ReadWord(form, 0x80628));
                b.Checked = true;
                Tool.Answer("Yes");
                Assert.Contains("WRP_AB操作成功！", form.Press("button16"));
                Assert.Equal("00030002", ReadWord(form, 0x80624));
                // By the same fit, 0x2000 and 3 give 4 and 4 + 3 − 1 = 6, so 00060004.
                Assert.Equal("00060004", ReadWord(form, 0x80628));
                // Overlapping areas are refused and nothing is written.
                form.Get<TextBox>("textBox5").Text = "1800";
                Tool.Answer("Yes");
                // B moved to 0x1800 lands inside A, which ends before 0x1000 + 2 × 0x800 = 0x2000.
                Assert.Contains("区域A和区域B有重叠！请重新输入！", form.Press("button16"));
                Assert.Equal("00060004", ReadWord(form, 0x80628));
                // Disabling A keeps the enable word while B is in use; then B clears it too.
                b.Checked = false;
                Tool.Answer("Yes");
                Assert.Contains("操作成功！", form.Press("button18"));
                Assert.Equal("FFFFFFFF", ReadWord(form, 0x80624));
                Assert.Equal("89BC3F51", ReadWord(form, 0x80620));
                a.Checked = false;
                b.Checked = true;
                Tool.Answer("Yes");
                Assert.Contains("操作成功！", form.Press("button18"));
                Assert.Equal("FFFFFFFF", ReadWord(form, 0x80628));
                Assert.Equal("FFFFFFFF", ReadWord(form, 0x80620));
                // Both areas disabled at once clear the enable word too.
                a.Checked = true;
                form.Get<TextBox>("textBox5").Text = "2000";
                Tool.Answer("Yes");
                Assert.Contains("WRP_AB操作成功！", form.Press("button16"));
                Tool.Answer("Yes");
                form.Press("button18");
                Assert.Equal(new[] { "FFFFFFFF", "FFFFFFFF", "FFFFFFFF" }, new[] { ReadWord(form, 0x80620), ReadWord(form, 0x80624), ReadWord(form, 0x80628) });
                // A write that fails is not reported as done.
                line.Dispose();
                Tool.Answer("Yes");
                string log = form.Press("button16");
                Assert.Contains("失败", log);
                Assert.DoesNotContain("操作成功", log);
                form.Dispose();
            }
        }
    }
}
