/*
 * Checks the NVR page of MainForm: the word table per chip model, reading it from the chip, saving
 * and reopening table files, checking every word, and writing package and fixed word sets. OnChip
 * opens a SerialLine under a chip name, connects the form, and always disposes it after the test
 * body. Write puts words into the chip through the write-data box so that Read or Check have known
 * values to work on. Choose and Box arm UI timers before the click that opens a file dialog or
 * message box, then fill in or read that window and close it. CheckNvr returns the log and also
 * pulls this run's report out of NVR_log.txt.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SeldeRia;
using Xunit;

namespace Tests
{
    public class NvrTests
    {
        /// <summary>
        /// Report file written beside the application by Check NVR. It may already hold text from
        /// earlier runs.
        /// </summary>
        private static readonly string NvrLog = Path.Combine(Application.StartupPath, "NVR_log.txt");

        /// <summary>Opens the Debug edition on the model (Cheetah), connected to a chip of that name, and runs the test.</summary>
        private static void OnChip(string name, Action<MainForm> test, int model = 1)
        {
            using (new SerialLine(Tool.Port, "chip --name " + name))
            {
                MainForm form = Tool.Connect(model);
                // The form is disposed even when the test body throws, before the line closes.
                try { test(form); } finally { form.Dispose(); }
            }
        }

        /// <summary>Writes words through the write-data box (button27).</summary>
        private static void Write(MainForm form, params uint[] pairs)
        {
            // pairs alternates address and value, and each pair is typed into the boxes and
            // written with one click.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                form.Get<TextBox>("textBox6").Text = pairs[i].ToString("X8");
                form.Get<TextBox>("textBox7").Text = pairs[i + 1].ToString("X8");
                form.Press("button27");
            }
        }

        private static DataGridViewRow Row(MainForm form, string addr)
        {
            // Matches the first cell as exact text, so an address must be spelled with the grid's
            // own case, as 000802d0 and 000802BC are. First throws when no row matches.
            return form.Get<DataGridView>("dataGridView2").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == addr);
        }

        private static string Cell(MainForm form, string addr, int column = 2)
        {
            // As the asserts use them, column 1 is the name, 2 the value, 3 the check kind and 4
            // the check result.
            return Convert.ToString(Row(form, addr).Cells[column].Value);
        }

        /// <summary>Answers the next file dialog with the path.</summary>
        private static void Choose(FileDialog dialog, string path)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Reaches the dialog's file name combo and its open/save button through private
                // fields. Until the combo exists and is visible, the tick only returns and tries
                // again.
                var combo = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                if (combo == null || !combo.Visible) return;
                timer.Stop();
                combo.Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with OK; the returned array gets its caption and text.</summary>
        private static string[] Box()
        {
            // The array is returned at once and filled later by the tick, so it holds the caption
            // and text only after the click that shows the box.
            string[] seen = new string[2];
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    // A form counts as a message box only if its type has a private msgbox_text
                    // field.
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null) continue;
                    timer.Stop();
                    seen[0] = box.Text;
                    seen[1] = (string)text.GetValue(box);
                    box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return;
                }
            };
            timer.Start();
            return seen;
        }

        // Every check of the Cheetah table holds with these words on a chip named ACM32FP401KKU6
        // (0x80218: CRC-16 0xA57D of the four UID words, its inverse above).
        private static readonly uint[] Good =
        {
            0x80228, 0xFFFF0000, 0x8023C, 0xFFFF0000, 0x80240, 0xFFFF0000, 0x80244, 0xFFFF0000,
            0x80248, 0xFFFF0000, 0x8024C, 0xFFFF0000, 0x80250, 0xFFFF0000, 0x80254, 0xFFFF0000,
            0x80234, 0x12345678, 0x80238, 0xEDCBA987, 0x803FC, 0x55AA77EE, 0x80300, 0x7FFCFBFD,
            0x80208, 0x11111111, 0x8020C, 0x22222222, 0x80210, 0x33333333, 0x80214, 0x44444444,
            0x80218, 0x5A82A57D,
        };

        private static string CheckNvr(MainForm form, out string report)
        {
            // A missing file counts as empty, so all of the first run's text is new.
            string before = File.Exists(NvrLog) ? File.ReadAllText(NvrLog) : "";
            // The click appends the report. Splitting on rules of 114 dashes, element 1 is what
            // lies between the first two rules.
            string log = form.Press("button32");
            // This call's report only, should another run append to the same file.
            report = File.ReadAllText(NvrLog).Substring(before.Length).Split(new[] { new string('-', 114) }, StringSplitOptions.None)[1];
            return log;
        }

        [Fact]
        public void NvrTableHoldsTheModelsWordsAndReadFillsThemFromTheChip()
        {
            OnChip("ACM32FP401KKU6", form =>
            {
                var grid = form.Get<DataGridView>("dataGridView2");
                // The address column lists, in order, the part before '@' of every non-blank line
                // of Cheetah_cfg.
                Assert.Equal(NVR_String.Cheetah_cfg.Where(l => l.Trim() != "").Select(l => l.Split('@')[0].Trim()),
                    grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                Assert.Equal(new[] { "RC64_TRIM", "00000000", "DataISNOT" }, new[] { Cell(form, "00080228", 1), Cell(form, "00080228"), Cell(form, "00080228", 3) });
                // Only 0x80300 is written. Read then fills it from the chip, while 0x80304, never
                // written, comes back FFFFFFFF.
                Write(form, 0x80300, 0x12345678);
                Assert.Contains("读取配置字成功", form.Press("button33"));
                Assert.Equal("12345678", Cell(form, "00080300"));
                Assert.Equal("50343031", Cell(form, "000802d0"));
                Assert.Equal("FFFFFFFF", Cell(form, "00080304"));
            });
        }

        [Fact]
        public void SavedNvrLoadsBackAndIsRefusedByAnotherModel()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".nvr");
            MainForm form = Tool.Open(0);
            try
            {
                // Index 1 is the table whose saved header starts with Cheetah.
                form.Get<ComboBox>("comboBox10").SelectedIndex = 1;
                Row(form, "00080300").Cells[2].Value = "12345678";
                Choose(form.Get<SaveFileDialog>("saveFileDialog1"), path);
                // Each saved row carries the address, value and name, and the line ends with the
                // check kind.
                Assert.Contains("保存配置文件成功", form.Press("button44"));
                string[] lines = File.ReadAllLines(path);
                Assert.StartsWith("Cheetah    NVR配置表", lines[0]);
                Assert.Contains(lines, l => l.StartsWith("00080300   12345678   IP使能选择1") && l.EndsWith("IP1"));
                // Zeroing the cell first shows that opening the file restores 12345678.
                Row(form, "00080300").Cells[2].Value = "0";
                Choose(form.Get<OpenFileDialog>("openFileDialog1"), path);
                Assert.Contains("打开配置文件成功", form.Press("button43"));
                Assert.Equal("12345678", Cell(form, "00080300"));

                form.Get<ComboBox>("comboBox10").SelectedIndex = 6;
                Choose(form.Get<OpenFileDialog>("openFileDialog1"), path);
                // Index 6's table refuses the file, and 0x80300 shows that table's 00000000
                // instead of the file's value.
                Assert.Contains("当前NVR表格与芯片型号不匹配，请确保芯片型号一致！", form.Press("button43"));
                Assert.Equal("00000000", Cell(form, "00080300"));

                // A cancelled save writes nothing, not even to the file chosen last time.
                File.Delete(path);
                Tool.Answer("Cancel");
                form.Press("button44");
                Assert.False(File.Exists(path));
            }
            finally
            {
                form.Dispose();
                File.Delete(path);
            }
        }

        [Fact]
        public void WriteNvrButtonSaysSo()
        {
            MainForm form = Tool.Open(0);
            Assert.Contains("写入配置字成功", form.Press("button34"));
            form.Dispose();
        }

        [Fact]
        public void CheckNvrWithNothingToCheckSaysSo()
        {
            MainForm form = Tool.Open(0);
            // Table index 2 has no rows with a check, so the check stops with a message.
            form.Get<ComboBox>("comboBox10").SelectedIndex = 2;
            Assert.Contains("当前NVR没有需要Check的项", form.Press("button32"));
            form.Dispose();
        }

        [Fact]
        public void CheckNvrPassesWhenEveryCheckHolds()
        {
            OnChip("ACM32FP401KKU6", form =>
            {
                Write(form, Good);
                string report;
                string log = CheckNvr(form, out report);
                // The UID is the four words written at 0x80208 to 0x80214, in order.
                Assert.Contains("芯片UID：11111111222222223333333344444444", log);
                Assert.Contains("Check NVR结果：PASS!", log);
                Assert.Contains("芯片名称：  ACM32FP401KKU6", report);
                Assert.EndsWith("Pass!", report.Trim());
                foreach (string addr in new[] { "00080228", "00080238", "00080218", "00080300", "000803FC" })
                {
                    Assert.Equal("true", Cell(form, addr, 4));
                }
            });
        }

        [Fact]
        public void CheckNvrNamesEachBrokenWord()
        {
            OnChip("ACM32FP401KKU6", form =>
            {
                Write(form, Good);
                // One word off in a DataISNOT word, a NOTOF pair, the UID, the IP1 word and SPI flash.
                Write(form, 0x80228, 0xFFFF0001, 0x80238, 0xEDCBA986, 0x80214, 0x44444445, 0x80300, 0x7FFCFFFD, 0, 0);
                string report;
                string log = CheckNvr(form, out report);
                Assert.Contains("Check NVR失败，地址：0x00080228", log);
                Assert.Contains("Check NVR结果：失败!", log);
                Assert.Contains("错误地址：0x00080228    错误原因：高低位取反不通过!", report);
                Assert.Contains("错误地址：0x00080238   取反地址：0x00080234", report);
                Assert.Contains("SPI FLASH Check失败，原因：地址0x00000000数据不一致", report);
                Assert.DoesNotContain("Pass!", report);
                // 0x8023C stays true. 0x80218 fails because the UID words it covers changed, and
                // 0x80300 fails with one bit flipped.
                Assert.Equal(new[] { "false", "true", "false", "false", "false" },
                    new[] { "00080228", "0008023C", "00080238", "00080218", "00080300" }.Select(a => Cell(form, a, 4)));
                // Failed rows are painted red.
                Assert.Equal(System.Drawing.Color.Red, Row(form, "00080228").DefaultCellStyle.BackColor);
            });
        }

        [Fact]
        public void PackageWriteSetsWordsAndNameAndCounts()
        {
            OnChip("ACM32F403KCU7", form =>
            {
                var combo = form.Get<ComboBox>("comboBox11");
                // Empty and unknown names are refused before anything is written.
                combo.Text = "";
                Assert.Contains("请选择要操作的芯片型号！", form.Press("button38"));
                combo.Text = "ACM32FP401XXX";
                Assert.Contains("无此芯片信息", form.Press("button38"));

                combo.SelectedItem = "ACM32FP401KKU6";
                // Box is armed before the click so its tick closes the message box the write
                // shows.
                string[] box = Box();
                Assert.Contains("芯片信息校验成功：ACM32FP401KKU6", form.Press("button38"));
                Assert.Equal(new[] { "完成", "ACM32FP401KKU6 数据写入成功！" }, box);
                // The success counter counts this one successful write.
                Assert.Equal("成功次数： 1", form.Get<Label>("label19").Text);
                Assert.Contains("当前芯片型号为： ACM32FP401KKU6", form.Press("button39"));
                form.Press("button33");
                // Read fills the grid from the chip, showing the package's words after the write.
                Assert.Equal("7FFCFBFD", Cell(form, "00080300"));
                Assert.Equal("73568CA9", Cell(form, "000802BC"));

                // The package's IP enable word 2 is all ones, as on its sibling parts.
                combo.SelectedItem = "ACM32F303RCT7";
                Box();
                form.Press("button38");
                form.Press("button33");
                Assert.Equal("FFFFFFFF", Cell(form, "00080304"));
            });
        }

        [Fact]
        public void PackageWithoutFInItsNameReadsBack()
        {
            OnChip("ACM32F403KCU7", form =>
            {
                // Model 6 is connected here, while the chip's line still carries ACM32F403KCU7.
                form.Get<ComboBox>("comboBox11").SelectedItem = "ACM32G103KBU6";
                string[] box = Box();
                Assert.Contains("芯片信息校验成功：ACM32G103KBU6", form.Press("button38"));
                Assert.Equal("完成", box[0]);
                Assert.Contains("当前芯片型号为： ACM32G103KBU6", form.Press("button39"));
            }, 6);
        }

        [Fact]
        public void FixedWritesWriteTheirWords()
        {
            OnChip("ACM32FP401KKU6", form =>
            {
                // Each Box call arms a fresh timer for the next click, so every fixed write gets
                // its own caption and text.
                string[] box = Box();
                form.Press("button35");
                Assert.Equal(new[] { "完成", "FP400KEU8(32)数据写入成功！" }, box);
                form.Press("button33");
                Assert.Equal(new[] { "7FFCFBFD", "00800200" }, new[] { Cell(form, "00080300"), Cell(form, "00080220") });
                box = Box();
                form.Press("button37");
                Assert.Equal(new[] { "完成", "FP401REU8(64)数据写入成功！" }, box);
                form.Press("button33");
                // The fixed sets differ at 0x80300 only in bit 10, 0x400: 7FFCFBFD has it clear
                // and 7FFCFFFD has it set.
                Assert.Equal("7FFCFFFD", Cell(form, "00080300"));
                box = Box();
                form.Press("button36");
                Assert.Equal(new[] { "完成", "FP401KEU8(32)数据写入成功！" }, box);
                form.Press("button33");
                Assert.Equal("7FFCFBFD", Cell(form, "00080300"));
            });
        }
    }
}
