/*
 * Sets the main window up for one product edition and shows progress lines to the user. Each
 * InitializeComponent_ method writes the version and change-log strings into Program and shows or
 * hides designer controls and tab pages. The chip editions also store link and flash parameters in
 * the static TorsaRix, which NewButton and other code read later. ShowMessage can be called from
 * any thread. The newButton handlers pass clicks straight on to Download_Quick, Safe_Download,
 * Read_Config and Write_Config.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.IO;
using System.Text;
using System.Threading;

namespace SeldeRia
{
    public partial class MainForm : Form
    {

        enum MessageType
        {
            Text,
            Error,
            Pass
        }

        /// <summary>
        /// Gives other classes, such as NewButton, a static way to reach this form's instance
        /// methods; it is usable only after something has assigned it.
        /// </summary>
        public static MainForm Form1;
        /// <summary>
        /// A static field of struct type, so statements such as TorsaRix.HaveBcc = true change the
        /// shared value in place; copying it into a local and changing the copy would not affect
        /// what other code reads.
        /// </summary>
        public static Chip TorsaRix;
        float X, Y;
        Thread download_thread;
        

        /// <summary>
        /// Per-chip link and flash parameters. The edition setup methods overwrite the TorsaRix
        /// fields, so later code reads the values set by whichever edition ran.
        /// </summary>
        public struct Chip
        {
            public string CommunicationWay;
            public string ChipName;
            public string Cmd_Key;
            public int UART_DataLength;
            public int USB_DataLength;
            public Boolean HaveBcc;//校验
            public int AddrLength_USB_UART;//寻址
            public UInt32 Flash_Page;
            public UInt32 Flash_Size;//每个芯片的Flash大小不一样
                
        }
        /// <summary>
        /// Signature for a flash-read callback taking a base address and a length and returning a
        /// string; call is optional and defaults to false.
        /// </summary>
        public delegate String ReadflashCall(UInt32 read_baseaddr_int, UInt32 read_len_int, Boolean call = false);

        enum NVR_Write_Name
        {
            PCROP_A,
            PCROP_B,
            PCROP_AB,
            WRP_A,
            WRP_B,
            WRP_AB
        }

        private void InitializeComponent_Debug()
        {
            Program.StrVersion = "1.0.0.0";
            Program.Modify_Log = "1、2021/8/13:新增Secure Memory以及读保护配置\n"
                + "2、2021/8/18:添加PCROP禁止使能保护\n"
                + "3、2021/12/14新增F0部分芯片型号\n"
                + "4、2021/12/20修改Log保存方式，软件每启动一次保存一个Log\n";
            label3.Visible = true;
            comboBox10.Visible = true;
            button29.Visible = true;
            button14.Visible = true;
            button19.Visible = true;
            button5.Visible = true;
            button26.Visible = true;
            readcfg_materiel(NVR_materiel);
            comboBox10.SelectedIndex = 0;
        }
        private void InitializeComponent_Customer()
        {
            Program.StrVersion = "1.0.0.0";
            Program.Modify_Log = "1、2021/8/13:新增Secure Memory以及读保护配置\n"
                + "2、2021/8/18:添加PCROP禁止使能保护\n"
                + "3、2021/12/14新增F0部分芯片型号\n"
                + "4、2021/12/20修改Log保存方式，软件每启动一次保存一个Log\n"
                + "5、2021/12/23修复log打开乱码问题\n";

            Size = new System.Drawing.Size(604, 742);
            label3.Visible = true;
            comboBox10.Visible = true;
            button29.Visible = true;
            button14.Visible = true;
            button19.Visible = true;
            button5.Visible = true;
            button26.Visible = true;
            //测试版审核用
            button32.Visible = false;
            button43.Visible = false;
            button44.Visible = false;
            // Columns 3 and 4 are hidden, then the whole grid below, so the grid ends up hidden
            // either way; the indexing needs at least five columns or it throws.
            dataGridView2.Columns[3].Visible = false;
            dataGridView2.Columns[4].Visible = false;
            // button5 was made visible above; this later assignment wins, so this edition leaves
            // it hidden.
            button5.Visible = false;
            //隐藏生成log选项
            button33.Visible = false;
            dataGridView2.Visible = false;
            readcfg_materiel(NVR_materiel);
            // Setting Parent to null detaches a tab page from its tab control, the same effect as
            // TabPages.Remove.
            tabPage2.Parent = null;
            
            tabPage1.Parent = null;
            comboBox10.SelectedIndex = 0;
        
            tabControl1.TabPages.Remove(tabPage6);
        }
        private void InitializeComponent_ACX200T()
        {
            Text = "Torsarix ACX200 Download Tool";
            Program.StrHlepFileName = "BUM0001航芯ACX200芯片BOOT用户手册_";
            Program.StrVersion = "1.0.0.0";
            Program.Modify_Log = "1、2021/12/10 生成ACX200T初版";
            // This edition uses two-byte addressing over USB and UART, a BCC check byte and
            // 512-byte flash pages.
            TorsaRix.AddrLength_USB_UART = 2;
            TorsaRix.HaveBcc = true;
            TorsaRix.Flash_Page = 512;

            Size = new System.Drawing.Size(604, 742);
            button29.Visible = false;
            button14.Visible = false;
            button5.Visible = false;
            button26.Visible = false;
            
            tabControl1.TabPages.Remove(tabPage2);
            tabControl1.TabPages.Remove(tabPage1);
            tabControl1.TabPages.Remove(tabPage6);
            tabPage3.Parent = null;
            groupBoxNew5.Visible = false;
            
            // Index 4 selects the fifth entry, so comboBox10 must hold at least five items or the
            // assignment throws.
            comboBox10.SelectedIndex = 4;
            panel14.Visible = true;
            panel15.Visible = true;
            button27.Visible = true;
            button11.Visible = true;
            newButton1.Text = "私有指令";
            comboBox12.SelectedIndex = 0;
            comboBox12.Visible = false;
            radioButton1.Checked = true;
            button7.Text = "片擦";
            button7.Location = new System.Drawing.Point(41, 70);  
            radioButton1.Visible = false;
            panel5.Visible = false;
            panel4.Visible = false;
            panel10.Visible = false;
            panel11.Visible = false;
            label23.Visible = false;
            tabControl2.TabPages.Remove(tabPage7);

            // Every child of groupBoxNew3 moves down 15 pixels; a control at Y = 20 ends up at Y =
            // 35.
            foreach (Control ctrl in groupBoxNew3.Controls)
            {
                int location_y = ctrl.Location.Y + 15;
                ctrl.Location = new System.Drawing.Point(ctrl.Location.X, location_y);
            }
        }

        /// <summary>
        /// F0/F4 edition, the one Program.level starts with: shows the model selector so the F0 or
        /// F4 model can be chosen, and keeps every tab page.
        /// </summary>
        private void InitializeComponent_F0F4()
        {
            Program.StrVersion = "1.0.0.0";
            Program.Modify_Log = "1、2021/12/14新增F0部分芯片型号\n"
                + "2、2021/12/20修改Log保存方式，软件每启动一次保存一个Log\n"
                + "3、2021/12/23修复log打开乱码问题\n";
            Size = new System.Drawing.Size(604, 742);
            label3.Visible = true;
            comboBox10.Visible = true;
            readcfg_materiel(NVR_materiel);
            comboBox10.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends a line to the log box in the colour of its type; with save it also goes, UTF-8,
        /// to this start's log file next to the exe. A worker thread's line (download, erase) is
        /// posted to the window's thread: appending there can block on the X server under Mono.
        /// </summary>
        private void ShowMessage(string msg, MessageType type = MessageType.Text, bool save = false)
        {
            // Controls may be touched only on the thread that created them. A call from another
            // thread therefore re-posts itself with the same arguments and returns at once,
            // without waiting for the line to appear.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ShowMessage(msg, type, save)));
                return;
            }
            messagecnt++;
            // Moving the caret to the end before setting SelectionColor makes the colour apply to
            // the text appended next, not to a selection elsewhere.
            richTextBox1.SelectionStart = richTextBox1.TextLength;
            richTextBox1.SelectionColor = type == MessageType.Error ? Color.Red : type == MessageType.Pass ? Color.Green : Color.Black;
            richTextBox1.AppendText(msg + "\n");
            richTextBox1.ScrollToCaret();
            if (save)
            {
                // The file name is App_Star_time followed by log.txt; AppendAllText creates the
                // file on the first saved line and appends after that, each line prefixed with the
                // local date and time.
                string path = Application.StartupPath + "\\" + App_Star_time + "log.txt";
                File.AppendAllText(path, DateTime.Now.ToString() + "  " + msg + "\r\n", Encoding.UTF8);
            }
        }

        private bool ClickButton_Check(string question)
        {
            // Any answer other than Yes returns false.
            return MessageBox.Show(question, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void newButton1_ClickEvent(object sender, EventArgs e)
        {
            Download_Quick();
        }

        private void newButton2_ClickEvent(object sender, EventArgs e)
        {
            Safe_Download();
        }

        private void newButton5_ClickEvent(object sender, EventArgs e)
        {
            Read_Config();
        }

        private void newButton6_ClickEvent(object sender, EventArgs e)
        {
            Write_Config();
        }

        private void InitializeComponent_SpiderV2()
        {
            // This edition uses single-byte addressing, no BCC check byte and 256-byte flash
            // pages.
            TorsaRix.AddrLength_USB_UART = 1;
            TorsaRix.HaveBcc = false;
            TorsaRix.Flash_Page = 256;

            Size = new System.Drawing.Size(604, 742);
            button29.Visible = false;
            button14.Visible = false;
            button5.Visible = false;
            button26.Visible = false;

            tabControl1.TabPages.Remove(tabPage2);

            tabPage3.Parent = null;
            groupBoxNew5.Visible = false;

            // Index 5 needs at least six entries in comboBox10.
            comboBox10.SelectedIndex = 5;
        }

    }
}
