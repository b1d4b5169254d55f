/*
 * Drives the NVR configuration page and the chip and interface selection on the main form.
 * Choosing a chip sets the shared TorsaRix fields (chip name, address length, BCC flag, flash
 * page). It also refills the interface list, loads the chip's tables and recomputes frame data
 * lengths. The interface choice then sets TorsaRix.CommunicationWay, which OpenDevice and
 * CloseDevice dispatch on. NVR words move between the device, dataGridView2 and .nvr text files:
 * handlers build hex command frames, pass them through CalBcc and SendCmd, and decode replies at
 * offsets shifted by TorsaRix.AddrLength_USB_UART.
 */
using HID_SIMPLE.HID;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        private void button43_Click(object sender, EventArgs e)
        {
            string filename = "";
            string[] linesSettingText = new string[1024];
            try
            {
                openFileDialog1.Filter = "nvr files (*.nvr)|*.nvr|" + "All files (*.*)|*.*";
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                filename = openFileDialog1.FileName;

                // ReadAllLines replaces the preallocated array, so its size sets no limit. Reading
                // past the last line throws, and the catch reports it.
                linesSettingText = System.IO.File.ReadAllLines(filename);

                Int32 i = 0;
                // The saver writes the chip name followed by four spaces. Splitting "Tigeer
                // NVR..." on three spaces gives "Tigeer" as the first field, so the fourth space
                // stays out of the comparison.
                if (TorsaRix.ChipName != Regex.Split(linesSettingText[i], "   ")[0])
                {
                    ShowMessage("当前NVR表格与芯片型号不匹配，请确保芯片型号一致！", MessageType.Text, true);
                    return;
                }
                i++;
                for (int i2 = 0; i2 < dataGridView2.Rows.Count; i2++)
                {
                    // Rows whose address is in 0x800FC..0x801FC inclusive have no line in the
                    // file, so they neither consume a line nor get a value. This filter must match
                    // the one in button44_Click_1, or every later row reads the wrong line.
                    // Convert throws on a non-hex cell.
                    if (!(Convert.ToUInt32(dataGridView2[0, i2].Value.ToString(), 16) <= 0x801FC && Convert.ToUInt32(dataGridView2[0, i2].Value.ToString(), 16) >= 0x800FC))
                    {
                        // A line is consumed for every kept row even when the address does not
                        // match. A value therefore lands only if the file lists the same addresses
                        // in the grid's order; a mismatched row stays unchanged with no message.
                        i++;
                        if (dataGridView2[0, i2].Value.ToString() == Regex.Split(linesSettingText[i], "   ")[0])
                        {
                            // Field 1 is the data column as saved. Splitting on three spaces is
                            // reliable because the saver strips all spaces from each field.
                            dataGridView2[2, i2].Value = Regex.Split(linesSettingText[i], "   ")[1];
                        }
                    }
                }
                ShowMessage("打开配置文件成功", MessageType.Text, true);
            }
            catch (Exception ex)
            {
                ShowMessage("打开配置文件失败" + ex.Message, MessageType.Error, true);
            }
        }

        /// <summary>
        /// read_NVR reports its own failures, so this empty catch only covers anything that escapes
        /// it.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            try
            {
                read_NVR();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads the 32-bit word at each row's hex address (column 0) and writes it to column 2 as
        /// eight hex digits. The first failed reply ends the loop with one error message. Earlier
        /// rows keep their new values and later rows keep their old ones.
        /// </summary>
        private void read_NVR()
        {
            try
            {
                uint address;
                string status_sendCmd = "";
                string str_read = "";
                string err_msg = "";

                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    address = Convert.ToUInt32(dataGridView2[0, i].Value.ToString(), 16);
                    // ACX200T uses its own frame prefix, and every other chip shares one. Both end
                    // with "0455" after the address from Int2Str.
                    if (TorsaRix.ChipName == "ACX200T")
                    {
                        status_sendCmd = "AAAF060003" + Int2Str(address) + "0455";
                    }
                    else
                    {
                        status_sendCmd = "AAD00500" + Int2Str(address) + "0455";
                    }
                    str_read = "";
                    err_msg = "";
                    // CalBcc rewrites the frame in place, so it runs after the frame is complete
                    // and before SendCmd.
                    CalBcc(ref status_sendCmd, false);
                    SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true);
                    // An empty reply counts as failure, and err_msg from SendCmd becomes the
                    // exception text.
                    if (str_read != "")
                    {
                        // The four reply bytes are joined in reverse order, giving the word most
                        // significant byte first. With AddrLength_USB_UART = 2 the shift is
                        // (2-1)*2 = 2, so characters 14, 12, 10, 8 are used, and reply data
                        // "78563412" at character 8 becomes "12345678". With 1 the shift is 0, and
                        // characters 12, 10, 8, 6 are used.
                        dataGridView2[2, i].Value = str_read.Substring((12 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((10 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((8 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((6 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2);
                    }
                    else
                        throw new Exception(err_msg);
                }
                ShowMessage("读取配置字成功", MessageType.Text, true);
            }
            catch (Exception ex)
            {
                ShowMessage("读取配置字失败 " + ex.Message, MessageType.Error, true);
            }
        }


        private void button34_Click(object sender, EventArgs e)
        {
            try
            {
                ShowMessage("写入配置字成功", MessageType.Pass, true);
            }
            catch (Exception ex)
            {
                ShowMessage("写入配置字失败 " + ex.Message, MessageType.Error, true);
            }

        }

        private void button44_Click_1(object sender, EventArgs e)
        {
            string filename = "";
                   
            // After the two header lines, at most 510 data lines fit. Slots left unassigned are
            // null and come out as empty lines at the end of the file.
            string[] linesSettingText = new string[512];
            try
            {
                saveFileDialog1.Filter = "nvr files (*.nvr)|*.nvr|" + "All files (*.*)|*.*";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                filename = saveFileDialog1.FileName;

                Int32 i = 0;

                // Four spaces follow the name; the loader splits on three, so its first field is
                // exactly the chip name.
                linesSettingText[i] = TorsaRix.ChipName + "    NVR配置表";
                i++;
                linesSettingText[i] = "地址";
                linesSettingText[i] += "             数据";
                linesSettingText[i] += "              配置项";
                linesSettingText[i] += "                          备注";


                for (int i2 = 0; i2 < dataGridView2.Rows.Count; i2++)
                {
                    // Same 0x800FC..0x801FC exclusion as the loader; the two must change together.
                    if (!(Convert.ToUInt32(dataGridView2[0, i2].Value.ToString(), 16) <= 0x801FC && Convert.ToUInt32(dataGridView2[0, i2].Value.ToString(), 16) >= 0x800FC))
                    {
                        i++;
                        // Fields are address, data (column 2), item (column 1) and remarks (column
                        // 5). Spaces inside each field are removed so that no field can contain
                        // the three-space separator the loader splits on.
                        linesSettingText[i] = dataGridView2[0, i2].Value.ToString().Replace(" ", "");
                        linesSettingText[i] += "   " + dataGridView2[2, i2].Value.ToString().Replace(" ", "");
                        linesSettingText[i] += "   " + dataGridView2[1, i2].Value.ToString().Replace(" ", "");
                        linesSettingText[i] += "              " + dataGridView2[5, i2].Value.ToString().Replace(" ", "");

                        // When Dic_CheckNAR has a key equal to this row's address text, the first
                        // string of its list is appended directly after the remarks with no
                        // separator. Dictionary keys are unique, so at most one string is
                        // appended.
                        foreach(KeyValuePair<string, List<string>> items in Dic_CheckNAR)
                        {
                            if (dataGridView2[0, i2].Value.ToString() == items.Key)
                            {
                                linesSettingText[i] += items.Value[0].ToString().Replace(" ", "");
                            }
                        }
                    }
                }
                System.IO.File.WriteAllLines(filename, linesSettingText);
                ShowMessage("保存配置文件成功", MessageType.Text, true);
            }
            catch (Exception ex)
            {
                ShowMessage("保存配置文件失败" + ex.Message, MessageType.Text, true);
            }
        }

        /// <summary>
        /// Sends one fixed frame with no address or data after CalBcc and shows the returned text.
        /// The reply is not checked, and exceptions are ignored.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            try
            {
                string status_sendCmd = "AAA30200000055";

                string msg = "进入Standby,无唤醒源";
                string err_msg = "";
                string str_read = "";
                CalBcc(ref status_sendCmd, false);
                SendCmd(status_sendCmd, ref err_msg, ref str_read, Timeout_Level2, true);
                ShowMessage(msg + " " + str_read, MessageType.Text, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the 32-bit hex value from textBox7 to the hex address in textBox6. Text that is
        /// not hex makes Convert.ToUInt32 throw into the catch before anything is sent.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            try
            {
                string address = textBox6.Text;
                string value = textBox7.Text;
                uint pos = Convert.ToUInt32(address, 16);
                uint value2 = Convert.ToUInt32(value, 16);
                // Any address for which ISbootAddr returns true is refused before a frame is
                // built.
                if (ISbootAddr(Int2Str(pos))) throw new Exception("读写地址错误!");
                string status_sendCmd = "";

                // ACX200T frames carry a fixed trailer after the address and value, while other
                // chips use a shorter frame ending in "55".
                if (TorsaRix.ChipName == "ACX200T")
                {
                    status_sendCmd = "AAA20C00" + Int2Str(pos) + Int2Str(value2) + "3204ff6155";
                }
                else
                {
                    status_sendCmd = "AAD70800" + Int2Str(pos) + Int2Str(value2) + "55";
                }

                string msg = "写数据";
                string err_msg = "";
                string str_read = "";

                CalBcc(ref status_sendCmd, false);
                SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true);

                // err_msg is shown whether or not SendCmd succeeded, and the reply content is not
                // checked.
                ShowMessage(msg + " " + err_msg, MessageType.Text, true);
            }
            catch (Exception ex)
            {
                ShowMessage("写数据错误 " + ex.Message + " 请确保输入的地址数据正确！", MessageType.Error, true);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Comnunication_Change();
        }
        /// <summary>
        /// Maps the interface chosen in comboBox1 to TorsaRix.CommunicationWay and, where needed,
        /// TorsaRix.Cmd_Key, then shows the controls for that mode. It reads TorsaRix.ChipName, so
        /// the chip must already be set.
        /// </summary>
        private void Comnunication_Change()
        {
            //通讯接口
            try
            {
                // For these three chips SPI and I2C both use Private-USB and differ only in
                // Cmd_Key, and USB means the HID path. Any other text, including "UART", selects
                // UART.
                if (TorsaRix.ChipName == "Tigeer" || TorsaRix.ChipName == "Cheetah" || TorsaRix.ChipName == "Lion")
                {
                    if (comboBox1.Text == "SPI")
                    {
                        TorsaRix.CommunicationWay = "Private-USB";
                        TorsaRix.Cmd_Key = "AAB001000255";
                    }
                    else if (comboBox1.Text == "I2C")
                    {
                        TorsaRix.CommunicationWay = "Private-USB";
                        TorsaRix.Cmd_Key = "AAB001000155";
                    }
                    else if (comboBox1.Text == "USB")
                    {
                        TorsaRix.CommunicationWay = "Hid-USB";
                    }
                    else
                    {
                        TorsaRix.CommunicationWay = "UART";
                    }
                }
                else
                {
                    // For every other chip USB means Private-USB, and the same Cmd_Key is set for
                    // both choices.
                    if (comboBox1.Text == "USB")
                    {
                        TorsaRix.CommunicationWay = "Private-USB";
                    }
                    else
                    {
                        TorsaRix.CommunicationWay = "UART";
                    }
                    TorsaRix.Cmd_Key = "AAB00800303231383736303755";

                }

                // UART shows the serial settings (comboBox2, comboBox3 and their labels) and hides
                // button30, while the two USB modes hide those settings and show button30. Only
                // the Private-USB branch shows label10 and textBox8, and no branch hides them
                // again.
                if (TorsaRix.CommunicationWay == "UART")
                {
                    comboBox7.Visible = true;
                    comboBox8.Visible = true;
                    button25.Visible = true;
                    button30.Visible = false;
                    label5.Visible = true;
                    comboBox2.Visible = true;
                    label6.Visible = true;
                    comboBox3.Visible = true;
                }
                else if (TorsaRix.CommunicationWay == "Private-USB")
                {                   
                    label5.Visible = false;
                    comboBox2.Visible = false;
                    label6.Visible = false;
                    comboBox3.Visible = false;
                    label10.Visible = true;
                    textBox8.Visible = true;

                    comboBox7.Visible = false;
                    comboBox8.Visible = false;
                    button25.Visible = false;
                    button30.Visible = true;
                    button30.Parent = null;
                }
                else
                {
                    comboBox7.Visible = false;
                    comboBox8.Visible = false;
                    button25.Visible = false;
                    button30.Visible = true;
                    button30.Parent = null;
                    label5.Visible = false;
                    comboBox2.Visible = false;
                    label6.Visible = false;
                    comboBox3.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
            }
        }
        /// <summary>
        /// Replaces comboBox11's items with the list in order. Chips without a materiel list pass a
        /// single "", which leaves one blank entry that button38_Click rejects.
        /// </summary>
        private void comboBox11_refresh(List<string> list)
        {
            comboBox11.Items.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                comboBox11.Items.Add(list[i]);
            }
        }
        /// <summary>
        /// Applies the chip chosen in comboBox10 (indices 0 to 6). Any other index changes nothing
        /// here, but Contract_Change still runs. Each branch sets TorsaRix fields before touching
        /// comboBox1, because selecting in comboBox1 runs Comnunication_Change, which reads
        /// TorsaRix.ChipName.
        /// </summary>
        private void ChipName_change()
        {
            //切换芯片型号
            if (comboBox10.SelectedIndex == 0)
            {
                TorsaRix.ChipName = "Tigeer";
                // These TorsaRix values feed Contract_Change at the end of this method and the
                // reply offsets used in read_NVR and readchipname.
                TorsaRix.AddrLength_USB_UART = 2;
                TorsaRix.HaveBcc = true;
                TorsaRix.Flash_Page = 512;

                //单串口
                comboBox1.Items.Clear();
                comboBox1.Items.Add("UART");
                // Selecting index 0 after Clear raises SelectedIndexChanged, so
                // Comnunication_Change runs for "UART".
                comboBox1.SelectedIndex = 0;
                comboBox3.Text = "115200";
                // ACH512_View runs after Comnunication_Change, so its argument decides the final
                // visibility of comboBox7, comboBox8 and button25.
                ACH512_View(true);
                newButton3.Visible = false;
                newButton2.Visible = false;
                newButton4.Visible = false;
                // readcfg gets this chip's configuration. NVR_materiel is kept on the form, and
                // readcfg_materiel fills dataGridView3 and Chip_FlashSize from it.
                readcfg(Tigger_cfg);
                NVR_materiel = NVR_String.NVR_materiel_Tigger;
                readcfg_materiel(NVR_materiel);
                comboBox11_refresh(NVR_String.list_Tigger);
                label22.Visible = false;
                comboBox13.Visible = false;
            }
            else if (comboBox10.SelectedIndex == 1)
            {
                TorsaRix.ChipName = "Cheetah";
                TorsaRix.AddrLength_USB_UART = 2;
                TorsaRix.HaveBcc = true;
                TorsaRix.Flash_Page = 512;

                //单串口with USB
                comboBox1.Items.Clear();
                comboBox1.Items.Add("UART");
                comboBox1.Items.Add("USB");
                comboBox1.SelectedIndex = 0;
                comboBox3.Text = "115200";
                ACH512_View(true);
                newButton3.Visible = false;
                newButton2.Visible = false;
                newButton4.Visible = false;
                readcfg(Cheetah_cfg);
                NVR_materiel = NVR_String.NVR_materiel_Cheetah;
                readcfg_materiel(NVR_materiel);
                comboBox11_refresh(NVR_String.list_Cheetah);
                label22.Visible = false;
                comboBox13.Visible = false;
            }
            else if (comboBox10.SelectedIndex == 2)
            {
                TorsaRix.ChipName = "ACH512";
                // A one-byte address field without BCC selects the third case in Contract_Change
                // and removes the reply offset shift used in read_NVR.
                TorsaRix.AddrLength_USB_UART = 1;
                TorsaRix.HaveBcc = false;
                TorsaRix.Flash_Page = 512;

                comboBox1.Items.Clear();
                comboBox1.Items.Add("UART");
                comboBox1.Items.Add("USB");
                comboBox1.SelectedIndex = 0;
                comboBox3.Text = "115200";
                ACH512_View(false);
                newButton3.Visible = false;
                newButton2.Visible = false;
                newButton4.Visible = false;
                readcfg(Owlv4_cfg);
                // The one-element array holds an empty line, which readcfg_materiel skips, so
                // dataGridView3 ends up cleared with no rows.
                readcfg_materiel(new string[] { "" });
                comboBox11_refresh(new List<string>() { "" });
                label22.Visible = false;
                comboBox13.Visible = false;
            }
            else if (comboBox10.SelectedIndex == 3)
            {
                TorsaRix.ChipName = "ACL16";
                TorsaRix.AddrLength_USB_UART = 1;
                TorsaRix.HaveBcc = false;
                TorsaRix.Flash_Page = 512;
                comboBox1.Items.Clear();
                comboBox1.Items.Add("UART");
                comboBox1.Items.Add("USB");
                comboBox1.SelectedIndex = 0;               
                comboBox3.Text = "115200";
                ACH512_View(false);
                newButton3.Visible = false;
                newButton2.Visible = false;
                newButton4.Visible = false;
                readcfg_materiel(new string[] { "" });
                readcfg(Owlv4_cfg);
                comboBox11_refresh(new List<string>() { "" });
                label22.Visible = false;
                comboBox13.Visible = false;
            }
            else if (comboBox10.SelectedIndex == 4)
            {
                TorsaRix.ChipName = "ACX200T";
                TorsaRix.AddrLength_USB_UART = 1;
                TorsaRix.HaveBcc = false;
                TorsaRix.Flash_Page = 512;
                comboBox1.Items.Clear();
                comboBox1.Items.Add("UART");
                comboBox1.SelectedIndex = 0;
                comboBox3.Text = "115200";
                ACH512_View(false);
                // ACX200T hides the ACH512_View group, then shows four of those controls again
                // along with the three newButtons.
                panel14.Visible = true;
                panel15.Visible = true;
                button27.Visible = true;
                button11.Visible = true;
                newButton3.Visible = true;
                newButton2.Visible = true;
                newButton4.Visible = true;
                readcfg_materiel(new string[] { "" });
                readcfg(ACX200T_cfg);
                comboBox11_refresh(new List<string>() { "" });
                label22.Visible = false;
                comboBox13.Visible = false;
            }
            else if (comboBox10.SelectedIndex == 5)
            {
                // Spider_v2 never calls ACH512_View, so that group keeps whatever visibility the
                // previous chip left. It is the only chip with a 256-byte flash page and the only
                // one that shows label22 and comboBox13.
                TorsaRix.ChipName = "Spider_v2";
                TorsaRix.AddrLength_USB_UART = 2;
                TorsaRix.HaveBcc = true;
                TorsaRix.Flash_Page = 256;
                comboBox1.Items.Clear();
                comboBox1.Items.Add("UART");
                comboBox1.Items.Add("USB");
                comboBox1.SelectedIndex = 0;
                comboBox3.Text = "115200";
                panel14.Visible = true;
                panel15.Visible = true;
                button27.Visible = true;
                button11.Visible = true;
                newButton3.Visible = true;
                newButton2.Visible = true;
                newButton4.Visible = true;
                readcfg_materiel(new string[] { "" });
                readcfg(Owlv4_cfg);
                comboBox11_refresh(new List<string>() { "" });
                label22.Visible = true;
                comboBox13.Visible = true;
            }
            else if (comboBox10.SelectedIndex == 6)
            {
                TorsaRix.ChipName = "Lion";
                TorsaRix.AddrLength_USB_UART = 2;
                TorsaRix.HaveBcc = true;
                TorsaRix.Flash_Page = 512;

                comboBox1.Items.Clear();
                comboBox1.Items.Add("UART");
                comboBox1.Items.Add("USB");
                comboBox1.SelectedIndex = 0;
                comboBox3.Text = "115200";
                ACH512_View(true);
                newButton3.Visible = false;
                newButton2.Visible = false;
                newButton4.Visible = false;
                readcfg(Lion_cfg);
                NVR_materiel = NVR_String.NVR_materiel_Lion;
                readcfg_materiel(NVR_materiel);
                comboBox11_refresh(NVR_String.list_Lion);
                label22.Visible = false;
                comboBox13.Visible = false;
            }
            // Recomputes frame data lengths from the address length and BCC flag just set.
            Contract_Change();

        }
        /// <summary>
        /// Shows or hides one fixed group of controls together, and callers may re-show single
        /// members afterwards.
        /// </summary>
        private void ACH512_View(bool isVisible)
        {
            button8.Visible = isVisible;
            panel13.Visible = isVisible;
            button16.Visible = isVisible;
            panel12.Visible = isVisible;
            button18.Visible = isVisible;
            button21.Visible = isVisible;
            button20.Visible = isVisible;
            panel14.Visible = isVisible;
            panel15.Visible = isVisible;
            button11.Visible = isVisible;
            panel16.Visible = isVisible;
            button22.Visible = isVisible;
            button27.Visible = isVisible;
            comboBox7.Visible = isVisible;
            comboBox8.Visible = isVisible;
            button25.Visible = isVisible;
            button12.Visible = isVisible;
        }

        private void button31_Click(object sender, EventArgs e)
        {
            try
            {
                string status_sendCmd = "AAAB000055";

                string msg = "GetSN";
                string err_msg = "";
                string str_read = "";
                CalBcc(ref status_sendCmd, false);
                SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true);
                ShowMessage(msg + " " + err_msg, MessageType.Text, true);
            }
            catch
            {
            }
        }

        private void comboBox9_SelectedIndexChanged(object sender, EventArgs e)
        {
            Contract_Change();
        }

        /// <summary>
        /// Derives per-frame payload sizes from the frame length in textBox8 (UART) and
        /// USB_DataLength_Write (USB). With textBox8 = "64", a two-byte address with BCC gives 64 -
        /// 8 - 2 = 54. A one-byte address without BCC gives 64 - 7 - 1 - 2 = 54 for UART and
        /// USB_DataLength_Write - 8 for USB. A two-byte address without BCC matches no branch and
        /// keeps the old values, and text that is not numeric makes Convert.ToInt16 throw.
        /// </summary>
        private void Contract_Change()
        {
            if (TorsaRix.AddrLength_USB_UART == 2 & TorsaRix.HaveBcc)
            {
                TorsaRix.UART_DataLength = Convert.ToInt16(textBox8.Text) - 8 - TorsaRix.AddrLength_USB_UART;
                TorsaRix.USB_DataLength = USB_DataLength_Write - 8 - TorsaRix.AddrLength_USB_UART;

            }
            else if ((TorsaRix.AddrLength_USB_UART == 1 & TorsaRix.HaveBcc))
            {
                TorsaRix.UART_DataLength = Convert.ToInt16(textBox8.Text) - 8 - TorsaRix.AddrLength_USB_UART;
                TorsaRix.USB_DataLength = USB_DataLength_Write - 8 - TorsaRix.AddrLength_USB_UART;
            }
            else if ((TorsaRix.AddrLength_USB_UART == 1 & !TorsaRix.HaveBcc))
            {
                TorsaRix.UART_DataLength = Convert.ToInt16(textBox8.Text) - 7 - TorsaRix.AddrLength_USB_UART - 2;
                TorsaRix.USB_DataLength = USB_DataLength_Write - 7 - TorsaRix.AddrLength_USB_UART;
            }
        }
        /// <summary>
        /// Opens the channel named by CommunicationWay, and any other value opens nothing.
        /// </summary>
        private void OpenDevice()
        {
            if (TorsaRix.CommunicationWay == "UART")
            {
                OpenUart();
            }
            else if (TorsaRix.CommunicationWay == "Hid-USB")
            {
                Open_USB();
            }
            else if (TorsaRix.CommunicationWay == "Private-USB")
            {
                Open_I2CSPI();
            }
        }
        /// <summary>
        /// Closes the active channel, then always resets the connect controls and clears connect,
        /// even when no branch matched.
        /// </summary>
        private void CloseDevice()
        {
            if (TorsaRix.CommunicationWay == "UART")
            {
                serialPort1.Close();
            }
            else if (TorsaRix.CommunicationWay == "Hid-USB")
            {
                hid.StopAutoConnect();
            }
            else if (TorsaRix.CommunicationWay == "Private-USB")
            {
                I2C_USB.CUsbDevice.CloseDevice();
            }
            Connect_Status_Control(false);

            connect = false;
        }
        /// <summary>
        /// The parameter shadows the form's connect field, so only the argument is read here. While
        /// connected, the interface, chip and serial selectors are locked, since their handlers
        /// would rewrite TorsaRix settings under an open channel.
        /// </summary>
        private void Connect_Status_Control(bool connect)
        {
            if (connect)
            {
                button53.Text = "断开";
                ShowMessage("设备已连接！当前芯片信息：", MessageType.Text, true);

                comboBox1.Enabled = false;
                comboBox10.Enabled = false;
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
            }
            else
            {
                button53.Text = "连接";
                ShowMessage("设备已断开！", MessageType.Text, true);

                comboBox1.Enabled = true;
                comboBox10.Enabled = true;
                comboBox2.Enabled = true;
                comboBox3.Enabled = true;
            }
        }
        /// <summary>
        /// Empty text is replaced with "0". That assignment raises TextChanged again, and the
        /// nested call parses "0" before this call continues. Text that is not numeric is reported,
        /// and framelength and the lengths keep their old values.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBox8.Text == "") textBox8.Text = "0";
                framelength = Convert.ToInt32(textBox8.Text);
                Contract_Change();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
            }
        }

        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChipName_change();
        }

        /// <summary>
        /// Writes two fixed words in order, using the same frame layout for both. The second is
        /// sent only after the first succeeds, and any failure shows the log message and an error
        /// dialog.
        /// </summary>
        private void button35_Click_1(object sender, EventArgs e)
        {
            int count=0;
            //Fp400keu8
            try
            {
                string address = "00080300";
                string value = "7FFCFBFD";
                uint addr = Convert.ToUInt32(address, 16);
                uint value2 = Convert.ToUInt32(value, 16);

                string status_sendCmd = "AADD0C00" + Int2Str(addr) + Int2Str(value2) + "FDAB231555";
                string msg = "修改NVR，地址：0x" + address + "  数值：0x" + value;
                string str_read = "";
                string err_msg = "";

                CalBcc(ref status_sendCmd, false);
                if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                {
                    count++;
                    throw new Exception(msg + " " + err_msg);
                }

                address = "00080220";
                value = "00800200";
                addr = Convert.ToUInt32(address, 16);
                value2 = Convert.ToUInt32(value, 16);
                status_sendCmd = "AADD0C00" + Int2Str(addr) + Int2Str(value2) + "FDAB231555";
                msg = "修改NVR，地址：0x" + address + "  数值：0x" + value;
                str_read = "";
                err_msg = "";
                CalBcc(ref status_sendCmd, false);
                if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                {
                    count++;
                    throw new Exception(msg + " " + err_msg);
                }
                if (count == 0)
                {
                    MessageBox.Show("FP400KEU8(32)数据写入成功！", "完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message + " 请确保输入的地址数据正确！", MessageType.Error, true);
                MessageBox.Show("FP400KEU8(32)数据写入失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Writes one fixed word at 0x00080300. button37_Click differs from this only in the value
        /// and the dialog text.
        /// </summary>
        private void button36_Click(object sender, EventArgs e)
        {
            try
            {
                string address = "00080300";
                string value = "7FFCFBFD";
                uint addr = Convert.ToUInt32(address, 16);
                uint value2 = Convert.ToUInt32(value, 16);

                string status_sendCmd = "AADD0C00" + Int2Str(addr) + Int2Str(value2) + "FDAB231555";
                string msg = "修改NVR，地址：0x" + address + "  数值：0x" + value;
                string str_read = "";
                string err_msg = "";

                CalBcc(ref status_sendCmd, false);
                if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                {
                    throw new Exception(msg + " " + err_msg);
                }
                MessageBox.Show("FP401KEU8(32)数据写入成功！", "完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message + " 请确保输入的地址数据正确！", MessageType.Error, true);
                MessageBox.Show("FP401KEU8(32)数据写入失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button37_Click(object sender, EventArgs e)
        {
            try
            {
                string address = "00080300";
                string value = "7FFCFFFD";
                uint addr = Convert.ToUInt32(address, 16);
                uint value2 = Convert.ToUInt32(value, 16);

                string status_sendCmd = "AADD0C00" + Int2Str(addr) + Int2Str(value2) + "FDAB231555";
                string msg = "修改NVR，地址：0x" + address + "  数值：0x" + value;
                string str_read = "";
                string err_msg = "";

                CalBcc(ref status_sendCmd, false);
                if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                {
                    throw new Exception(msg + " " + err_msg);
                }
                MessageBox.Show("FP401REU8(64)数据写入成功！", "完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message + " 请确保输入的地址数据正确！", MessageType.Error, true);
                MessageBox.Show("FP401REU8(64)数据写入失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Rebuilds dataGridView3 from the given lines and adds flash sizes to Chip_FlashSize.
        /// Spaces and tabs are removed first, and blank lines and lines starting with "#" are
        /// skipped.
        /// </summary>
        private void readcfg_materiel(string[] filelines)
        {
            string linesSettingText = "";    
            int[] index = new int[4] { 0, 0, 0, 0 };
            string[] res = new string[6];  

            try
            {
                dataGridView3.Rows.Clear();
                Int32 i = 0;
                while (i < filelines.Length)
                {
                    linesSettingText = filelines[i].Replace(" ", "").Replace("\t", "");
                    if (linesSettingText == "")
                    { }
                    else
                    {
                        if (linesSettingText.Substring(0, 1) == "#")
                        {

                        }
                        else
                        {
                            // Each data line needs at least four '@'. With fewer, IndexOf returns
                            // -1 and Substring throws, so the catch stops all remaining lines and
                            // keeps the rows added so far.
                            index[0] = linesSettingText.IndexOf('@', 0);
                            index[1] = linesSettingText.IndexOf('@', index[0] + 1);
                            index[2] = linesSettingText.IndexOf('@', index[1] + 1);
                            index[3] = linesSettingText.IndexOf('@', index[2] + 1);

                            // Column 0 is the 1-based position in filelines, so skipped lines
                            // still count: a data line after one comment line gets "2".
                            // "A@B@C@D@E@F" fills columns 1 to 5 with A, B, C, D and "E@F", since
                            // everything after the fourth '@' is kept.
                            res[0] = (i + 1).ToString();
                            res[1] = linesSettingText.Substring(0, index[0]);
                            res[2] = linesSettingText.Substring(index[0] + 1, index[1] - index[0] - 1);
                            res[3] = linesSettingText.Substring(index[1] + 1, index[2] - index[1] - 1);
                            res[4] = linesSettingText.Substring(index[2] + 1, index[3] - index[2] - 1);
                            res[5] = linesSettingText.Substring(index[3] + 1);
                            // The row is added before the cap below, so the grid shows the size as
                            // written, and only Chip_FlashSize gets the capped value.
                            dataGridView3.Rows.Add(res);

                            // Only the first line for a given name sets its flash size, and later
                            // duplicates are ignored. Sizes above 512 are stored as "512", and
                            // text that is not numeric or exceeds the Int16 range throws.
                            if (!Chip_FlashSize.ContainsKey(res[1]))
                            {
                                if(Convert.ToInt16(res[3]) > 512)
                                    res[3] = "512";
                                Chip_FlashSize.Add(res[1], res[3]);
                            }
                        }
                    }
                    i++;
                }
                // Columns 0 to 4 become read-only. Column 5 is hidden, and button38_Click reads it
                // as the data to write.
                dataGridView3.Columns[0].ReadOnly = true;
                dataGridView3.Columns[1].ReadOnly = true;
                dataGridView3.Columns[2].ReadOnly = true;
                dataGridView3.Columns[3].ReadOnly = true;
                dataGridView3.Columns[4].ReadOnly = true;
                dataGridView3.Columns[5].Visible = false;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
            }
        }

        /// <summary>
        /// Writes the NVR data stored for the materiel chosen in comboBox11, then the chip name
        /// derived from it, then verifies the chip.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            try
            {
                //--------find address and data--------//
                if (comboBox11.Text == "")
                {
                    ShowMessage("请选择要操作的芯片型号！", MessageType.Text, true);
                    return;
                }
                string data = "";
                string chipname;
                // The loop does not stop at a match, so with duplicate names the last matching
                // row's data is used.
                for (int i2 = 0; i2 < dataGridView3.RowCount; i2++)
                {
                    if (comboBox11.Text == dataGridView3.Rows[i2].Cells[1].Value.ToString())
                    {
                        data = dataGridView3.Rows[i2].Cells[5].Value.ToString();
                    }
                }
                if (data == "")
                {
                    ShowMessage("无此芯片信息", MessageType.Text, true);
                    return;
                }
                // The chip name written is the text after "ACM32F", or otherwise after the first
                // five characters, so "ACM32F403" gives "403". Text shorter than six characters
                // makes Substring throw into the catch.
                if (comboBox11.Text.Substring(0,6) == "ACM32F" )
                {
                    chipname = comboBox11.Text.Substring(6, comboBox11.Text.Length - 6);
                }
                else
                {
                    chipname = comboBox11.Text.Substring(5, comboBox11.Text.Length - 5);
                }

                //-----------write--------------//
                if (Write_NVR_data(data) && Write_Chip_Name(chipname) && CheckChipMsg())
                {
                    // The count rises only when the data write, name write and CheckChipMsg all
                    // return true. && stops at the first false, so later steps are then skipped.
                    write_OK_count++;
                    label19.Text = "成功次数： " + write_OK_count;
                    MessageBox.Show(comboBox11.Text + " 数据写入成功！", "完成", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    MessageBox.Show(comboBox11.Text + " 数据写入或校验失败！详见log.txt！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
                MessageBox.Show(comboBox11.Text + " 数据写入失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button39_Click(object sender, EventArgs e)
        {
            readchipname(true);
        }
        /// <summary>
        /// Reads the words at 0x802D0 and 0x802D4, converts each with AsciiToStr and appends them
        /// to "ACM32F". The frame prefix is the same for every chip. Any exception, including a
        /// failed send, makes it return "".
        /// </summary>
        private string readchipname(bool isshow = false)
        {
            string str_readchinname;
            try
            {
                uint address = 0x802D0;
                string status_sendCmd = "AAD00500" + Int2Str(address) + "0455";
                string str_read = "";
                string err_msg = "";
                CalBcc(ref status_sendCmd, false);
                str_readchinname = "ACM32F";
                if (SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true))
                {
                    // Characters 4-5 of the reply must be "04". Otherwise this word is skipped
                    // silently, and the name is built from what remains.
                    if (str_read.Substring(4, 2) == "04")
                    {
                        string temp = str_read.Substring((12 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((10 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((8 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((6 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2);
                       
                        str_readchinname = str_readchinname + AsciiToStr(Convert.ToUInt32(temp, 16));
                    }
                }
                else
                {
                    throw new Exception("读芯片型号错误：返回值错误！");
                }

                address = 0x802D4;
                status_sendCmd = "AAD00500" + Int2Str(address) + "0455";
                str_read = "";
                err_msg = "";
                CalBcc(ref status_sendCmd, false);
                if (SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true))
                {
                    if (str_read.Substring(4, 2) == "04")
                    {
                        string temp = str_read.Substring((12 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((10 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((8 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                            + str_read.Substring((6 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2);

                        str_readchinname = str_readchinname + AsciiToStr(Convert.ToUInt32(temp, 16));
                    }
                }
                else
                {
                    throw new Exception("读芯片型号错误：返回值错误！");
                }
                // When the text after "ACM32F" begins with "G", the name becomes "ACM32G..."
                // instead. NUL characters are removed only for the message, and the returned
                // string keeps them.
                str_readchinname = str_readchinname.Replace("ACM32FG", "ACM32G");
                if (isshow) ShowMessage("芯片型号读取成功，当前芯片型号为： " + str_readchinname.Replace("\0", ""), MessageType.Text, true);
                return str_readchinname;
                
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Erases 128 KB starting at 0x10020000 with one page-erase frame per 512-byte page.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            try
            {
                //页擦128KB
                uint address = 0x10020000;
                string status_sendCmd = "AAD30400" + Int2Str(address) + "55";
                string msg = "页擦128KB";
                string err_msg = "";
                string str_read = "";
                ShowMessage(msg + "开始...", MessageType.Text, true);
                // 256 pages of 512 bytes from 0x10020000 cover 128 KB, and the last page starts at
                // 0x1003FE00. The address moves on only after the command is built, so the first
                // command uses the start address. The step is fixed at 512 whatever
                // TorsaRix.Flash_Page holds.
                for (int i = 0; i < 256; i++)
                {
                    status_sendCmd = "AAD30400" + Int2Str(address) + "55";
                    address += 512;
                    CalBcc(ref status_sendCmd, false);
                    if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                    {
                        throw new Exception(msg + "失败!" + err_msg);
                    }
                    // The status byte at character 6, shifted by the address length, must be "00".
                    // Any other value stops the erase at that page, and earlier pages stay erased.
                    if (str_read.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                    {
                        throw new Exception(msg + "失败!返回值错误！");
                    }

                    // DoEvents keeps the form responsive during the 256 blocking sends, and it
                    // also lets other handlers run mid-erase.
                    Application.DoEvents();
                }
                ShowMessage(msg + "成功!", MessageType.Text, true);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
            }
        }

        /// <summary>
        /// Runs the NVR check sequence and returns early when Dic_CheckNAR has no entries. read_NVR
        /// catches its own failures, so the later checks still run on whatever dataGridView2 holds.
        /// The table refresh, UID read and log write follow the checks.
        /// </summary>
        private void button32_Click_1(object sender, EventArgs e)
        {
            try
            {
                if(Dic_CheckNAR.Count == 0)
                {
                    ShowMessage("当前NVR没有需要Check的项", MessageType.Text, true);
                    return;
                }
                read_NVR();
                CheckIP_Compare();
                CheckNVR_Compare("", true); //检查项
                CheckNVR_CRC();
                CheckNVR_DataIsNot(true);
                RefreshNVR_Table();
                GetUID("", true);
                Write_NVR_Log();
            }
            catch(Exception ex)
            {
                ShowMessage("Check NVR 失败 " + ex.Message, MessageType.Error, true);
            }
        }
    }
}
