using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SeldeRia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window opens in every edition, applies model, link and frame length, keeps its
    /// log, scales when resized and wires every NewButton.
    /// </summary>
    public class WindowTests
    {
        // Shows the tab pages holding the control, so Visible tells whether the code shows it.
        private static bool Shown(MainForm form, string name)
        {
            Control target = form.Get<Control>(name);
            for (Control c = target; c != null; c = c.Parent)
            {
                // A tab page that has no parent TabControl is skipped rather than cast; the walk
                // still climbs past it to the form.
                if (c is TabPage && c.Parent != null) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            }
            return target.Visible;
        }

        private static int Rows(MainForm form, string grid)
        {
            // Only data rows are counted: the blank placeholder row an editable grid appends is
            // left out, so an empty grid gives 0.
            return form.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        }

        private static Color ColourOf(RichTextBox box, string line)
        {
            // IndexOf finds the first occurrence, so the colour read is that of the first matching
            // text, and the line must be present in the box.
            box.Select(box.Text.IndexOf(line), line.Length);
            return box.SelectionColor;
        }

        [Fact]
        public void StartsInTheF0F4Edition()
        {
            using (new SerialLine(Tool.Port, "chip --name ACM32FP401KKU6"))
            {
                MainForm form = Tool.Open();
                Assert.Equal("Torsarix MCU Download Tool v1.0.0.0", form.Text);
                Assert.Contains(Tool.Port, form.Get<ComboBox>("comboBox2").Items.Cast<string>());
                Assert.NotEqual("", form.Get<ComboBox>("comboBox2").Text);
                Assert.True(Shown(form, "comboBox10"));
                Assert.Equal("Tigeer", form.Get<ComboBox>("comboBox10").Text);
                Assert.Equal("UART", form.Get<ComboBox>("comboBox1").Text);
                // Blank lines of the config text give no grid row, so the expected count skips
                // them.
                Assert.Equal(NVR_String.Tigger_cfg.Count(l => l.Trim() != ""), Rows(form, "dataGridView2"));
                Assert.Equal("000800FC", form.Get<DataGridView>("dataGridView2")[0, 0].Value);
                Assert.True(Rows(form, "dataGridView3") > 0);
                // The last steps of MainForm_Load ran: nothing before them threw.
                Assert.Equal("片擦", form.Get<ComboBox>("comboBox12").Text);
                Assert.Equal(0, form.Get<ComboBox>("comboBox13").SelectedIndex);
                Assert.Equal(0, form.Get<ComboBox>("comboBox11").SelectedIndex);
                form.Dispose();
            }
        }

        [Fact]
        public void OtherEditionsOpen()
        {
            MainForm form = Tool.Open(0);
            Assert.Equal("Torsarix MCU Download Tool v1.0.0.0", form.Text);
            Assert.True(Shown(form, "button29"));
            Assert.Equal(5, form.Get<TabControl>("tabControl1").TabPages.Count);
            form.Dispose();

            // Edition 1 hides button5 and keeps two tab pages, yet still fills dataGridView3.
            form = Tool.Open(1);
            Assert.False(Shown(form, "button5"));
            Assert.Equal(2, form.Get<TabControl>("tabControl1").TabPages.Count);
            Assert.True(Rows(form, "dataGridView3") > 0);
            form.Dispose();

            // Edition 3 renames the window, defaults to the ACX200T model and relabels newButton1.
            form = Tool.Open(3);
            Assert.Equal("Torsarix ACX200 Download Tool v1.0.0.0", form.Text);
            Assert.Equal("ACX200T", form.Get<ComboBox>("comboBox10").Text);
            Assert.Equal("私有指令", form.Get<Button>("newButton1").Text);
            Assert.Equal(1, form.Get<TabControl>("tabControl2").TabPages.Count);
            form.Dispose();
        }

        [Fact]
        public void ChoosingAModelAppliesIt()
        {
            // Indexed by comboBox10 position, so models 2, 3 and 5 all expect the Owlv4 table.
            string[][] nvr = { NVR_String.Tigger_cfg, NVR_String.Cheetah_cfg, NVR_String.Owlv4_cfg, NVR_String.Owlv4_cfg,
                NVR_String.ACX200T_cfg, NVR_String.Owlv4_cfg, NVR_String.Lion_cfg };
            MainForm form = Tool.Open(0);
            for (int model = 0; model < 7; model++)
            {
                form.Get<ComboBox>("comboBox10").SelectedIndex = model;
                Application.DoEvents();
                // Models 0, 1 and 6 are the only ones expected to fill dataGridView3 and show
                // button8.
                bool f0f4 = model == 0 || model == 1 || model == 6;
                // Models 0 and 4 offer one link and the others offer two, with UART selected in
                // every case.
                Assert.Equal(model == 0 || model == 4 ? 1 : 2, form.Get<ComboBox>("comboBox1").Items.Count);
                Assert.Equal("UART", form.Get<ComboBox>("comboBox1").Text);
                Assert.Equal(nvr[model].Count(l => l.Trim() != ""), Rows(form, "dataGridView2"));
                Assert.Equal(f0f4, Rows(form, "dataGridView3") > 0);
                Assert.Equal(f0f4, Shown(form, "button8"));
                Assert.Equal(model == 4 || model == 5, Shown(form, "newButton3"));
                Assert.Equal(model == 5, Shown(form, "comboBox13"));
            }
            form.Dispose();
        }

        [Fact]
        public void ChoosingALinkAndAFrameLength()
        {
            MainForm form = Tool.Open(0);
            ComboBox link = form.Get<ComboBox>("comboBox1");
            form.Get<ComboBox>("comboBox10").SelectedIndex = 1;
            // With model 1, USB maps to Hid-USB and hides the port box; with model 2 below, it
            // maps to Private-USB and shows the frame length box.
            link.Text = "USB";
            Assert.Equal("Hid-USB", MainForm.TorsaRix.CommunicationWay);
            Assert.False(Shown(form, "comboBox2"));
            link.Text = "UART";
            Assert.Equal("UART", MainForm.TorsaRix.CommunicationWay);
            Assert.True(Shown(form, "comboBox2"));

            form.Get<ComboBox>("comboBox10").SelectedIndex = 2;
            link.Text = "USB";
            Assert.Equal("Private-USB", MainForm.TorsaRix.CommunicationWay);
            Assert.False(Shown(form, "comboBox3"));
            Assert.True(Shown(form, "textBox8"));

            TextBox frame = form.Get<TextBox>("textBox8");
            Assert.Equal(240, MainForm.TorsaRix.UART_DataLength);
            // The stored length is the box value less 10: 64 gives 54, and an emptied box is reset
            // to "0", which gives -10.
            frame.Text = "64";
            Assert.Equal(54, MainForm.TorsaRix.UART_DataLength);
            frame.Text = "";
            Assert.Equal("0", frame.Text);
            Assert.Equal(-10, MainForm.TorsaRix.UART_DataLength);
            form.Dispose();
        }

        [Fact]
        public void TheLogShowsColoursAndSavesToOneFilePerStart()
        {
            MainForm form = Tool.Open(0);
            RichTextBox box = form.Get<RichTextBox>("richTextBox1");
            Assert.Contains("2021/7/12---增加log详细提示", form.Press("button6"));
            // Text that is not a number makes the form log a format error; that line is found by
            // its English or Chinese wording and must be red.
            form.Get<TextBox>("textBox8").Text = "帧长";
            // MessageType is a private nested enum, so its Pass value has to be built by
            // reflection before ShowMessage can be called.
            Type kind = typeof(MainForm).GetNestedType("MessageType", System.Reflection.BindingFlags.NonPublic);
            form.Call("ShowMessage", "通过了", Enum.Parse(kind, "Pass"), true);
            string error = box.Lines.First(l => l.Contains("format") || l.Contains("格式"));
            Assert.Equal(Color.Black, ColourOf(box, "2021/7/12"));
            Assert.Equal(Color.Red, ColourOf(box, error));
            Assert.Equal(Color.Green, ColourOf(box, "通过了"));

            // The file name is App_Star_time followed by log.txt in the startup folder. It must
            // hold the error and pass lines but not the button6 text, which only goes to the
            // screen. The file is deleted at the end.
            string file = Path.Combine(Application.StartupPath, form.Get<string>("App_Star_time") + "log.txt");
            string saved = File.ReadAllText(file, Encoding.UTF8);
            Assert.Contains(error, saved);
            Assert.Contains("通过了", saved);
            Assert.DoesNotContain("2021/7/12", saved);
            File.Delete(file);

            // button1 is expected to empty the box and reset messagecnt to zero.
            form.Get<Button>("button1").PerformClick();
            Assert.Equal("", form.Log());
            Assert.Equal(0, form.Get<int>("messagecnt"));
            form.Dispose();
        }

        [Fact]
        public void ResizingScalesTheControls()
        {
            MainForm form = Tool.Open();
            TabControl tabs = form.Get<TabControl>("tabControl1");
            Rectangle before = tabs.Bounds;
            // Halving the window should halve the tab control's width and top; the two-pixel
            // margin allows for rounding.
            form.Size = new Size(form.Width / 2, form.Height / 2);
            Application.DoEvents();
            Assert.InRange(tabs.Width, before.Width / 2 - 2, before.Width / 2 + 2);
            Assert.InRange(tabs.Top, before.Top / 2 - 2, before.Top / 2 + 2);
            form.Dispose();
        }

        [Fact]
        public void EveryNewButtonReachesItsHandler()
        {
            using (new SerialLine(Tool.Port, "chip --name ACM32FP401KKU6"))
            {
                // Model 4 is connected over UART, and each NewButton is checked only by the text
                // its handler adds to the log.
                MainForm form = Tool.Connect(4);
                Assert.Contains("下载数据为空", form.Press("newButton1"));
                Assert.Contains("下载成功", form.Press("newButton2"));
                Assert.Contains("暂未实现此功能", form.Press("newButton3"));
                Assert.Contains("暂未实现此功能", form.Press("newButton4"));
                Assert.Contains("配置读取成功", form.Press("newButton5"));
                Assert.Contains("配置写入成功", form.Press("newButton6"));
                form.Dispose();
            }
        }
    }
}
