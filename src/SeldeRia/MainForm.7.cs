using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SeldeRia
{
    public partial class MainForm : Form
    {
        // Package data and chip name sent by the last Write_NVR_data and Write_Chip_Name calls;
        // CheckChipMsg reads exactly these back.
        private string NVR_data_Written = "";
        private string ChipName_Written = "";

        /// <summary>
        /// Fills dataGridView2 from a config table of lines "addr @ name @ value @ remark @ check @ R"
        /// (the trailing R is optional) and rebuilds Dic_CheckNAR from the check fields. Grid
        /// columns: 0 address as written in the table, 1 name, 2 value, 3 check, 4 check result,
        /// 5 remark. Blank lines are skipped. Errors are caught and shown.
        /// </summary>
        private void readcfg(string[] cfg)
        {
            string[] res = new string[6];
            string[] fields;

            try
            {
                dataGridView2.Rows.Clear();
                Dic_CheckNAR.Clear();
                for (int i = 0; i < cfg.Length; i++)
                {
                    if (cfg[i].Trim() == "") continue;

                    // Trim also removes tabs and the full-width space some names end with.
                    fields = cfg[i].Split('@');
                    for (int k = 0; k < fields.Length; k++)
                    {
                        fields[k] = fields[k].Trim();
                    }

                    res[0] = fields[0];
                    res[1] = fields.Length > 1 ? fields[1] : "";
                    res[2] = fields.Length > 2 ? fields[2] : "";
                    res[3] = fields.Length > 4 ? fields[4] : "";
                    // Column 4 starts as an empty string, not null: Write_NVR_Log calls ToString on it.
                    res[4] = "";
                    res[5] = fields.Length > 3 ? fields[3] : "";
                    dataGridView2.Rows.Add(res);

                    // The key is the address text as in the table (case kept), the same text as
                    // column 0, so grid rows and dictionary entries match by string.
                    if (res[3] != "")
                    {
                        Dic_CheckNAR[res[0]] = new List<string> { res[3], "" };
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error, true);
            }
        }

        /// <summary>
        /// Check "IP1": the value must equal the one the package table gives this address for the
        /// chip in hand. The package row is the last dataGridView3 row whose column 1 equals the
        /// chip name read from the chip; its hidden column 5 holds "0xADDR=0xVALUE &amp; ..." pairs.
        /// No such row or no pair for the address counts as a failure.
        /// </summary>
        private void CheckIP_Compare()
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, List<string>> item in Dic_CheckNAR)
            {
                if (item.Value[0] == "IP1") keys.Add(item.Key);
            }
            // The chip is asked for its name only when the table has an IP1 entry.
            if (keys.Count == 0) return;

            string chipname = readchipname(false).Replace("\0", "");
            string data = "";
            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
                if (dataGridView3.Rows[i].IsNewRow) continue;
                if (chipname != "" && Convert.ToString(dataGridView3.Rows[i].Cells[1].Value) == chipname)
                {
                    data = Convert.ToString(dataGridView3.Rows[i].Cells[5].Value);
                }
            }

            foreach (string key in keys)
            {
                string result = "false";
                try
                {
                    uint addr = Convert.ToUInt32(key, 16);
                    string[] pairs = data.Replace(" ", "").Replace("\t", "").Split('&');
                    for (int k = 0; k < pairs.Length; k++)
                    {
                        string[] pair = pairs[k].Split('=');
                        if (pair.Length != 2) continue;
                        string pair_addr = pair[0].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? pair[0].Substring(2) : pair[0];
                        string pair_value = pair[1].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? pair[1].Substring(2) : pair[1];
                        if (Convert.ToUInt32(pair_addr, 16) != addr) continue;

                        for (int i = 0; i < dataGridView2.Rows.Count; i++)
                        {
                            if (Convert.ToString(dataGridView2[0, i].Value) == key)
                            {
                                uint value = Convert.ToUInt32(Convert.ToString(dataGridView2[2, i].Value).Replace(" ", ""), 16);
                                result = (value == Convert.ToUInt32(pair_value, 16)) ? "true" : "false";
                            }
                        }
                        break;
                    }
                }
                catch (Exception)
                {
                    // A value that is not hex counts as a failure.
                    result = "false";
                }
                Dic_CheckNAR[key][1] = result;
            }
        }

        /// <summary>
        /// Checks that are eight hex digits: the value must equal the check. addr "" checks every
        /// such address, otherwise only the one given (compared as a number). With show each
        /// failure is logged.
        /// </summary>
        private void CheckNVR_Compare(string addr, bool show)
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, List<string>> item in Dic_CheckNAR)
            {
                if (!Regex.IsMatch(item.Value[0], "^[0-9A-Fa-f]{8}$")) continue;
                if (addr != "" && Convert.ToUInt32(addr, 16) != Convert.ToUInt32(item.Key, 16)) continue;
                keys.Add(item.Key);
            }

            foreach (string key in keys)
            {
                string expect = Dic_CheckNAR[key][0];
                string value = "";
                string result = "false";
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView2[0, i].Value) == key)
                    {
                        value = Convert.ToString(dataGridView2[2, i].Value).Replace(" ", "");
                    }
                }
                try
                {
                    result = (Convert.ToUInt32(value, 16) == Convert.ToUInt32(expect, 16)) ? "true" : "false";
                }
                catch (Exception)
                {
                    result = "false";
                }
                Dic_CheckNAR[key][1] = result;

                if (show && result == "false")
                {
                    ShowMessage("Check NVR失败，地址：0x" + key + "  预设值：0x" + expect.ToUpper() + "  读取值：0x" + value, MessageType.Error, true);
                }
            }
        }

        /// <summary>
        /// Check "CRC_Result": the four "CRCdata" words, in table order and each low byte first,
        /// give 16 bytes; crc = calcrc(bytes, 0xFFFF, 16). The result word must hold crc in its
        /// low 16 bits and ~crc in its high 16 bits. The CRCdata entries themselves get no result.
        /// </summary>
        private void CheckNVR_CRC()
        {
            List<byte> data = new List<byte>();
            List<string> keys = new List<string>();
            bool dataOK = true;

            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                string key = Convert.ToString(dataGridView2[0, i].Value);
                if (!Dic_CheckNAR.ContainsKey(key)) continue;
                if (Dic_CheckNAR[key][0] == "CRCdata")
                {
                    try
                    {
                        uint word = Convert.ToUInt32(Convert.ToString(dataGridView2[2, i].Value).Replace(" ", ""), 16);
                        data.Add((byte)word);
                        data.Add((byte)(word >> 8));
                        data.Add((byte)(word >> 16));
                        data.Add((byte)(word >> 24));
                    }
                    catch (Exception)
                    {
                        dataOK = false;
                    }
                }
                else if (Dic_CheckNAR[key][0] == "CRC_Result")
                {
                    keys.Add(key);
                }
            }
            if (keys.Count == 0) return;

            int crc = calcrc(data.ToArray(), 0xFFFF, data.Count);
            uint low = (uint)crc & 0xFFFF;
            uint high = (uint)(~crc) & 0xFFFF;

            foreach (string key in keys)
            {
                string result = "false";
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView2[0, i].Value) != key) continue;
                    try
                    {
                        uint word = Convert.ToUInt32(Convert.ToString(dataGridView2[2, i].Value).Replace(" ", ""), 16);
                        result = (dataOK && (word & 0xFFFF) == low && (word >> 16) == high) ? "true" : "false";
                    }
                    catch (Exception)
                    {
                        result = "false";
                    }
                }
                Dic_CheckNAR[key][1] = result;
            }
        }

        /// <summary>
        /// Check "DataISNOT": the high 16 bits are the inverse of the low 16 bits. Check
        /// "NOTOFxxxxxxxx": the word is the bitwise inverse of the value at address xxxxxxxx
        /// (an address missing from the table fails). With show each failure is logged.
        /// </summary>
        private void CheckNVR_DataIsNot(bool show)
        {
            // Address -> value text of every grid row, for the NOTOF partner look-up.
            Dictionary<uint, string> values = new Dictionary<uint, string>();
            Dictionary<string, string> texts = new Dictionary<string, string>();
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                string key = Convert.ToString(dataGridView2[0, i].Value);
                string value = Convert.ToString(dataGridView2[2, i].Value).Replace(" ", "");
                texts[key] = value;
                try
                {
                    values[Convert.ToUInt32(key, 16)] = value;
                }
                catch (Exception)
                {
                }
            }

            List<string> keys = new List<string>(Dic_CheckNAR.Keys);
            foreach (string key in keys)
            {
                string check = Dic_CheckNAR[key][0];
                string value = texts.ContainsKey(key) ? texts[key] : "";
                if (check == "DataISNOT")
                {
                    string result;
                    try
                    {
                        uint word = Convert.ToUInt32(value, 16);
                        result = ((word >> 16) == (~word & 0xFFFF)) ? "true" : "false";
                    }
                    catch (Exception)
                    {
                        result = "false";
                    }
                    Dic_CheckNAR[key][1] = result;
                    if (show && result == "false")
                    {
                        ShowMessage("Check NVR失败，地址：0x" + key + "  数据：0x" + value + "  高低位取反不通过!", MessageType.Error, true);
                    }
                }
                else if (check.StartsWith("NOTOF"))
                {
                    string result = "false";
                    string other = check.Length >= 13 ? check.Substring(5, 8) : check.Substring(5);
                    try
                    {
                        uint word = Convert.ToUInt32(value, 16);
                        uint otherAddr = Convert.ToUInt32(other, 16);
                        if (values.ContainsKey(otherAddr))
                        {
                            result = (word == ~Convert.ToUInt32(values[otherAddr], 16)) ? "true" : "false";
                        }
                    }
                    catch (Exception)
                    {
                        result = "false";
                    }
                    Dic_CheckNAR[key][1] = result;
                    if (show && result == "false")
                    {
                        ShowMessage("Check NVR失败，地址：0x" + key + "  取反地址：0x" + other + "  两地址数据不是取反关系!", MessageType.Error, true);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each Dic_CheckNAR result into column 4 of its row. Rows whose result is "false"
        /// turn red, all others white.
        /// </summary>
        private void RefreshNVR_Table()
        {
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                if (dataGridView2.Rows[i].IsNewRow) continue;
                string key = Convert.ToString(dataGridView2[0, i].Value);
                if (Dic_CheckNAR.ContainsKey(key))
                {
                    dataGridView2[4, i].Value = Dic_CheckNAR[key][1];
                    dataGridView2.Rows[i].DefaultCellStyle.BackColor = (Dic_CheckNAR[key][1] == "false") ? Color.Red : Color.White;
                }
                else
                {
                    dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Joins the four ChipUID words of the grid (the "CRCdata" rows, or where the table tags
        /// none the rows named ChipUID0-3) in table order as 32 hex digits after head. With show
        /// the UID is logged. Returns "" when the table has no four UID words or one is not hex.
        /// </summary>
        private string GetUID(string head, bool show)
        {
            List<string> words_tag = new List<string>();
            List<string> words_name = new List<string>();
            try
            {
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (dataGridView2.Rows[i].IsNewRow) continue;
                    string key = Convert.ToString(dataGridView2[0, i].Value);
                    string name = Convert.ToString(dataGridView2[1, i].Value);
                    string value = Convert.ToString(dataGridView2[2, i].Value).Replace(" ", "");
                    if (Dic_CheckNAR.ContainsKey(key) && Dic_CheckNAR[key][0] == "CRCdata")
                    {
                        words_tag.Add(Convert.ToUInt32(value, 16).ToString("X8"));
                    }
                    if (name.StartsWith("ChipUID"))
                    {
                        words_name.Add(Convert.ToUInt32(value, 16).ToString("X8"));
                    }
                }
                List<string> words = (words_tag.Count == 4) ? words_tag : words_name;
                if (words.Count != 4)
                {
                    throw new Exception("当前NVR表格中没有ChipUID");
                }

                string uid = head + string.Join("", words.ToArray());
                if (show) ShowMessage("芯片UID：" + uid, MessageType.Text, true);
                return uid;
            }
            catch (Exception ex)
            {
                if (show) ShowMessage("读取UID失败 " + ex.Message, MessageType.Error, true);
                return "";
            }
        }

        /// <summary>
        /// Keeps the image in DataBuff_boot, reads image.Length bytes from address 0 and compares.
        /// Returns "" when all match, else the first differing address; a failed read returns its
        /// message.
        /// </summary>
        private string Downld_boot_Check(byte[] image)
        {
            try
            {
                Array.Copy(image, DataBuff_boot, image.Length);
                DataBuff_boot_Len = image.Length;
                if (image.Length == 0) return "";

                byte[] flashbyte = strToHexByte(read_flash(0, (uint)image.Length, false));
                for (int i = 0; i < image.Length; i++)
                {
                    // A short read differs at its first missing byte.
                    if (i >= flashbyte.Length || flashbyte[i] != DataBuff_boot[i])
                    {
                        return "地址0x" + i.ToString("X8") + "数据不一致";
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes every "0xADDR=0xVALUE" pair of '&amp;'-separated package data with the privileged
        /// write (AADD, key FDAB2315) of button35. Stops at the first failure, logs it and returns
        /// false. The data is kept for CheckChipMsg.
        /// </summary>
        private bool Write_NVR_data(string data)
        {
            string msg = "修改NVR";
            try
            {
                NVR_data_Written = data;
                string[] pairs = data.Replace(" ", "").Replace("\t", "").Split('&');
                for (int i = 0; i < pairs.Length; i++)
                {
                    if (pairs[i] == "") continue;
                    string[] pair = pairs[i].Split('=');
                    if (pair.Length != 2)
                    {
                        throw new Exception("数据格式错误：" + pairs[i]);
                    }
                    string address = pair[0].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? pair[0].Substring(2) : pair[0];
                    string value = pair[1].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? pair[1].Substring(2) : pair[1];
                    uint addr = Convert.ToUInt32(address, 16);
                    uint value2 = Convert.ToUInt32(value, 16);

                    string status_sendCmd = "AADD0C00" + Int2Str(addr) + Int2Str(value2) + "FDAB231555";
                    msg = "修改NVR，地址：0x" + addr.ToString("X8") + "  数值：0x" + value2.ToString("X8");
                    string str_read = "";
                    string err_msg = "";

                    CalBcc(ref status_sendCmd, false);
                    if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                    {
                        throw new Exception(err_msg);
                    }
                    if (str_read.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                    {
                        throw new Exception("返回值错误");
                    }
                    ShowMessage(msg + " 成功", MessageType.Text, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(msg + " 失败! " + ex.Message, MessageType.Error, true);
                return false;
            }
        }

        /// <summary>
        /// Writes the 8 characters of the model name after "ACM32F" to 0x802D0 and 0x802D4 with
        /// the privileged write, four per word with the first character in the high byte, the
        /// inverse of AsciiToStr as readchipname uses it. Shorter names are padded with '\0',
        /// longer ones cut to 8. The name is kept for CheckChipMsg.
        /// </summary>
        private bool Write_Chip_Name(string name8)
        {
            string msg = "写入芯片型号";
            try
            {
                string name = name8.PadRight(8, '\0').Substring(0, 8);
                ChipName_Written = name;
                uint[] address = new uint[2] { 0x802D0, 0x802D4 };
                for (int w = 0; w < 2; w++)
                {
                    uint word = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        word = (word << 8) | ((uint)name[w * 4 + k] & 0xFF);
                    }

                    string status_sendCmd = "AADD0C00" + Int2Str(address[w]) + Int2Str(word) + "FDAB231555";
                    msg = "写入芯片型号，地址：0x" + address[w].ToString("X8") + "  数值：0x" + word.ToString("X8");
                    string str_read = "";
                    string err_msg = "";

                    CalBcc(ref status_sendCmd, false);
                    if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                    {
                        throw new Exception(err_msg);
                    }
                    if (str_read.Substring(6 + (TorsaRix.AddrLength_USB_UART - 1) * 2, 2) != "00")
                    {
                        throw new Exception("返回值错误");
                    }
                }
                ShowMessage("写入芯片型号成功：ACM32F" + name.Replace("\0", ""), MessageType.Text, true);
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(msg + " 失败! " + ex.Message, MessageType.Error, true);
                return false;
            }
        }

        /// <summary>
        /// Reads back every pair of the package data written last (D0 reads, as read_NVR) and the
        /// model name (readchipname), logging each mismatch. The expected name is "ACM32F" plus the
        /// written name with readchipname's "ACM32FG" -> "ACM32G" rule, NULs removed. True when
        /// everything matches.
        /// </summary>
        private bool CheckChipMsg()
        {
            bool ok = true;
            string[] pairs = NVR_data_Written.Replace(" ", "").Replace("\t", "").Split('&');
            for (int i = 0; i < pairs.Length; i++)
            {
                if (pairs[i] == "") continue;
                string msg = "校验NVR数据失败 " + pairs[i];
                try
                {
                    string[] pair = pairs[i].Split('=');
                    if (pair.Length != 2)
                    {
                        throw new Exception("数据格式错误");
                    }
                    string address = pair[0].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? pair[0].Substring(2) : pair[0];
                    string value = pair[1].StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? pair[1].Substring(2) : pair[1];
                    uint addr = Convert.ToUInt32(address, 16);
                    uint value2 = Convert.ToUInt32(value, 16);
                    msg = "校验NVR数据失败，地址：0x" + addr.ToString("X8") + "  写入值：0x" + value2.ToString("X8");

                    string status_sendCmd = "AAD00500" + Int2Str(addr) + "0455";
                    string str_read = "";
                    string err_msg = "";
                    CalBcc(ref status_sendCmd, false);
                    if (!(SendCmd(status_sendCmd, ref str_read, ref err_msg, Timeout_Level2, true)))
                    {
                        throw new Exception(err_msg);
                    }
                    // Same reversed byte order as read_NVR.
                    string temp = str_read.Substring((12 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                        + str_read.Substring((10 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                        + str_read.Substring((8 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2)
                        + str_read.Substring((6 + (TorsaRix.AddrLength_USB_UART - 1) * 2), 2);
                    if (Convert.ToUInt32(temp, 16) != value2)
                    {
                        throw new Exception("读取值：0x" + temp);
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(msg + "  " + ex.Message, MessageType.Error, true);
                    ok = false;
                }
            }

            string expect = ("ACM32F" + ChipName_Written).Replace("ACM32FG", "ACM32G").Replace("\0", "");
            string chipname = readchipname(false).Replace("\0", "");
            if (chipname != expect)
            {
                ShowMessage("校验芯片型号失败，写入：" + expect + "  读取：" + chipname, MessageType.Error, true);
                ok = false;
            }
            if (ok) ShowMessage("芯片信息校验成功：" + chipname, MessageType.Pass, true);
            return ok;
        }
    }
}
