/*
 * Drives the main window's buttons and fields for talking to a chip over a serial port or USB:
 * connecting, reading chip details, erasing, reading and downloading flash, and writing protection
 * settings. Most command handlers follow one path: build a hex command string, let CalBcc complete
 * it, send it with SendCmd under a timeout, then read two hex digits as a status, where "00"
 * counts as success. That status sits at character 6 + (TorsaRix.AddrLength_USB_UART - 1) * 2;
 * each extra address byte moves it two characters. GetChipMessage runs at the end of the connect
 * handler and sets TorsaRix.Flash_Size, which Check_AddrLength uses to bound every checked address
 * range. Erasing and downloading run on background threads, while the other handlers run on the
 * window's thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Timers;


namespace SeldeRia
{
    public partial class MainForm : Form
    {       
        /// <summary>  
        /// 发送命令，串口、usb发送  
        /// </summary>  
        private void button2_Click(object sender, EventArgs e)
        {
            // Check_Textbox_IsEmpty is called before the text is read, and any exception from it,
            // from CalBcc or from SendCmd lands in the catch and is shown as an error.
            try
            {
                Check_Textbox_IsEmpty(textBox1);
                String cmd = textBox1.Text;
                String name = "";
                String StrReceive = "";
                // Spaces are stripped first so CalBcc sees one unbroken hex string, e.g. "AA D3 00
                // 00 55" becomes "AAD3000055".
                cmd = DeleteSpaceString(cmd);
                //自动计算BCC
                CalBcc(ref cmd, false);
                // The reply lands in the first ref argument and the text shown here is the second;
                // the other handlers use the two slots in this order too, reading the status from
                // the first.
                SendCmd(cmd, ref name, ref StrReceive, Timeout_Level2, false);              
                ShowMessage(StrReceive);
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }
            
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {

            string temp = "";
            try
            {
                // Only the Enter key is acted on, and upper-casing the text makes the two keyword
                // checks case-insensitive.
                if (e.KeyValue == (char)Keys.Enter)
                {
                    temp = textBox1.Text.ToUpper();
                    if (temp == "TORSARIXTESTON")
                    {
                    }
                    if (temp == "TORSARIXTESTOFF")
                    {
                    }
                    textBox1.Focus();
                }
            }
            finally
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                richTextBox1.Clear();
                // messagecnt is reset together with the log, so the count starts again from zero
                // for the now-empty box.
                messagecnt = 0;
            }
            finally
            {

            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float length;
                // label1 shows the command's size in bytes, two hex digits per byte, counted after
                // spaces are removed: "AA D3 00 00 55" has 10 digits and shows 5, and an odd count
                // such as 9 digits shows 4.5.
                String Str_Nospace = DeleteSpaceString(textBox1.Text);
                length = Str_Nospace.Length;
                length = length / 2;
                label1.Text = length.ToString();  
            }
            finally
            {
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label2_Click_1(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {

            openFileDialog1.Filter = "hex files (*.hex;*.bin)|*.bin;*.hex|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            String str = openFileDialog1.FileName;
            // The file type comes from the last four characters of the path, upper-cased so ".hex"
            // and ".HEX" both match; any other ending loads nothing, though the path is still
            // shown in textBox9.
            string hexlen = str.Substring((str.Length - 4), 4);

            hexlen = hexlen.ToUpper();
            textBox9.Text = str;
            try
            {
                if (hexlen == ".HEX")
                {
                    HexFile_Read(str);
                }
                else if (hexlen == ".BIN")
                {
                    BinFile_Read(str);
                }
            }
            catch
            {
                // Any exception from the readers is replaced by this one fixed message, so its
                // cause is not shown.
                ShowMessage("打开文件失败");
            }

        }

        private void button4_Click(object sender, EventArgs e)
        {        
            string path;
            try
            {
                saveFileDialog1.Filter = "hex files (*.hex)|*.hex|bin files(*.bin)|*.bin|All files (*.*)|*.*";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                path = saveFileDialog1.FileName;
                // FilterIndex counts from 1, so 2 is the bin filter; the hex filter and "All
                // files" both save in hex form.
                if (saveFileDialog1.FilterIndex == 2)
                {                   
                    BinFile_Save(path);
                }
                else
                {                 
                    HexFile_Save(path);
                }
            }
            catch 
            {
                ShowMessage("保持文档失败!");              
            }
        }


        private void button6_Click(object sender, EventArgs e)
        {
            ShowMessage("2021/7/12---增加log详细提示");
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The steps run in order inside one try with an empty catch, so a failure, such as
                // textBox8 not holding an integer, silently skips every step after it, including
                // the port list and the combo box selections.
                this.Text = this.Text + " v" + Program.StrVersion;
                framelength = Convert.ToInt32(textBox8.Text);
                // Ports present at start-up are listed here; comboBox2_DropDown rebuilds the list
                // each time it opens.
                comboBox2.Items.AddRange(SerialPort.GetPortNames());
                comboBox1.SelectedIndex = 0;
                comboBox11.SelectedIndex = 0;
                comboBox13.SelectedIndex = 0;
                comboBox12.SelectedIndex = 0;
                if (comboBox2.Items.Count != 0)
                    comboBox2.Text = comboBox2.Items[0].ToString();
                else
                    comboBox2.Text = "";
                Contract_Change();


                // These styles make the form do its own painting through a double buffer, which
                // reduces flicker when controls are redrawn.
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            }
            catch
            {

            }
        }

        private void FormTest_Load(object sender, EventArgs e)
        {
            // The handler is attached in the same call that fills every control's Tag, so no
            // resize is handled before the Tags exist; FormTest_Resize parses each Tag and would
            // throw on an empty one.
            this.Resize += new System.EventHandler(FormTest_Resize);
            X = this.Width;
            Y = this.Height;
            foreach (Control c in this.Controls)
            {
                // Each top-level control's Tag is overwritten with its starting width, height,
                // left, top and font size joined by colons, e.g. "120:23:10:40:9"; any other value
                // kept in Tag is lost.
                c.Tag = c.Width + ":" + c.Height + ":" + c.Left + ":" + c.Top + ":" + c.Font.Size;
            }
        }

        private void FormTest_Resize(object sender, EventArgs e)
        {
            // The scale compares the current size with the size at load, and each control is
            // rebuilt from its stored geometry rather than its current one, so repeated resizes do
            // not pile up rounding. Example: a form loaded 800 wide and widened to 1600 gives newx
            // 2, so a control stored 100 wide at left 20 becomes 200 wide at left 40.
            float newx = this.Width / X;
            float newy = this.Height / Y;
            foreach (Control c in this.Controls)
            {
                string[] tag = c.Tag.ToString().Split(':');
                var scaled = Convert.ToSingle(tag[0]) * newx; ;
                c.Width = (int)scaled;
                scaled = Convert.ToSingle(tag[1]) * newy;
                c.Height = (int)(scaled);
                scaled = Convert.ToSingle(tag[2]) * newx;
                c.Left = (int)(scaled);
                scaled = Convert.ToSingle(tag[3]) * newy;
                c.Top = (int)(scaled);
            };
        }
        


        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void comboBox2_DropDown(object sender, EventArgs e)
        {

            try
            {
                // The list is rebuilt on every drop-down so newly attached ports appear, and the
                // first port is selected again, replacing any earlier choice.
                comboBox2.Items.Clear();
                comboBox2.Items.AddRange(SerialPort.GetPortNames());
                if (comboBox2.Items.Count != 0)
                    comboBox2.Text = comboBox2.Items[0].ToString();
                else
                    comboBox2.Text = "";
            }
            finally
            {
            }
        }

        /// <summary>  
        /// Function:     打开uart
        /// Date:         2016.4.5
        /// </summary>  
        private bool OpenUart()
        {
            bool mark = false;
            // With no port name chosen the method returns false without touching serialPort1.
            if (comboBox2.Text != "")
            {
                serialPort1.PortName = comboBox2.Text;
                // The baud rate comes from comboBox3, which button25_Click updates after the chip
                // accepts a new rate; the frame format is fixed at 8 data bits, no parity and one
                // stop bit.
                serialPort1.BaudRate = Convert.ToInt32(comboBox3.Text);
                serialPort1.DataBits = 8;

                serialPort1.Parity = Parity.None;
                serialPort1.StopBits = StopBits.One;
                serialPort1.Open();
                // Anything already waiting in the receive buffer is dropped, so the first reply
                // read is not preceded by leftover bytes.
                serialPort1.DiscardInBuffer();//清空串口接收缓存区
                if (serialPort1.IsOpen)
                {
                    // connect and the connected view are set only when IsOpen is true after Open.
                    connect = true;
                    Connect_Status_Control(true);
                    mark = true;
                }
                else
                {
                    serialPort1.Close();
                    mark = false;
                }

                return mark;
            }
            else
                return mark;
        }


		/// <summary>  
		/// Function:     打开usb,HID 协议
		/// Date:         2016.4.5
		/// </summary>  
		private void Open_USB()
        {
            // A new interface and device description are created on each call, replacing any held
            // in hid and hidDevice.
            hid = new HID_SIMPLE.HID.HIDInterface();
            hidDevice = new HID_SIMPLE.HID.HIDInterface.HidDevice();
            // Both callbacks are assigned before Connect, so received data and connection changes
            // reach HidDataReceived and StatusConnected from the start.
            hid.DataReceived = new HID_SIMPLE.HID.HIDInterface.DelegateDataReceived(HidDataReceived);
            hid.StatusConnected = new HID_SIMPLE.HID.HIDInterface.DelegateStatusConnected(StatusConnected);
            hidDevice.vID = 0x1234;
            hidDevice.pID = 0xABCE;
            hidDevice.serial = "";
            hid.Connect(hidDevice);
        }

		/// <summary>  
		/// Function:     打开usb,私有协议
		/// Date:         2016.7.5
		/// </summary>  
		private void Open_I2CSPI()
        {
            // A return of 1 from IniDevice is the only case treated as opened; any other value
            // shows a retry message without throwing.
            if (I2C_USB.CUsbDevice.IniDevice(0) == 1)
            {
                connect = true;

                // After opening, a handshake is sent with TorsaRix.Cmd_Key; a send failure or a
                // status other than "00" closes the device, switches the view to disconnected and
                // throws, so the caller receives the message.
                String cmd = TorsaRix.Cmd_Key;
                String cmdname = "";
                String stringRecieve = "";
                CalBcc(ref cmd, false);
                if (!SendCmd(cmd, ref cmdname, ref stringRecieve, Timeout_Level2, true))
                {
                    I2C_USB.CUsbDevice.CloseDevice();
                    Connect_Status_Control(false);
                    throw new Exception("设备连接失败！");
                }
                if (cmdname.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "00")
                {
                    Connect_Status_Control(true);
                }
                else
                {
                    I2C_USB.CUsbDevice.CloseDevice();
                    Connect_Status_Control(false);
                    throw new Exception("设备连接失败！握手失败！");
                }
            }
            else
            {
                ShowMessage("设备打开失败，请重试！");
            }
        }

		/// <summary>  
		/// 连接设备,负责协议判断、初始化代码
		/// </summary> 
		private void button53_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's text selects the action: "连接" connects, and any other text
                // disconnects.
                if (button53.Text == "连接")
                {
                    // Order matters: the device is opened, SendCommWay runs, and only then does
                    // the click on button24 run GetChipMessage, which needs the link and sets
                    // TorsaRix.Flash_Size for later range checks. GetChipMessage catches and shows
                    // its own errors, so a failed chip query does not undo the connection.
                    OpenDevice();
                    SendCommWay();
                    button24.PerformClick();
                }
                else
                {
                    CloseDevice();
                }
            }
            catch (Exception Ex)
            {
                ShowMessage(Ex.Message, MessageType.Error);
            }
        }

		/// <summary>  
		/// 波特率自适应，对UART波特率自适应
		/// </summary> 
		private bool Baud_Self_Test(bool ShowMessage)
        {
            // Up to three attempts send "7F" and wait for "79" within Timeout_baudtest; on a match
            // "70" is sent once and the loop ends early. Example: "79" on the second try leaves i
            // at 1 and returns true, while three misses leave i at 3 and return false.
            int i = 0;
            while (i < 3)
            {
                string strsend = "7F";
                string strreceive;
                // The parameter, not the method of the same name, decides whether this probe
                // reports messages; the follow-up "70" send always passes true.
                uartTransmit(strsend, out strreceive, Timeout_baudtest, ShowMessage);
                if (strreceive != "79")
                {
                    
                }
                else
                {
                    strsend = "70";
                    uartTransmit(strsend, out strreceive, Timeout_baudtest, true);
                    break;
                }
                i++;
            }
            if (i == 3)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

		/// <summary>  
		/// 网页上擦除按键
		/// </summary> 
		private void button7_Click(object sender, EventArgs e)
        {
            // The erase runs on a background thread so the window keeps responding during a long
            // erase, and as a background thread it does not keep the process alive once the window
            // closes.
            Thread erave_flash_thread = new Thread(new ThreadStart(Erave_func));
            erave_flash_thread.IsBackground = true;
            erave_flash_thread.Start();
        }

        private bool Check_AddrLength(ref uint Addr, uint Length, uint Size)
        {
            // The start address is rounded down to a multiple of Size and written back through
            // ref, e.g. 0x1234 with Size 2048 becomes 0x1000.
            Addr = Addr - Addr % Size;
            // Length counts units of Size: pages for the erase and protection handlers, bytes for
            // button8_Click, where Size is 1. A Length of 0 returns true without any range check.
            if (Length == 0)
            {
                return true;
            }
            // The limit is Flash_Size * 1024 bytes, so with Flash_Size 128 anything past 131072 is
            // rejected. Flash_Size must already come from GetChipMessage, or the check uses
            // whatever value TorsaRix holds.
            if ((Addr + Length * Size > TorsaRix.Flash_Size * 1024) || (Addr > (TorsaRix.Flash_Size * 1024)))
            {
                throw new Exception("操作范围超出flash大小，当前flash大小：" + TorsaRix.Flash_Size + "KB");
            }
            return true;
        }

		/// <summary>  
		/// 擦除函数
		/// </summary> 
		private void Erave_func()
        {
            try
            { 
                // The view is locked first and unlocked both on success and in the catch, so a
                // failure does not leave the window locked.
                LockView(false);
                string Cmd_Code = "AAD3000055";
                string name = "";
                String stringReceive = "";
                uint Addr_Start = 0;
                uint Addr_Length = 0;
                bool whole_chip = false;
                // This thread uses the window only through the window's thread: Invoke to read the
                // boxes (the window's thread never waits for the erase), BeginInvoke to write.
                Invoke(new Action(() =>
                {
                    Check_Textbox_IsEmpty(textBox14);
                    Check_Textbox_IsEmpty(textBox15);
                    // The start address is read as hex and the length as a decimal count of pages;
                    // a parse error here reaches the catch below.
                    Addr_Start = Convert.ToUInt32(textBox14.Text, 16);
                    Addr_Length = Convert.ToUInt32(textBox15.Text);
                    whole_chip = radioButton1.Checked;
                }));
                ShowMessage("正在擦除,请稍等...");

                // Page mode sends one command per page under Timeout_Level1; whole-chip mode sends
                // a single command under Timeout_Level2.
                if (!whole_chip)
                {
                    Check_AddrLength(ref Addr_Start, Addr_Length, TorsaRix.Flash_Page);
                    // Addr_Start keeps advancing in the loop, so its rounded start is copied here;
                    // the BeginInvoke lambda runs later and would otherwise read whatever address
                    // the loop has reached.
                    uint first_page = Addr_Start;
                    BeginInvoke(new Action(() =>
                    {
                        textBox14.Text = first_page.ToString("X8");
                        // Progress counts pages. Example: start 0x1234 and length 3 with a
                        // 2048-byte page erase pages at 0x1000, 0x1800 and 0x2000, and 00001000 is
                        // written back into textBox14.
                        progressBar1.Maximum = (int)Addr_Length;
                        progressBar1.Value = 0;
                    }));
                    for (int i = 0; i < Addr_Length; i++)
                    {
                        // Each command carries the current page address, and Addr_Start moves to
                        // the next page only after that command text is built.
                        Cmd_Code = "AAD30400" + Int2Str(Addr_Start) + "55";
                        Addr_Start += TorsaRix.Flash_Page;

                        CalBcc(ref Cmd_Code, false);
                        // A send failure or a status other than "00" ends the loop at that page by
                        // throwing; earlier pages are not retried.
                        if (!SendCmd(Cmd_Code, ref name, ref stringReceive, Timeout_Level1))
                        {
                            throw new Exception("页擦失败!命令发送错误或接收超时");
                        }
                        if (name.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                        {
                            throw new Exception("页擦失败!返回值错误！");
                        }
                        // A fresh local per pass gives each queued update its own count; capturing
                        // i would let the update show the loop's later value.
                        int pages_done = i + 1;
                        BeginInvoke(new Action(() => progressBar1.Value = pages_done));
                    }
                }
                else
                {

                    Cmd_Code = "AAD3000055";
                    CalBcc(ref Cmd_Code, false);
                    if (!SendCmd(Cmd_Code, ref name, ref stringReceive, Timeout_Level2))
                    {
                        throw new Exception("全擦失败!命令发送错误或接收超时");
                    }
                    if (name.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                    {
                        throw new Exception("全擦失败!返回值错误！");
                    }
                }
                ShowMessage("擦除完成！", MessageType.Pass);
                LockView(true);
            }
            catch (Exception E)
            {
                LockView(true);
                // Mono's Invoke hands a check's exception back wrapped in another.
                ShowMessage((E.InnerException ?? E).Message, MessageType.Error);
            }
        }

		/// <summary>  
		/// 网页按钮检查CRC
		/// </summary> 
		private void button13_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AAD8000055";
                String ReceiveName = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                if (SendCmd(Cmd_Code, ref ReceiveName, ref name, Timeout_Level2))
                {
                    // Status "00" means pass, "01" and "02" name a length and a flag error, and
                    // any other value is reported as a general check error; when SendCmd returns
                    // false nothing is shown.
                    if (ReceiveName.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "00")
                        ShowMessage("CRC PASS", MessageType.Pass);
                    else if (ReceiveName.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "01")
                        ShowMessage("CRC LEN Error", MessageType.Error);
                    else if (ReceiveName.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "02")
                        ShowMessage("CRC FLAG Error ", MessageType.Error);
                    else
                        ShowMessage("CRC Check Error ", MessageType.Error);
                }
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }

		/// <summary>  
		/// 网页,复位芯片
		/// </summary> 
		private void button19_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AACB000055";
                String name = "";
                String stringReceive = "";
                CalBcc(ref Cmd_Code, false);
                // When SendCmd returns false nothing is shown; only a thrown exception reaches the
                // error message.
                if (SendCmd(Cmd_Code, ref name, ref stringReceive, Timeout_Level2))
                {
                    if (name.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "00")
                        ShowMessage("复位成功", MessageType.Pass);
                    else
                        ShowMessage("复位失败", MessageType.Error);
                }
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }

		/// <summary>  
		/// 网页,运行用户代码
		/// </summary> 
		private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                // The empty catch below swallows every exception, so a failed send leaves no
                // message.
                String Cmd_Code = "AAE3000055";
                String name = "";
                String stringReceive = "";
                String ReceiveData = "";
                CalBcc(ref Cmd_Code, false);
                if (SendCmd(Cmd_Code, ref name, ref stringReceive, Timeout_Level2))
                {
                    if (name.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "00")
                        ShowMessage("RunApp成功", MessageType.Pass);
                    else
                        ShowMessage("RunApp失败", MessageType.Error);
                }
                ShowMessage(ReceiveData);
            }
            catch
            {
            }
        }

		/// <summary>  
		/// 信安芯片使用
		/// </summary> 
		private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                // The write runs only after the user confirms through ClickButton_Check.
                if (!ClickButton_Check("确认写入安全序列？")) return;
                WriteSecurity();
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }

        private void WriteSecurity()
        {
            String Cmd_Code = "AACC000055";
            String name = "";
            String stringReceive = "";
            CalBcc(ref Cmd_Code, false);
            // When SendCmd returns false no message is shown; exceptions pass up to the catch in
            // button17_Click.
            if (SendCmd(Cmd_Code, ref name, ref stringReceive, Timeout_Level2))
            {
                if (name.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "00")
                {
                    ShowMessage("写安全序列成功");
                }
                else
                {
                    ShowMessage("写安全序列失败");
                }
            }
        }

        private void EnableRdp1()
        {
            try
            {
                // Writes are gathered as address and value pairs and then written together by
                // Write_NVR_Dic.
                Dictionary<uint, uint> Addr_and_Data = new Dictionary<uint, uint>();
                uint Addr_NVR = 0x80660;
                ShowMessage("使能RDP1...");

                Add_DicNVR_Write(Addr_and_Data, Addr_NVR, 0x89BC3F51);

                Write_NVR_Dic(Addr_and_Data);
                ShowMessage("配置成功！", MessageType.Pass);
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }

		/// <summary>  
		/// 获取芯片SN号
		/// </summary> 
		private void button23_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AAA0000055";
                String Cmd_name = "GetSN";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                // Exceptions are dropped by the empty catch, and only the second ref argument is
                // shown.
                SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2);
                ShowMessage(Cmd_name + " " + name);
            }
            catch
            {
            }
        }

		private void GetChipMessage()
        {
            try
            {
                String Cmd_Code = "AAA1000055";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);

                // A failed send throws with the second ref argument as its message, which the
                // catch below shows; this ends the method before any flash size is set.
                if (!SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2))
                {
                    throw new Exception(name);
                }

                // Fields are cut from the reply in hex characters starting at the status position:
                // the version takes 8 characters, four bytes, and the serial number below takes 32
                // characters, sixteen bytes. With AddrLength_USB_UART 1 both start at character 6.
                string chipversion = ReceiveData.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 8);

                Cmd_Code = "AAA0000055";
                ReceiveData = "";
                name = "";
                CalBcc(ref Cmd_Code, false);
                if (!SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2))
                {
                    throw new Exception(name);
                }
                ShowMessage("SN: " + ReceiveData.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 32));

                // Null characters are removed from the name before it is matched against the keys
                // of Chip_FlashSize, whose values are flash sizes in KB.
                string chipname = readchipname(false).Replace("\0","");
                bool flag = false;
                foreach (KeyValuePair<string, string> kvp in Chip_FlashSize)
                {
                    if (kvp.Key == chipname)
                    {
                        TorsaRix.Flash_Size = Convert.ToUInt32(kvp.Value);
                        ShowMessage("eflash大小：" + TorsaRix.Flash_Size + "KB");
                        flag = true;
                        break;
                    }
                }//获取flash容量
                // With no key matched, the version read first is compared with three known values.
                // These are hex-string comparisons, so they match only when Int2Str writes the
                // number in the same digit order as the reply. If none matches,
                // TorsaRix.Flash_Size keeps whatever value it already had.
                if (!flag)
                {
                    if (chipversion == Int2Str(0xFFCF0030))
                    {
                        TorsaRix.Flash_Size = 512;
                        ShowMessage("eflash大小：" + TorsaRix.Flash_Size + "KB");
                        chipname = "ACM32F4";
                    }
                    else if (chipversion == Int2Str(0xFFDE0021))
                    {
                        TorsaRix.Flash_Size = 128;
                        ShowMessage("eflash大小：" + TorsaRix.Flash_Size + "KB");
                        chipname = "ACM32F0";
                    }
                    else if (chipversion == Int2Str(0xFFAF0050))
                    {
                        TorsaRix.Flash_Size = 320;
                        ShowMessage("eflash大小：" + TorsaRix.Flash_Size + "KB");
                        chipname = "ACM32G103";
                    }
                }
                // This is tested after the lookup and the fallback, so it overrides both. It
                // checks TorsaRix.ChipName, not the name just read from the chip.
                if (TorsaRix.ChipName == "ACX200T")
                {
                    TorsaRix.Flash_Size = 320;
                    ShowMessage("eflash大小：" + TorsaRix.Flash_Size + "KB");
                    chipname = "ACX200T";
                }
                ShowMessage("芯片名称：" + chipname.Replace("\0",""));
            }
            catch(Exception ex)
            {
                // Errors are only shown here, not rethrown, so callers such as the connect handler
                // carry on.
                ShowMessage(ex.Message);
            }
        }

		private void button24_Click(object sender, EventArgs e)
        {
            // Also run by button53_Click through PerformClick at the end of connecting.
            GetChipMessage();
        }

		/// <summary>  
		/// 获取芯片Random
		/// </summary> 
		private void button12_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AA8401001055";
                String Cmd_Name = "GetRandom";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                // Exceptions here are shown as errors, while button10_Click and button23_Click
                // drop theirs silently.
                SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2);
                ShowMessage(Cmd_Name + " " + name);
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }
        /// <summary>  
        /// 获取芯片自测结果
        /// </summary> 
        private void button10_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AAC7000055";
                String Cmd_Name = "自测";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2);
                ShowMessage(Cmd_Name + " " + name);
            }
            catch
            {
            }
        }

        /*读取用户flash 数据*/
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                uint Addr;
                uint Length;
                Check_Textbox_IsEmpty(textBox2);
                Check_Textbox_IsEmpty(textBox3);
                // Both address and length are read as hex here, unlike the erase and protection
                // fields, where the length is decimal; with Size 1 the address is not rounded and
                // the range check is in bytes.
                Addr = Convert.ToUInt32(textBox2.Text, 16);
                Length = Convert.ToUInt32(textBox3.Text, 16);
                Check_AddrLength(ref Addr, Length, 1);
                // The 4-byte length rule is checked after the range check, so an out-of-range
                // length is reported first; a length of 0x10 passes and 0x0E is refused.
                if ((Length % 4) != 0)
                {
                    ShowMessage("错误！操作长度必须4字节对齐！");
                    return;
                }

                ReadflashCall wc = read_flash;
                // EndInvoke right after BeginInvoke waits for read_flash, so the data table is
                // filled here, on the window's thread, and the tab switch happens only after the
                // read finishes.
                IAsyncResult ir = wc.BeginInvoke(Addr, Length, true, null, null);
                wc.EndInvoke(ir);
                DataGridView_Fill();
                tabControl2.SelectedIndex = 1;
            }
            catch (Exception Ex)
            {
                ShowMessage(Ex.Message, MessageType.Error);
            }
        }

        /*下载用户flash 数据*/
        private void button9_Click(object sender, EventArgs e)
        {
            BeginDownload();
        }

        private void BeginDownload()
        {
            try
            {
                // An empty load stops here, before UpdateDatabuff runs or any thread starts.
                if (Download_Length == 0) throw new Exception("下载数据为空，请确保已加载下载文件！");
                // The data table is copied back here, on the window's thread, before the
                // download thread starts.
                UpdateDatabuff();
                // The routine is picked by TorsaRix.CommunicationWay: download_flash serves both
                // "Private-USB" and "UART", download_flash_usb serves "Hid-USB", and any other
                // value starts nothing and shows no message.
                if (TorsaRix.CommunicationWay == "Private-USB" || TorsaRix.CommunicationWay == "UART")
                {
                    // isTheardSend is set before the thread starts.
                    isTheardSend = true;
                    download_thread = new Thread(new ThreadStart(download_flash));
                    download_thread.IsBackground = true;
                    download_thread.Start();
                }
                else if(TorsaRix.CommunicationWay == "Hid-USB")
                {
                    isTheardSend = true;
                    download_thread = new Thread(new ThreadStart(download_flash_usb));                  
                    download_thread.IsBackground = true;
                    download_thread.Start();
                }
            }
            catch (Exception Ex)
            {
                ShowMessage(Ex.Message, MessageType.Error);
            }
        }
        private void button11_Click(object sender, EventArgs e)
        {
        }

        private void button14_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AAA30200010055";
                String Cmd_Name = "进入Stop,无唤醒源";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2);
                ShowMessage(Cmd_Name + " " + name);
            }
            catch
            {
            }
        }

        private void button44_Click(object sender, EventArgs e)
        {
            ShowMessage("暂未实现此功能");
           
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {

        }


        private void button29_Click(object sender, EventArgs e)
        {
            try
            {
                uint Addr = Download_StartAddr;
                uint Length = (uint)Download_Length;
                // The request covers the loaded data only: start Download_StartAddr and length
                // Download_Length, each turned into hex by Int2Str.
                String Cmd_Code = "AAA60800" + Int2Str(Addr) + Int2Str(Length) + "55";
                String Cmd_Name = "获取CRC ";
                String ReceiveData = "";
                String name = "";
                String temp = "";
                CalBcc(ref Cmd_Code, false);
                if (SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2))
                {
                    // Two bytes are taken, the one at the status position and the one after it,
                    // and joined with the later byte first; when SendCmd returns false, temp stays
                    // empty and only the message is shown.
                    temp = ReceiveData.Substring(8 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) + ReceiveData.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2);
                }
                ShowMessage(Cmd_Name + temp + " " + name);
            }
            catch (Exception Ex)
            {
                ShowMessage(Ex.Message + "请确保输入的地址数据正确！");
            }
        }
        /// <summary>  
        /// 芯片配置按键
        /// </summary> 
        private void button18_Click(object sender, EventArgs e)
        {
            try
            {

                // At least one area must be ticked, and this is tested before the confirmation, so
                // an empty selection never prompts.
                if ((!checkBox5.Checked) && (!checkBox4.Checked))
                {
                    throw new Exception("请勾选要配置的项！");
                }
                if (!ClickButton_Check("确认禁止勾选区域的WRP功能？")) return;
                Dictionary<uint, uint> Addr_and_Data = new Dictionary<uint, uint>();
                uint Addr_EN = 0x80620;
                uint Addr_A = 0x80624;
                uint Addr_B = 0x80628;
                uint Data_A = 0;
                uint Data_B = 0;
                ShowMessage("正在配置...");
                // Clearing one area sets its word to all ones. The enable word is also set to all
                // ones only when the other area is cleared in the same step or, read back from the
                // chip, is already all ones. The enable word stays as it is while the other area
                // is still in use.
                if (checkBox5.Checked == true)
                {
                    Add_DicNVR_Write(Addr_and_Data, Addr_A, 0xFFFFFFFF);
                    Data_B = checkBox4.Checked ? 0xFFFFFFFF : Read_NVR_Word(Addr_B);
                    if (Data_B == 0XFFFFFFFF)
                        Add_DicNVR_Write(Addr_and_Data, Addr_EN, 0xFFFFFFFF);
                }
                if (checkBox4.Checked == true)
                {
                    Add_DicNVR_Write(Addr_and_Data, Addr_B, 0xFFFFFFFF);
                    Data_A = checkBox5.Checked ? 0xFFFFFFFF : Read_NVR_Word(Addr_A);
                    if (Data_A == 0XFFFFFFFF)
                        Add_DicNVR_Write(Addr_and_Data, Addr_EN, 0xFFFFFFFF);
                }

                // All collected writes go out in one Write_NVR_Dic call; with only A ticked and B
                // read back as 0x00001000, only the A word is written.
                Write_NVR_Dic(Addr_and_Data);
                ShowMessage("操作成功！", MessageType.Pass);
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }
        /// <summary>  
        /// 芯片写地址 写数据指令
        /// </summary> 
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                String addr = textBox6.Text;
                String data = textBox7.Text;
                // Address and data are both parsed as hex, and a bad value reaches the catch with
                // a hint to check the input.
                uint iaddr = Convert.ToUInt32(addr, 16);
                uint idata = Convert.ToUInt32(data, 16);
                String Cmd_Code = "AADD0C00" + Int2Str(iaddr) + Int2Str(idata) + "FDAB231555";
                String Cmd_Name = "特权写";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2);
                ShowMessage(Cmd_Name + " " + name);
            }
            catch (Exception Ex)
            {
                ShowMessage("特权写错误 " + Ex.Message + " 请确保输入的地址数据正确！");
            }
        }
        /// <summary>  
        /// 芯片读地址指令
        /// </summary> 
        private void button11_Click_1(object sender, EventArgs e)
        {
            try
            {
                String addr = textBox6.Text;
                uint iaddr = Convert.ToUInt32(addr, 16);
                // Addresses that ISbootAddr accepts are refused before any command is built.
                if (ISbootAddr(Int2Str(iaddr))) throw new Exception("读写地址错误!");
                string Cmd_Code = "";
                // The read command's form depends on TorsaRix.ChipName; both forms carry the
                // address and end in 04 before the final 55.
                if (TorsaRix.ChipName == "ACX200T") {
                     Cmd_Code = "AAAF060003" + Int2Str(iaddr) + "0455";
                }
                else
                   Cmd_Code = "AAD00500" + Int2Str(iaddr) + "0455";
                
                String Cmd_Name = "读数据";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                if (SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2))
                {
                    // The reply is accepted only when characters 4 and 5 read "04"; the four data
                    // bytes after the status position are then reversed, so bytes 78 56 34 12 show
                    // as 12345678.
                    if(ReceiveData.Substring(4,2) == "04")
                    {
                        textBox7.Text = ReceiveData.Substring(12 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) + ReceiveData.Substring(10 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) + ReceiveData.Substring(8 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) + ReceiveData.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2);
                    }                       
                    else
                   {
                        ShowMessage("读数据错误：返回值错误！");
                   }
                }
                // This line is shown whether or not the read succeeded.
                ShowMessage(Cmd_Name + " " + name);
            }
            catch (Exception Ex)
            {
                ShowMessage("读数据错误 " + Ex.Message + "  请确保输入的地址数据正确！", MessageType.Error);
            }
        }
        /// <summary>  
        /// PC工具计算CRC，用于与芯片返回的CRC比较，由于不包含芯片复位前的状态值，因此比较时请在复位后。
        /// </summary> 
        private void button28_Click(object sender, EventArgs e)
        {
            try
            {
                if (Download_Length == 0)
                {
                    ShowMessage("数据为空，请确保已加载文件！");
                    return;
                }
                UpdateDatabuff();
                // The CRC is computed over DataBuff, refreshed from the table just above, with
                // 0xFFFF as the start value, and then every bit is inverted.
                int crc = calcrc(DataBuff, 0xFFFF, (int)Download_Length);
                crc = ~crc;
                string Cmd = Int2Str((uint)crc);
                // Only the first two bytes of Int2Str's text are shown, in swapped order, the same
                // swap button29_Click applies to the chip's reply.
                ShowMessage("数据表中CRC值 ：0x" + Cmd.Substring(2, 2) + Cmd.Substring(0, 2));
            }
            catch
            {
            }
        }
        /// <summary>  
        /// 串口类芯片修改波特率
        /// </summary> 
        private void button25_Click(object sender, EventArgs e)
        {
            try
            {
                String number_string = comboBox7.Text;
                String baud_string = comboBox8.Text;
                String number;
                // Any selection other than "UART1" or "UART2" is sent as number "03".
                if (number_string == "UART1")
                    number = "01";
                else if (number_string == "UART2")
                    number = "02";
                else
                    number = "03";
                // The rate is parsed as decimal and sent through Int2Str, so 115200 goes out as
                // Int2Str's hex form of 0x1C200.
                uint data = Convert.ToUInt32(baud_string, 10);
                String Cmd_Data = Int2Str(data);
                String Cmd_Code = "AA710500" + number + Cmd_Data + "55";
                String Cmd_Name = "修改" + number_string + "波特率";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                if (SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2))
                {
                    if (ReceiveData.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) == "00")
                    {
                        // The PC moves to the new rate only after the chip answers "00" at the old
                        // one, and comboBox3 is updated too so the next OpenUart uses it; any
                        // other status leaves the port at its old rate.
                        serialPort1.BaudRate = Convert.ToInt32(baud_string);
                        comboBox3.Text = baud_string;
                        ShowMessage("波特率已修改成功！当前波特率为：  " + serialPort1.BaudRate);
                    }
                    else
                    {
                        ShowMessage("波特率修改失败！当前返回值不正确");
                    }
                }
                ShowMessage(Cmd_Name + " " + name);
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }
        /// <summary>  
        /// 芯片配置按键
        /// </summary> 
        private void button16_Click(object sender, EventArgs e)
        {
            try
            {

                if ((!checkBox5.Checked) && (!checkBox4.Checked))
                {
                    throw new Exception("请勾选要配置的项！");
                }
                if (!ClickButton_Check("确认使能勾选区域的WRP功能？")) return;
                ShowMessage("正在配置...");
                uint addr_a, len_a, addr_b, len_b;
                // The three cases are exclusive: A alone, B alone, or both. Each rounds its
                // address down to a 2048-byte boundary, checks it against the flash size and
                // writes the rounded value back into its text box, so the user sees what was used;
                // lengths are decimal counts of 2048-byte units.
                if ((checkBox5.Checked == true) && (checkBox4.Checked == false))
                {
                    Check_Textbox_IsEmpty(textBox4);
                    Check_Textbox_IsEmpty(textBox16);
                    addr_a = Convert.ToUInt32(textBox4.Text, 16);
                    len_a = Convert.ToUInt32(textBox16.Text);
                    Check_AddrLength(ref addr_a, len_a, 2048);
                    textBox4.Text = addr_a.ToString("X8");

                    // The unused area's address and length are passed as 0.
                    Write_PCORP_WRP_Word(NVR_Write_Name.WRP_A, 2048, addr_a, len_a, 0, 0);
                }
                if ((checkBox4.Checked == true) && (checkBox5.Checked == false))
                {
                    Check_Textbox_IsEmpty(textBox5);
                    Check_Textbox_IsEmpty(textBox17);
                    addr_b = Convert.ToUInt32(textBox5.Text, 16);
                    len_b = Convert.ToUInt32(textBox17.Text);
                    Check_AddrLength(ref addr_b, len_b, 2048);
                    textBox5.Text = addr_b.ToString("X8");

                    Write_PCORP_WRP_Word(NVR_Write_Name.WRP_B, 2048, addr_b, len_b, 0, 0);
                }
                if ((checkBox4.Checked == true) && (checkBox5.Checked == true))
                {
                    Check_Textbox_IsEmpty(textBox4);
                    Check_Textbox_IsEmpty(textBox16);
                    Check_Textbox_IsEmpty(textBox5);
                    Check_Textbox_IsEmpty(textBox17);
                    addr_a = Convert.ToUInt32(textBox4.Text, 16);
                    len_a = Convert.ToUInt32(textBox16.Text);
                    addr_b = Convert.ToUInt32(textBox5.Text, 16);
                    len_b = Convert.ToUInt32(textBox17.Text);
                    Check_AddrLength(ref addr_a, len_a, 2048);
                    Check_AddrLength(ref addr_b, len_b, 2048);
                    // Overlap is tested on the rounded addresses: 0x1000 and 0x17FF, each with
                    // length 1, both round to 0x1000 and cover the same 2048-byte unit.
                    Check_Addr_IsOverlap(addr_a, len_a, addr_b, len_b, 2048);
                    textBox4.Text = addr_a.ToString("X8");
                    textBox5.Text = addr_b.ToString("X8");

                    Write_PCORP_WRP_Word(NVR_Write_Name.WRP_AB, 2048, addr_a, len_a, addr_b, len_b);

                }
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }
        /// <summary>  
        /// 1）使能Flash读保护――待传输  ，该类兼容信安只能读保护
        /// </summary> 
        private void button20_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AADA000055";
                String Cmd_name = "打开读保护";
                String ReceiveData = "";
                String name = "";
                CalBcc(ref Cmd_Code, false);
                // Only the second ref argument is shown; a false return from SendCmd is not
                // reported separately.
                SendCmd(Cmd_Code, ref ReceiveData, ref name, Timeout_Level2);
                ShowMessage(Cmd_name + " " + name);
            }
            catch (Exception E)
            {
                ShowMessage(E.Message, MessageType.Error);
            }
        }

        /// <summary>  
        /// 1）． 禁使能Flash读保护――待传输，该类兼容信安禁止读保护
        /// </summary> 
        private void button21_Click(object sender, EventArgs e)
        {
            try
            {
                String Cmd_Code = "AAD4000055";
                String Cmd_Name = "禁止读保护";
                String name = "";
                String ReceiveData = "";
                CalBcc(ref Cmd_Code, false);
                // Exceptions are dropped by the empty catch, and only the second ref argument is
                // shown.
                SendCmd(Cmd_Code, ref name, ref ReceiveData, Timeout_Level2);
                ShowMessage(Cmd_Name + " " + ReceiveData);
            }
            catch
            {
            }
        }
        /// <summary>  
        /// 写地址页擦指令
        /// </summary> 
        private void button22_Click(object sender, EventArgs e)
        {
            try
            {
                String ee_addr_string = textBox10.Text;
                uint iee_addr = Convert.ToUInt32(ee_addr_string, 16);
                // The address goes out as typed, with no rounding to a page and no flash-size
                // check, unlike the erase thread.
                String Cmd_Code = "AAD30400" + Int2Str(iee_addr) + "55";
                String Cmd_Name = "页擦 0x" + ee_addr_string;
                String name = "";
                String ReceiveData = "";
                CalBcc(ref Cmd_Code, false);
                SendCmd(Cmd_Code, ref name, ref ReceiveData, Timeout_Level2);
                ShowMessage(Cmd_Name + " " + ReceiveData);
            }
            catch (Exception E)
            {
                ShowMessage(E.Message + "请确保输入的地址数据正确！", MessageType.Error);
            }
        }
    }
}
