/*
 * Main window of a Windows Forms tool that writes and inspects a device's flash, with every
 * request built as a hex string, finished by CalBcc and exchanged through SendCmd. Safe_Download
 * encrypts the loaded image in 16-byte AES blocks with SessionKey, sends it frame by frame, then
 * checks the device's CRC against a local one. Download_Quick chains erase, the threaded download
 * and optional protection writes. NVR words change by read-modify-write of a whole page: read,
 * patch words, erase the page, rewrite it in 240-byte chunks. Read_Config decodes the same words
 * back into text boxes, and every reply is judged by one status byte whose position depends on
 * TorsaRix.AddrLength_USB_UART.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using HID_SIMPLE.HID;
using Encrypt;
using System.Linq;


namespace SeldeRia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set false again, together with the status display, when SendCommWay gets a rejected or
        /// failed reply from the adapter.
        /// </summary>
        private bool connect = false;//连接状态
        private bool isTheardSend = false;
        /// <summary>
        /// Reply timeouts passed to SendCmd; every command sent in this file uses Timeout_Level2,
        /// the larger of the first two.
        /// </summary>
        private long Timeout_Level1 = 0x3ffff;
        private long Timeout_Level2 = 0xfffff;
        private long Timeout_baudtest = 0xffff;

        /***********下载参数******************************/
        private uint Download_StartAddr = 0;
        /// <summary>
        /// Count of valid image bytes at the start of DataBuff; Safe_Download, Erace_Chip and
        /// Download_Quick all size their work from it, and zero means nothing is loaded.
        /// </summary>
        private long Download_Length = 0;
        /// <summary>
        /// Captured once, when the form object is built; the pattern uses only dashes as
        /// separators, so the text contains no colons.
        /// </summary>
        private string App_Star_time = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");

        /******串口参数******************/       
        private int uart_rx_len = 0; //接受长度
        /// <summary>
        /// UART receive state: a fill count plus a 2048-byte buffer.
        /// </summary>
        private byte[] uart_rx_buff = new byte[2048]; //接受缓存

        /******HID参数******************/
        private HIDInterface hid = new HIDInterface();
        private int USB_DataLength_Write = 0;
        private int USB_DataLength_Read = 0;
        private byte[] Usb_rx_buff = new byte[2048];
        private long USB_Test_Count = 0;
        private int messagecnt = 0;

        //Download_Buffer
        private byte[] DataBuff = new byte[1048576];

        //自动测试Log记录
        private string RunAppLog = "";

        //Owlv4_1cfg文件
        private string[] Owlv4_cfg = NVR_String.Owlv4_cfg;
        //Cheetah_1cfg文件
        private string[] Cheetah_cfg = NVR_String.Cheetah_cfg;
        //Tigger3cfg文件
        private string[] Tigger_cfg = NVR_String.Tigger_cfg;

        /// <summary>
        /// Per-family configuration string tables taken by reference from NVR_String; NVR_materiel
        /// starts on the Cheetah table.
        /// </summary>
        private string[] ACX200T_cfg = NVR_String.ACX200T_cfg;

        private string[] Lion_cfg = NVR_String.Lion_cfg;

        private string[] NVR_materiel = NVR_String.NVR_materiel_Cheetah;


        /// <summary>
        /// 16-byte key and random buffers; Safe_Download encrypts every image block with SessionKey
        /// as it stands when the download runs, so the key must be in place by then.
        /// </summary>
        byte[] SessionKey = new byte[16];
        byte[] randA2 = new byte[16];
        byte[] randA1 = new byte[16];
        byte[] mainkey = new byte[16];
        aes aes128 = new aes();       // 加密类
        byte[] randB1 = new byte[16];
        byte[] randB2 = new byte[16];

        /// <summary>
        /// NVR check results keyed by address text: Value[0] carries a tag such as DataISNOT or
        /// NOTOF, and Value[1] equal to "false" marks a failed entry; Write_NVR_Log reports from
        /// it.
        /// </summary>
        Dictionary<String, List<string>> Dic_CheckNAR = new Dictionary<String, List<string>>();
        List<string> list_CheckNVR = null;
        //BOOT保留Flash长度
        private long DataBuff_boot_Len = 0;
        private byte[] DataBuff_boot = new byte[0x500000];
        private int framelength = 250;
        private HIDInterface.HidDevice hidDevice = new HIDInterface.HidDevice();

        private Dictionary<string, string> Chip_FlashSize = new Dictionary<string, string>();
        private int write_OK_count = 0;

        private int comboBox11_index = 0;
        bool radioButton1flag = false;
        bool getOK = false;
        int datalength = 0;
        /// <summary>
        /// The 4096 is only reserved capacity to avoid early regrowth; it does not cap how many
        /// bytes the list can hold.
        /// </summary>
        List<byte> buffer = new List<byte>(4096);
        private bool download_flash_usb_ok = false;
        private bool USB_Test_Flag = true;

        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it, so worker threads can update controls directly.
            Control.CheckForIllegalCrossThreadCalls = false;
            Form1 = this;
            // Runs after InitializeComponent so the level-specific layout can work on controls
            // that already exist.
            Load_View();
        }

        private void Load_View()
        {
            // Adds one extra layout chosen by Program.level; a level that matches none of the four
            // leaves only the base designer layout.
            if (Program.level == Program.Debug_Level_ALL)
            {
                InitializeComponent_Debug();
            }
            else if (Program.level == Program.Debug_Level_Custom)
            {
                InitializeComponent_Customer();
            }
            else if (Program.level == Program.Release_Level_F0F4)
            {
                InitializeComponent_F0F4();
            }
            else if (Program.level == Program.Release_Level_ACX200T)
            {
                InitializeComponent_ACX200T();
            }
        }

        /// <summary>
        /// Sends the image as AES-encrypted 256-byte frames, asks the device for a CRC, compares it
        /// with one computed locally, and ends with a closing command carrying length, CRC and
        /// start address. A failed send, a non-00 status or a CRC mismatch throws, which stops the
        /// sequence at that step; the message is shown here and nothing reaches the caller.
        /// </summary>
        private void Safe_Download()
        {
            string sendhex = "";
            string sendresult = "";
            string err = "";

            byte[] plainText = new byte[0x10];
            byte[] cipherText = new byte[0x10];
            uint addr_temp = 0;
            // Fixed at 256 here and independent of the framelength field.
            int frameLength = 256;

            string eeeeaddr = "";
            int crcvalue_k = 0;
            String crccheck_temp;

            try
            {
                // Runs before anything is read so that every frame below is built from the buffer
                // as UpdateDatabuff leaves it.
                UpdateDatabuff();
                // Every frame address and both closing commands are derived from this one copy of
                // the start address.
                uint Download_StartAddr_App = Download_StartAddr;

                // The bar counts bytes: each full frame adds 256, and the padded tail frame adds
                // nothing, so Value never passes Maximum until it is set to full at the end.
                progressBar1.Maximum = (int)Download_Length ;
                progressBar1.Value = 0;

                int i;
                // Integer division sends full frames only; for 600 bytes this runs i = 0 and 1
                // (bytes 0 to 511), and i is kept after the loop to locate the tail.
                for (i = 0; i < Download_Length / frameLength; i++)
                {
                    string frameData_AES = "";

                    // A 256-byte frame is encrypted as 16 separate 16-byte blocks, each turned
                    // into 32 hex characters, so the frame payload is 512 hex characters.
                    for (int j = 0; j < 16; j++)
                    {
                        for (int t = 0; t < 16; t++)
                        {
                            plainText[t] = DataBuff[i * frameLength + j * 16 + t];
                        }
                        aes128.AES128(0, 1, SessionKey, ref plainText, ref cipherText, out err);
                        frameData_AES += byteToHexStr(16, cipherText);
                    }
                    addr_temp = Download_StartAddr_App + (uint)(frameLength * i);

                    // The length field counts the payload plus 4 address bytes: 256 + 4 = 260 =
                    // "0104", swapped to "0401" so the low byte goes first.
                    eeeeaddr = (frameLength + 4).ToString("X4");
                    String eeee_Addr_NEW = eeeeaddr.Substring(2, 2) + eeeeaddr.Substring(0, 2);
                    // Frame layout: AAB7, the little-endian length, the byte-swapped 32-bit
                    // address from SwapEndian, the ciphertext and the 55 trailer; CalBcc then
                    // rewrites the string in place before it is sent.
                    sendhex = "AAB7" + eeee_Addr_NEW + SwapEndian(addr_temp).ToString("X8") + frameData_AES + "55";
                    CalBcc(ref sendhex, false);
                    sendresult = "";
                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw (new Exception(err));
                    }
                    // The status byte follows the header at a position that moves two hex
                    // characters for each address byte beyond one in TorsaRix.AddrLength_USB_UART;
                    // anything but 00 aborts.
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }
                    progressBar1.Value = progressBar1.Value + frameLength;

                }
                // Handles a tail of 1 to 255 bytes: for 600 bytes, temp = 88 and bytes 600 to 767
                // become 0xFF, so the last frame is still a whole 256 bytes for the block cipher.
                if (Download_Length > i * frameLength)
                {
                    string frameData_AES = "";
                    int temp = (int)(Download_Length - i * frameLength);
                    for(int t = 0; t < frameLength - temp; t++)
                    {
                        DataBuff[i * frameLength + temp + t] = 0xff;
                    }
                    // Before the padded frame, an AAB6 command carries the real tail length;
                    // Download_Length % 256 is at most 255, so two hex digits always fit (88
                    // becomes "58").
                    sendhex = "AAB60100" + (Download_Length % frameLength).ToString("X2") + "55";
                    CalBcc(ref sendhex, false);
                    sendresult = "";
                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw (new Exception(err));
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }


                    // The padded frame is encrypted exactly like a full one and reads the 0xFF
                    // bytes just written.
                    for (int j = 0; j < 16; j++)
                    {
                        for (int t = 0; t < 16; t++)
                        {
                            plainText[t] = DataBuff[i * frameLength + j * 16 + t];
                        }
                        aes128.AES128(0, 1, SessionKey, ref plainText, ref cipherText, out err);
                        frameData_AES += byteToHexStr(16, cipherText);
                    }
                    // The tail frame goes to the next 256-byte slot after the full frames, in the
                    // same layout as the loop.
                    addr_temp = Download_StartAddr_App + (uint)(frameLength * i);
                    eeeeaddr = (frameLength + 4).ToString("X4");
                    String eeee_Addr_NEW = eeeeaddr.Substring(2, 2) + eeeeaddr.Substring(0, 2);
                    sendhex = "AAB7" + eeee_Addr_NEW + SwapEndian(addr_temp).ToString("X8") + frameData_AES + "55";
                    CalBcc(ref sendhex, false);
                    sendresult = "";
                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw (new Exception(err));
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }
                }

                progressBar1.Value = progressBar1.Maximum;


                // The CRC covers only the plaintext image, Download_Length bytes from seed 0xFFFF,
                // then is complemented and cut to 16 bits; the 0xFF padding lies outside that
                // range.
                crcvalue_k = calcrc(DataBuff, 0xffff, (int)Download_Length);
                crcvalue_k = (~crcvalue_k) & 0xffff;
                // Only the first four hex characters of Int2Str's text are kept, and this string
                // is compared with the reply exactly as received, without any byte swap.
                crccheck_temp = Int2Str((uint)crcvalue_k).Substring(0, 4);


                // AAA6 asks the device for a CRC over the given start address and length; its
                // reply carries four hex characters at the status position.
                sendhex = "AAA60800" + Int2Str(Download_StartAddr_App) + Int2Str((uint)Download_Length) + "55";
                CalBcc(ref sendhex, false);
                sendresult = "";
                if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                {
                    throw (new Exception(err));
                }
                string crc_chip = sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 4);
                if (crc_chip != crccheck_temp)
                {
                    // The swap here only changes how the two values are displayed; the comparison
                    // has already failed on the unswapped strings.
                    crc_chip = crc_chip.Substring(2, 2) + crc_chip.Substring(0, 2);
                    crccheck_temp = crccheck_temp.Substring(2, 2) + crccheck_temp.Substring(0, 2);
                    throw (new Exception("CRC校验值不通过，下载失败!计算值：0x" + crccheck_temp + "  返回值：0x" + crc_chip));

                }

                // Closing command with length, the CRC text and start address; the download counts
                // as successful only when this also answers 00.
                sendhex = "AAD90A00" + Int2Str((uint)Download_Length) + crccheck_temp + Int2Str(Download_StartAddr_App) + "55";
                CalBcc(ref sendhex, false);
                sendresult = "";
                if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                {
                    throw (new Exception(err));
                }

                if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                {
                    throw (new Exception("下载返回值不正确，下载中断"));
                }
                // The shown CRC swaps the first two byte pairs of Int2Str's text, the same swap
                // used in the mismatch message.
                ShowMessage("下载成功，起始地址：0x" + Download_StartAddr_App.ToString("X8") + "，长度：0x" + Download_Length.ToString("X8") + ", CRC: 0x" + Int2Str((uint)crcvalue_k).Substring(2, 2) + Int2Str((uint)crcvalue_k).Substring(0, 2), MessageType.Text, true);
  
            }
            catch (Exception ex)
            {
               ShowMessage(ex.Message, MessageType.Error, true);
            }
        }
        /// <summary>
        /// Appends a report of the NVR grid and the check results to NVR_log.txt in the program
        /// folder and shows PASS or failure. AppendText keeps earlier runs, so each call adds one
        /// block under a dashed separator.
        /// </summary>
        private void Write_NVR_Log()
        {

            string path = Application.StartupPath;
            path += "\\NVR_log.txt";
            StreamWriter sw_write = File.AppendText(path);

            sw_write.WriteLine("------------------------------------------------------------------------------------------------------------------");
            string txt_val;

            string val_time = DateTime.Now.ToString();
            // The returned name picks which SPI flash check runs below, so it must match the
            // literal chip names exactly.
            string val_chipname = readchipname(false);
            sw_write.WriteLine(val_time + "           芯片名称：  " + val_chipname);

            txt_val = "地址";
            txt_val += "                                             配置项";
            txt_val += "                                                    配置值";
            txt_val += "                                            CheckNVR";

            sw_write.WriteLine(txt_val);
            // Columns 0, 1, 2 and 4 of every row are read through Value.ToString() directly, so
            // each of those cells needs a value.
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {

                // Rows whose address, parsed from column 0 as hex, lies from 0x0800FC to 0x0801FC
                // inclusive are left out of the log; a non-hex address throws from
                // Convert.ToUInt32.
                if ((Convert.ToUInt32(dataGridView2[0, i].Value.ToString(), 16) <= 0x0801FC) && (Convert.ToUInt32(dataGridView2[0, i].Value.ToString(), 16) >= 0x0800FC)) continue;

                // Inner spaces are stripped and each column is padded to a fixed width (40, 60,
                // 40, 40) so the rows line up under the header.
                txt_val = dataGridView2[0, i].Value.ToString().Replace(" ", "").PadRight(40, ' ');
                txt_val += dataGridView2[1, i].Value.ToString().Replace(" ", "").PadRight(60, ' ');
                txt_val += dataGridView2[2, i].Value.ToString().Replace(" ", "").PadRight(40, ' ');
                txt_val += dataGridView2[4, i].Value.ToString().Replace(" ", "").PadRight(40, ' ');
                sw_write.WriteLine(txt_val);
            }

            sw_write.WriteLine(">>>>>>>>>>>>Check NVR结果>>>>>>>>>>");
          
            string Cheetah_check="";
            int Cheetah_check_Flag = 0;

            // Three chip names share one check image and a fourth uses another; any other chip
            // skips the SPI flash check and leaves Cheetah_check empty. Downld_boot_Check's text
            // counts as a failure reason whenever it is not empty.
            if (val_chipname == "ACM32FP401KKU6" || val_chipname == "ACM32FP401RKU6" ||val_chipname == "ACM32FP402KKU6")
            {
                Cheetah_check = Downld_boot_Check(Torsarix_MCU_Download_Tool.Properties.Resources.Cheetah_QFN32_Nor_Flash);
                if (Cheetah_check != "")
                {
                    Cheetah_check = "SPI FLASH Check失败，原因：" + Cheetah_check;
                    Cheetah_check_Flag++;
                }
            }
            if (val_chipname == "ACM32FP401KGU6")
            {
                Cheetah_check = Downld_boot_Check(Torsarix_MCU_Download_Tool.Properties.Resources.CHEETAH_For_FT_QFN32_Nor_Flash_TH25D_40HB_0427);
                if (Cheetah_check != "")
                {
                    Cheetah_check = "SPI FLASH Check失败，原因：" + Cheetah_check;
                    Cheetah_check_Flag++;
                }
            }
            if(Cheetah_check!="")
                sw_write.WriteLine(Cheetah_check);

            txt_val = "";
            // Each failed entry writes its own line to the file, but txt_val keeps only the last
            // one, and that is what the on-screen message shows.
            foreach (var a in Dic_CheckNAR)
            {
                // A DataISNOT entry failed the high/low inversion check on its single address.
                if (a.Value[0].Contains("DataISNOT") && a.Value[1]== "false")
                {
                    txt_val = "错误地址：0x" + a.Key.ToString() + "    错误原因：高低位取反不通过!";
                    sw_write.WriteLine(txt_val); ;
                }
                if (a.Value[0].Contains("NOTOF") && a.Value[1] == "false")
                {
                    // For NOTOF entries, the eight characters starting at position 5 of Value[0]
                    // give the partner address.
                    txt_val = "错误地址：0x" + a.Key.ToString() + "   取反地址：0x" + a.Value[0].Substring(5, 8) + "    错误原因：两地址数据不是取反关系!";
                    sw_write.WriteLine(txt_val);
                }
                // The entry at 000803FC is checked against its preset value.
                if (a.Key.ToString() == "000803FC" && a.Value[1] == "false")
                {
                    txt_val = "错误地址：0x" + a.Key.ToString() + "    错误原因：目标地址预设数据不正确!";
                    sw_write.WriteLine(txt_val);
                }
            }
           
            // PASS needs both no failed entry, so txt_val is still empty, and an empty SPI flash
            // result.
            if ( txt_val == "" && Cheetah_check=="")
            {
                sw_write.WriteLine("Pass!");
                ShowMessage("Check NVR结果：PASS!", MessageType.Text, true);
            }
            else
            {
                ShowMessage("Check NVR结果：失败!     " + txt_val+ "      " + Cheetah_check, MessageType.Text, true);
            }
            // The file stays open from AppendText until this point; Flush then Close writes the
            // block out.
            sw_write.Flush();
            sw_write.Close();
        }
        /// <summary>
        /// Only for the Spider_v2 adapter, sends the chosen interface as comboBox13's index plus
        /// one in two hex digits (index 0 sends 01). A failed send or a non-00 status disconnects:
        /// status display, connect flag and device are all reset and the error is shown.
        /// </summary>
        private void SendCommWay()
        {
            try
            {
                if (TorsaRix.ChipName == "Spider_v2")
                {
                    string sendhex = "AAB00100" + (comboBox13.SelectedIndex+1).ToString("x2") + "55"; ;
                    string sendresult = "";
                    string err = "";

                    CalBcc(ref sendhex, false);
                    if (!SendCmd(sendhex, ref sendresult, ref err,Timeout_Level2,true))
                    {
                        throw (new Exception("转接板通讯方式配置错误，请选择其他接口或重试!"));
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                    {
                        throw (new Exception("转接板通讯方式配置错误，请选择其他接口或重试!"));
                    }
                }
            }
            catch (Exception ex)
            {
                Connect_Status_Control(false);
                connect = false;
                CloseDevice();
                ShowMessage(ex.Message, MessageType.Error, true);
            }
        }
        /// <summary>
        /// Erases before a quick download according to comboBox12: 0 erases the whole chip with one
        /// command, 1 erases only the pages the image covers, and any other index skips erasing.
        /// After a failing command it shows the message and returns false, so Download_Quick stops
        /// before writing.
        /// </summary>
        private bool Erace_Chip()
        {
            try
            {
                string sendhex = "";
                string erace_type = "片擦";
                string sendresult = "";
                string err = "";
                ShowMessage("一键下载开始，开始执行擦除...", MessageType.Text, true);
                if (comboBox12.SelectedIndex == 0) //片擦
                {
                    sendhex = "AAD3000055";
                    CalBcc(ref sendhex, false);
                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw (new Exception("一键下载->" + erace_type + "失败!" + err));
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                    {
                        throw (new Exception("一键下载->" + erace_type + "失败!返回值错误！"));
                    }
                    ShowMessage("擦除完成！开始下载...", MessageType.Text, true);
                    return true;
                }
                else if (comboBox12.SelectedIndex == 1)//区擦
                {
                   
                    // Page count rounds up: 5000 bytes with a 512-byte page is 9 full pages plus
                    // 392 bytes, so 10 erase commands.
                    long block_num = Download_Length % TorsaRix.Flash_Page == 0 ? Download_Length / TorsaRix.Flash_Page : Download_Length / TorsaRix.Flash_Page + 1;
                    uint addr = Download_StartAddr;
                    for (int k = 0; k < block_num; k++)
                    {
                        // Each AAD3 erase carries one page address; addr starts at
                        // Download_StartAddr and steps by one page per command.
                        sendhex = "AAD30400" + Int2Str(addr) + "55";
                        addr += TorsaRix.Flash_Page;
                        CalBcc(ref sendhex, false);
                        if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                        {
                            throw (new Exception(erace_type + "失败!" + err));
                        }
                        if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                        {
                            throw (new Exception(erace_type + "失败!返回值错误！"));
                        }
                        // Pumps the message loop between pages so the window keeps repainting
                        // during a long erase.
                        Application.DoEvents();
                    }
                    ShowMessage("擦除完成！开始下载...", MessageType.Text, true);
                }
                else//不擦
                {
                    ShowMessage("跳过擦除！开始下载...", MessageType.Text, true);
                    return true;
                }
                // Reached by the page-erase branch once every page has answered 00.
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Text, true);
                return false;
            }
        }
        /// <summary>
        /// Runs the one-click sequence: lock the buttons, require an image, erase, wait for the
        /// download thread with Join, then the optional RDP1 and security writes chosen by the
        /// check boxes. Any exception unlocks the buttons and is shown, so no later step runs after
        /// a failure.
        /// </summary>
        private void Download_Quick()
        {
            try
            {
                LockView(false);

                // A zero length is rejected before any erase command goes out.
                if (Download_Length == 0) throw new Exception("下载数据为空，请确保已加载下载文件！");

               
                if (!Erace_Chip())//擦除失败
                {
                    throw new Exception("擦除失败！");
                }

                BeginDownload();
                // Join blocks until the download thread ends, so the protection steps start only
                // after the image has been written.
                download_thread.Join();

                if (checkBoxRdp1Enable.Checked)
                {
                    EnableRdp1();
                }

                if (checkBox2.Checked)
                {
                    WriteSecurity();
                }

                LockView(true);

            }
            catch (Exception ex)
            {
                LockView(true);
                ShowMessage(ex.Message, MessageType.Error, true);
            }

        }
        /// <summary>
        /// Writes a protection range for area A, B or both into the words at 0x080604/0x080608
        /// (PCROP) or 0x080624/0x080628 (WRP), and adds the marker 0x89BC3F51 to the group's base
        /// word last. For a single area, if the base word does not already hold the marker, the
        /// other area's word is set to 0xFFFFFFFF in the same page write. All entries are gathered
        /// first and written by one call to Write_NVR_Dic.
        /// </summary>
        private void Write_PCORP_WRP_Word(NVR_Write_Name Area, uint Size, uint StarAddr, uint Length, uint StarAddr2 = 0, uint Length2 = 0)
        {

            UInt32 datavalue = 0, datavalue2 = 0;
            uint Addr_Rwout = 0, Addr_Data = 0;
            Dictionary<UInt32, UInt32> Dic_Write_NVR = new Dictionary<UInt32, UInt32>();
            
            if (Length != 0)
            {
                // Packs the start page index into the low half and the end page index into the
                // high half: StarAddr 0x4000, Size 0x800, Length 4 gives 8 | (11 << 16) =
                // 0x000B0008, which Read_Config unpacks with its masks.
                datavalue = (StarAddr / Size) | ((StarAddr / Size + Length-1)<<16);
            }
            else
            {
                // A zero length stores 0xFFFF, leaving the high half zero.
                datavalue = 0xFFFF;
            }

            if (Length2 != 0)
            {
                datavalue2 = (StarAddr2 / Size) | ((StarAddr2 / Size + Length2-1) << 16);
            }
            else
            {
                datavalue2 = 0xFFFF;
            }

            if (Area == NVR_Write_Name.PCROP_A)
            {
                
                Addr_Rwout = 0x080600;
                Addr_Data = 0x080604;
                Add_DicNVR_Write(Dic_Write_NVR, Addr_Data, datavalue);

                // Read_NVR_Word returns 0 after a failed read, which also differs from the marker,
                // so that case clears area B too.
                if (Read_NVR_Word(Addr_Rwout) != 0x89BC3F51)
                    Add_DicNVR_Write(Dic_Write_NVR, 0x080608, 0xFFFFFFFF);
            }
            else if (Area == NVR_Write_Name.PCROP_B)
            {
                Addr_Rwout = 0x080600;
                Addr_Data = 0x080608;
                Add_DicNVR_Write(Dic_Write_NVR, Addr_Data, datavalue);
                if (Read_NVR_Word(Addr_Rwout) != 0x89BC3F51)
                    Add_DicNVR_Write(Dic_Write_NVR, 0x080604, 0xFFFFFFFF);
            }
            else if ( Area == NVR_Write_Name.PCROP_AB)
            {
                // With both areas, both words are written and the base word is not read first.
                Addr_Rwout = 0x080600;
                Add_DicNVR_Write(Dic_Write_NVR, 0x080604, datavalue);
                Add_DicNVR_Write(Dic_Write_NVR, 0x080608, datavalue2);
            }
            else if (Area == NVR_Write_Name.WRP_A)
            {

                Addr_Rwout = 0x080620;
                Addr_Data = 0x080624;
                Add_DicNVR_Write(Dic_Write_NVR, Addr_Data, datavalue);
                if (Read_NVR_Word(Addr_Rwout) != 0x89BC3F51)
                    Add_DicNVR_Write(Dic_Write_NVR, 0x080628, 0xFFFFFFFF);
            }
            else if (Area == NVR_Write_Name.WRP_B)
            {
                Addr_Rwout = 0x080620;
                Addr_Data = 0x080628;
                Add_DicNVR_Write(Dic_Write_NVR, Addr_Data, datavalue);
                if (Read_NVR_Word(Addr_Rwout) != 0x89BC3F51)
                    Add_DicNVR_Write(Dic_Write_NVR, 0x080624, 0xFFFFFFFF);
            }
            else if (Area == NVR_Write_Name.WRP_AB)
            {
                Addr_Rwout = 0x080620;
                Add_DicNVR_Write(Dic_Write_NVR, 0x080624, datavalue);
                Add_DicNVR_Write(Dic_Write_NVR, 0x080628, datavalue2);
            }
            // The marker is added after the data words; Add_DicNVR_Write keeps the first value per
            // address, and the base address is never added before this point, so the marker always
            // goes in.
            Add_DicNVR_Write(Dic_Write_NVR, Addr_Rwout, 0x89BC3F51);
            Write_NVR_Dic(Dic_Write_NVR);
            ShowMessage(Area.ToString() + "操作成功！", MessageType.Pass, true);
        }
        /// <summary>
        /// Changes one 32-bit word by read-modify-write of its whole page: read the page, rebuild
        /// it as hex words with the target replaced, erase the page, then write it back in 240-byte
        /// chunks plus a remainder. If no word in the page has exactly Addr_Write, the page is
        /// still erased and rewritten with its old content. Any failure is rethrown with a 失败
        /// prefix.
        /// </summary>
        private void Write_NVR_Word(uint Addr_Write, uint Word_Write)
        {
            try
            {
                // Page start rounds down: with a 512-byte page, 0x080604 maps to 0x080600.
                uint Addr_PageStart = Addr_Write - (Addr_Write % TorsaRix.Flash_Page);
                uint PageSize = TorsaRix.Flash_Page;
                int SendPageSize = 240;
                string sendhex                                                          = "";//整条请求指令的压缩格式
                string sendresult                                                       = "";//返回值
                string err                                                              = "";
                string RcvData                                                          = "";
                // read_flash returns the page as hex text, which is turned into bytes for
                // assembling words.
                RcvData = read_flash(Addr_PageStart, TorsaRix.Flash_Page, false);
                int i;

                byte[] flashbyte                                            = strToHexByte(RcvData);
                Dictionary<UInt32, UInt32> dic                              = new Dictionary<uint, uint>();
                string dddd                                                 = "";

                for (i = 0; i < PageSize; i += 4)
                {
                    UInt32 Addr = (UInt32)(Addr_PageStart + i);
                    // Bytes are joined little-endian, with the lowest address in the lowest byte.
                    UInt32 val = ((UInt32)flashbyte[i + 3] << 24) + ((UInt32)flashbyte[i + 2] << 16) + ((UInt32)flashbyte[i + 1] << 8) + flashbyte[i];
                    if (Addr == Addr_Write) val = Word_Write;
                    dddd = dddd + Int2Str(val);
                    dic.Add(Addr, val);
                }

                sendresult                                                  = "";
                // The erase comes only after the page has been read, because it wipes the words
                // that are written back.
                sendhex                                                     = "AAD30400" + Int2Str(Addr_PageStart) + "55";
                CalBcc(ref sendhex, false);

                if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                {
                    throw (new Exception("擦除失败!"));
                }
                if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                {
                    throw (new Exception("擦除失败!"));
                }

                // Each chunk is 240 bytes, 480 hex characters; with a 512-byte page two full
                // chunks cover 480 bytes.
                for (i = 0; i < TorsaRix.Flash_Page / SendPageSize; i++)
                {
                    string dddd_temp                                        = dddd.Substring(SendPageSize * 2 * i, SendPageSize * 2);
                    // Length field is 240 + 4 = 244 = "00F4", sent swapped as "F400".
                    string eeeeaddr                                         = (SendPageSize + 4).ToString("X4");
                    string eeee_Addr_NEW                                    = eeeeaddr.Substring(2, 2) + eeeeaddr.Substring(0, 2);
                    string addr_temp                                        = Int2Str((UInt32)(Addr_PageStart + i * SendPageSize));
                    sendhex                                                 = "AAD7" + eeee_Addr_NEW + addr_temp + dddd_temp + "55";
                    CalBcc(ref sendhex, false);
                    sendresult                                              = "";

                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw new Exception("命令发送错误或接受超时！");
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }
                }
                // The remainder, 32 bytes for a 512-byte page, gets length 32 + 4 = 36 = "0024",
                // sent as "2400".
                if (TorsaRix.Flash_Page > i * SendPageSize)
                {
                    string dddd_temp                                        = dddd.Substring(SendPageSize * 2 * i, dddd.Length - SendPageSize * 2 * i);
                    string eeeeaddr                                         = ((dddd.Length - SendPageSize * 2 * i) / 2 + 4).ToString("X4");
                    string eeee_Addr_NEW                                    = eeeeaddr.Substring(2, 2) + eeeeaddr.Substring(0, 2);
                    string addr_temp                                        = Int2Str((UInt32)(Addr_PageStart + i * SendPageSize));

                    sendhex = "AAD7" + eeee_Addr_NEW + addr_temp + dddd_temp + "55";
                    CalBcc(ref sendhex, false);
                    sendresult = "";

                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw new Exception("命令发送错误或接受超时！");
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }

                }
            }
            catch (Exception ex)
            {
                // The new exception keeps the original text but not the original exception type.
                throw new Exception("失败 " + ex.Message);
            }
        }
        /// <summary>
        /// Same page rewrite as Write_NVR_Word, but applies every entry of dic_write. The page is
        /// taken from the first entry enumerated, and only entries whose address is a word of that
        /// page change anything, so all addresses passed in need to share one page, as the 0x080600
        /// to 0x080628 groups of Write_PCORP_WRP_Word do when they fit in one page.
        /// </summary>
        private void Write_NVR_Dic(Dictionary<UInt32, UInt32> dic_write)
        {
            try
            {
                KeyValuePair<UInt32, UInt32> dic_first = dic_write.FirstOrDefault();
                uint Addr_PageStart = dic_first.Key - (dic_first.Key % TorsaRix.Flash_Page);
                uint PageSize = TorsaRix.Flash_Page;
                int SendPageSize = 240;
                string sendhex = "";//整条请求指令的压缩格式
                string sendresult = "";//返回值
                string err = "";
                string RcvData = "";

                RcvData = read_flash(Addr_PageStart, TorsaRix.Flash_Page, false);
                int i;

                byte[] flashbyte = strToHexByte(RcvData);
               
                string dddd = "";

                for (i = 0; i < PageSize; i += 4)
                {
                    UInt32 Addr = (UInt32)(Addr_PageStart + i);
                    UInt32 val = ((UInt32)flashbyte[i + 3] << 24) + ((UInt32)flashbyte[i + 2] << 16) + ((UInt32)flashbyte[i + 1] << 8) + flashbyte[i];
                    // Every word scans all entries; the dictionary holds each address once, so at
                    // most one entry replaces a given word.
                    foreach(var k in dic_write)
                    {
                        if (k.Key == Addr) val = k.Value;
                    }
                    dddd = dddd + Int2Str(val);
                }

                sendresult = "";
                sendhex = "AAD30400" + Int2Str(Addr_PageStart) + "55";
                CalBcc(ref sendhex, false);

                if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                {
                    throw (new Exception("擦除失败!"));
                }
                if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                {
                    throw (new Exception("擦除失败!"));
                }

                for (i = 0; i < TorsaRix.Flash_Page / SendPageSize; i++)
                {
                    string dddd_temp = dddd.Substring(SendPageSize * 2 * i, SendPageSize * 2);
                    string eeeeaddr = (SendPageSize + 4).ToString("X4");
                    string eeee_Addr_NEW = eeeeaddr.Substring(2, 2) + eeeeaddr.Substring(0, 2);
                    string addr_temp = Int2Str((UInt32)(Addr_PageStart + i * SendPageSize));
                    sendhex = "AAD7" + eeee_Addr_NEW + addr_temp + dddd_temp + "55";
                    CalBcc(ref sendhex, false);
                    sendresult = "";

                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw new Exception("命令发送错误或接受超时！");
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }
                }
                if (TorsaRix.Flash_Page > i * SendPageSize)
                {
                    string dddd_temp = dddd.Substring(SendPageSize * 2 * i, dddd.Length - SendPageSize * 2 * i);
                    string eeeeaddr = ((dddd.Length - SendPageSize * 2 * i) / 2 + 4).ToString("X4");
                    string eeee_Addr_NEW = eeeeaddr.Substring(2, 2) + eeeeaddr.Substring(0, 2);
                    string addr_temp = Int2Str((UInt32)(Addr_PageStart + i * SendPageSize));

                    sendhex = "AAD7" + eeee_Addr_NEW + addr_temp + dddd_temp + "55";
                    CalBcc(ref sendhex, false);
                    sendresult = "";

                    if (!SendCmd(sendhex, ref sendresult, ref err, Timeout_Level2, true))
                    {
                        throw new Exception("命令发送错误或接受超时！");
                    }
                    if (sendresult.Substring(6 + (TorsaRix.AddrLength_USB_UART-1) * 2, 2) != "00")
                    {
                        throw (new Exception("下载返回值不正确，下载中断"));
                    }

                }
            }
            catch (Exception ex)
            {
                throw new Exception("失败 " + ex.Message);
            }
        }
        /// <summary>
        /// Reads the whole page holding Addr_Read and returns the little-endian word at that
        /// address. On any failure it shows the error and returns 0, which a caller cannot tell
        /// apart from a stored 0.
        /// </summary>
        private uint Read_NVR_Word(uint Addr_Read)
        {
            try
            {
                UInt32 nvrword = 0;
                uint Addr_PageStart = Addr_Read - (Addr_Read % TorsaRix.Flash_Page);
                uint PageSize = TorsaRix.Flash_Page;
                string RcvData = "";
                RcvData = read_flash(Addr_PageStart, TorsaRix.Flash_Page, false);
                int i;
                byte[] flashbyte = strToHexByte(RcvData);

                for (i = 0; i < PageSize; i += 4)
                {
                    UInt32 Addr = (UInt32)(Addr_PageStart + i);
                    UInt32 val = ((UInt32)flashbyte[i + 3] << 24) + ((UInt32)flashbyte[i + 2] << 16) + ((UInt32)flashbyte[i + 1] << 8) + flashbyte[i];
                    if (Addr == Addr_Read) nvrword = val;
                }
                return nvrword;
            }
            catch (Exception ex)
            {
                ShowMessage("失败 " + ex.Message, MessageType.Error, true);
                return 0;
            }
        }
        /// <summary>
        /// Reads the pages at 0x080600 and 0x080400 and fills the protection text boxes and OTP
        /// check boxes from their words. lock(this) stops two runs on this form from overlapping.
        /// Words outside the page read stay 0: 0x0805FC is taken from the 0x080400 page, so it is
        /// found only when a page spans at least 512 bytes.
        /// </summary>
        private void Read_Config()
        {
            lock (this)
            {
                try
                {
                   
                    LockView(false);
                    uint Addr_Flash_PCROP_A = 0x080620;
                    uint Addr_Flash_SECOR = 0x080600;
                    uint Addr_Flash_ADD_PCROP_A_LENGTH = 0x080604;
                    uint Addr_Flash_ADD_PCROP_B_LENGTH = 0x080608;
                    uint Addr_Flash_WRP_A = 0x080640;
                    uint Addr_Flash_WRP_B = 0x080644;
                    uint Addr_Flash_Target_Memory_addr = 0x080624;
                    uint Addr_Flash_Target_Memory_Data = 0x080628;
                    uint Addr_Flash_OTP_Cfg0 = 0x080400;
                    uint Addr_Flash_OTP_Cfg2 = 0x08041C;
                    uint Addr_Flash_OTP_Cfg3 = 0x0805FC;

                    uint RDVALUE_Flash_PCROP_A = 0;
                    uint RDVALUE_Flash_SECOR = 0;
                    uint RDVALUE_Flash_ADD_PCROP_A_LENGTH = 0;
                    uint RDVALUE_Flash_ADD_PCROP_B_LENGTH = 0;
                    uint RDVALUE_Flash_WRP_A = 0;
                    uint RDVALUE_Flash_WRP_B = 0;
                    uint RDVALUE_Flash_Target_Memory_addr = 0;
                    uint RDVALUE_Flash_Target_Memory_Data = 0;
                    uint RDVALUE_Flash_OTP_Cfg0 = 0 ;
                    uint RDVALUE_Flash_OTP_Cfg2 = 0 ;
                    uint RDVALUE_Flash_OTP_Cfg3 = 0 ;

                    string RcvData = read_flash(Addr_Flash_SECOR, TorsaRix.Flash_Page, false);
                    byte[] flashbyte = strToHexByte(RcvData);

                    uint Addr_PageStart = Addr_Flash_SECOR;

                    for (UInt32 i = 0; i < TorsaRix.Flash_Page; i += 4)
                    {
                        UInt32 Addr = Addr_PageStart + i;
                        UInt32 val = ((UInt32)flashbyte[i + 3] << 24) + ((UInt32)flashbyte[i + 2] << 16) + ((UInt32)flashbyte[i + 1] << 8) + flashbyte[i];
                        if (Addr == Addr_Flash_ADD_PCROP_A_LENGTH)
                            RDVALUE_Flash_ADD_PCROP_A_LENGTH = val;

                        if (Addr == Addr_Flash_ADD_PCROP_B_LENGTH)
                            RDVALUE_Flash_ADD_PCROP_B_LENGTH = val;

                        if (Addr == Addr_Flash_Target_Memory_addr)
                            RDVALUE_Flash_Target_Memory_addr = val;

                        if (Addr == Addr_Flash_Target_Memory_Data)
                            RDVALUE_Flash_Target_Memory_Data = val;

                        if (Addr == Addr_Flash_PCROP_A)
                            RDVALUE_Flash_PCROP_A = val;

                        if (Addr == Addr_Flash_SECOR)
                            RDVALUE_Flash_SECOR = val;

                        if (Addr == Addr_Flash_WRP_A)
                            RDVALUE_Flash_WRP_A = val;

                        if (Addr == Addr_Flash_WRP_B)
                            RDVALUE_Flash_WRP_B = val;

                    }
                    // The second read starts at 0x080400 for the OTP words.
                    RcvData = read_flash(Addr_Flash_OTP_Cfg0, TorsaRix.Flash_Page, false);
                    flashbyte = strToHexByte(RcvData);
                    Addr_PageStart = Addr_Flash_OTP_Cfg0;

                  
                    for (UInt32 i = 0; i < TorsaRix.Flash_Page; i += 4)
                    {
                        UInt32 Addr = Addr_PageStart + i;
                        UInt32 val = ((UInt32)flashbyte[i + 3] << 24) + ((UInt32)flashbyte[i + 2] << 16) + ((UInt32)flashbyte[i + 1] << 8) + flashbyte[i];
                        if (Addr == Addr_Flash_OTP_Cfg0)
                            RDVALUE_Flash_OTP_Cfg0 = val;

                        if (Addr == Addr_Flash_OTP_Cfg2)
                            RDVALUE_Flash_OTP_Cfg2 = val;

                        if (Addr == Addr_Flash_OTP_Cfg3)
                            RDVALUE_Flash_OTP_Cfg3 = val;

                    }

                    // A range is shown only when the word at 0x080600 holds the marker and the
                    // range word is not erased (0xFFFFFFFF).
                    if (RDVALUE_Flash_SECOR == 0x89BC3F51 && RDVALUE_Flash_ADD_PCROP_A_LENGTH != 0xffffffff)
                    {

                        // The low 10 bits give the start page, shown as an address: 0x000B0008
                        // with a 0x800 page shows 00004000.
                        textBox11.Text = ((RDVALUE_Flash_ADD_PCROP_A_LENGTH & 0x3ff) * TorsaRix.Flash_Page).ToString("X8");
                        // Bits 16 to 25 hold the end page; the count is end + 1 − start, here 11 +
                        // 1 − 8 = 4, or 0 when start exceeds end.
                        if (((RDVALUE_Flash_ADD_PCROP_A_LENGTH & 0x3ff)) <= ((RDVALUE_Flash_ADD_PCROP_A_LENGTH & 0x3ff0000) >> 16))
                        {
                            textBox18.Text = (((RDVALUE_Flash_ADD_PCROP_A_LENGTH & 0x3ff0000) >> 16) + 1 - (RDVALUE_Flash_ADD_PCROP_A_LENGTH & 0x3ff)).ToString();
                        }
                        else
                        {
                            textBox18.Text = "0";
                        }
              

                    }
                    else
                    {
                        textBox11.Text = "FFFFFFFF";
                        textBox18.Text = "0";
                    }

                    if (RDVALUE_Flash_SECOR == 0x89BC3F51 && RDVALUE_Flash_ADD_PCROP_B_LENGTH != 0xffffffff)
                    {


                        textBox12.Text = ((RDVALUE_Flash_ADD_PCROP_B_LENGTH & 0x3ff) * TorsaRix.Flash_Page).ToString("X8");
                        if (((RDVALUE_Flash_ADD_PCROP_B_LENGTH & 0x3ff)) <= ((RDVALUE_Flash_ADD_PCROP_B_LENGTH & 0x3ff0000) >> 16))
                        {
                            textBox19.Text = (((RDVALUE_Flash_ADD_PCROP_B_LENGTH & 0x3ff0000) >> 16) + 1 - (RDVALUE_Flash_ADD_PCROP_B_LENGTH & 0x3ff)).ToString();
                        }
                        else
                        {
                            textBox19.Text = "0";
                        }
                     

                    }
                    else
                    {
                        textBox12.Text = "FFFFFFFF";
                        textBox19.Text = "0";
                    }

                    // These two ranges use 8-bit fields and a fixed 0x800 page size instead of
                    // Flash_Page, and depend on the marker at 0x080620 instead of 0x080600.
                    if (RDVALUE_Flash_PCROP_A == 0x89BC3F51 && RDVALUE_Flash_Target_Memory_addr != 0xffffffff)
                    {
                        textBox4.Text = ((RDVALUE_Flash_Target_Memory_addr & 0xff) * (0x800)).ToString("X8");
                        textBox16.Text = (((RDVALUE_Flash_Target_Memory_addr & 0xff0000) >> 16) + 1 - (RDVALUE_Flash_Target_Memory_addr & 0xff)).ToString();
                    }
                    else
                    {
                        textBox4.Text = "FFFFFFFF";
                        textBox16.Text = "0";
                    }

                    if (RDVALUE_Flash_PCROP_A == 0x89BC3F51 && RDVALUE_Flash_Target_Memory_Data != 0xffffffff)
                    {
                        textBox5.Text = ((RDVALUE_Flash_Target_Memory_Data & 0xff) * (0x800)).ToString("X8");
                        textBox17.Text = (((RDVALUE_Flash_Target_Memory_Data & 0xff0000) >> 16) + 1 - (RDVALUE_Flash_Target_Memory_Data & 0xff)).ToString();
                    }
                    else
                    {
                        textBox5.Text = "FFFFFFFF";
                        textBox17.Text = "0";
                    }

                    if (RDVALUE_Flash_WRP_A == 0x89BC3F51 && RDVALUE_Flash_WRP_B != 0xffffffff)
                    {
                        // Shows the word at 0x080644 in decimal once the word at 0x080640 holds
                        // the marker.
                        textBox20.Text = (RDVALUE_Flash_WRP_B).ToString();
                    }
                    else
                    {
                        textBox20.Text = "0";
                    }

                    // checkBox6 is ticked when its word holds the marker.
                    if (RDVALUE_Flash_OTP_Cfg0 == 0x89BC3F51)
                    {
                        checkBox6.Checked = true;
                    }
                    else
                    {
                        checkBox6.Checked = false;
                    }

                    // checkBox7 has the opposite sense: it is ticked when its word is not the
                    // marker.
                    if (RDVALUE_Flash_OTP_Cfg2 == 0x89BC3F51)
                    {
                        checkBox7.Checked = false;
                    }
                    else
                    {
                        checkBox7.Checked = true;
                    }

                    // checkBox8 is compared against a different constant, 0x55AA77EE.
                    if (RDVALUE_Flash_OTP_Cfg3 == 0x55AA77EE)
                    {
                        checkBox8.Checked = true;
                    }
                    else
                    {
                        checkBox8.Checked = false;
                    }
                    ShowMessage("配置读取成功！", MessageType.Text, true);
                    // newButton6 is enabled here after a successful read, before LockView(true)
                    // restores the other buttons.
                    newButton6.Enabled = true;
                    textBox_Refresh();
                    LockView(true);
                }
                catch (Exception ex)
                {
                    LockView(true);
                    ShowMessage(ex.Message, MessageType.Error, true);
                }
            }
        }
        /// <summary>
        /// Tests the half-open ranges [start, start + length × Size) for overlap: A at 0 with 4
        /// pages of 0x800 ends at 0x2000, so B starting at 0x1800 overlaps and B at 0x2000 does
        /// not. An overlap throws instead of returning, so the method only ever returns false.
        /// </summary>
        private bool Check_Addr_IsOverlap(uint addr1_start, uint length1, uint addr2_start, uint length2, uint Size)
        {
            uint addr1_end = addr1_start + length1 * Size;
            uint addr2_end = addr2_start + length2 * Size;
            bool flag = ((addr2_start < addr1_end) && (addr2_end > addr1_start));
            if (flag) throw new Exception("区域A和区域B有重叠！请重新输入！");
            return flag;
        }
        /// <summary>
        /// true enables the action buttons and restores their colour; false disables and greys
        /// them. A worker thread's call (the erase) is posted to the window's thread.
        /// </summary>
        private void LockView(bool LOCK)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => LockView(LOCK)));
                return;
            }
            newButton6.Enabled = LOCK;
            newButton5.Enabled = LOCK;
            button24.Enabled = LOCK;
            button13.Enabled = LOCK;
            button15.Enabled = LOCK;
            button7.Enabled = LOCK;
            button8.Enabled = LOCK;
            button3.Enabled = LOCK;

            if (LOCK)
            {
                newButton6.BackColor = Color.LightSteelBlue;
                newButton5.BackColor = Color.LightSteelBlue;
                button24.BackColor = Color.LightSteelBlue;
                button13.BackColor = Color.LightSteelBlue;
                button15.BackColor = Color.LightSteelBlue;
                button7.BackColor = Color.LightSteelBlue;
                button8.BackColor = Color.LightSteelBlue;
                button3.BackColor = Color.LightSteelBlue;
            }
            else
            {
                newButton6.BackColor = Color.LightSlateGray;
                newButton5.BackColor = Color.LightSlateGray;
                button24.BackColor = Color.LightSlateGray;
                button13.BackColor = Color.LightSlateGray;
                button15.BackColor = Color.LightSlateGray;
                button7.BackColor = Color.LightSlateGray;
                button8.BackColor = Color.LightSlateGray;
                button3.BackColor = Color.LightSlateGray;
            }
        }
        /// <summary>
        /// Text made only of whitespace counts as empty; the exception's message is left for the
        /// caller's handler to show.
        /// </summary>
        private void Check_Textbox_IsEmpty(TextBox textbox)
        {
            if (textbox.Text.Trim() == "") throw new Exception("文本框为空！请在文本框输入正确的内容！");
        }
        /// <summary>
        /// The first value stored for an address wins and later calls for it are ignored, so
        /// callers must add the entries that have to prevail first.
        /// </summary>
        private void Add_DicNVR_Write(Dictionary<uint, uint> dic, uint Addr, UInt32 Data)
        {
            if (!dic.ContainsKey(Addr)) dic.Add(Addr, Data);
        }
    }
}
