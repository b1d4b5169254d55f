/*
 * A button that raises ClickEvent on click. When IsSendBaud is true and the current chip is not
 * Spider_v2, it first runs the main form's baud self-test and raises ClickEvent only if that
 * returns true.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SeldeRia
{
    [DefaultEvent("ClickEvent")]
    class NewButton : Button
    {
        
        public event EventHandler ClickEvent;
        /// <summary>
        /// Backing field for IsSendBaud; false lets clicks pass straight through.
        /// </summary>
        private bool data = false;
        [Category("数据")]
        [Description("是否需要提前发送串口波特率自适应，true为发送，false不发送")]
        [Browsable(true)]
        public bool IsSendBaud
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
                
        public NewButton()
        {
            this.Click += new EventHandler(btnTest_Click);
        }

        void btnTest_Click(object sender, EventArgs e)
        {
            if (IsSendBaud && MainForm.TorsaRix.ChipName != "Spider_v2")
            {
                if (MainForm.Form1.Check_Baud_SelfTest())
                {
                    ClickEvent(sender, e);
                }
            }
            else
            {
                ClickEvent(sender, e);  //把触发Click事件传递给用户
            }
        }

    }
}
