/*
 * A group box that paints its own caption and a one-pixel frame in BorderColor instead of the
 * stock frame. The frame runs at half the caption's height and leaves a gap in the top edge where
 * the text sits. Each paint clears to BackColor first, and setting BorderColor repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SeldeRia
{
    public class GroupBoxNew : GroupBox
    {
        Color _BorderColor = Color.MintCream;
        [Browsable(true), Description("边框颜色"), Category("自定义分组")] //注这里将边框颜色 也集中到自定义分组属性里
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
        }
        #region 重画文本及边框层叠
        protected override void OnPaint(PaintEventArgs e)
        {
            System.Single Arc = 8;                                        //对Arc进行复制，便于下面再次引用
            SizeF sizeText = e.Graphics.MeasureString(this.Text, this.Font);      //获取文本的高度
            e.Graphics.Clear(this.BackColor);
            using (SolidBrush TextBrush = new SolidBrush(this.ForeColor))
                e.Graphics.DrawString(this.Text, this.Font, TextBrush, 10f, 1f);

            Pen BorderColor = new Pen(_BorderColor); //注改用自定义字段			画笔

            // The top edge lies at half the caption height: with a 16-pixel-high caption it is y =
            // 8, and this left stub runs from x = 1 to Arc = 8, just short of the text drawn at x
            // = 10.
            e.Graphics.DrawLine(BorderColor, 1, sizeText.Height / 2, Arc, sizeText.Height / 2);      //画左上边横线
            e.Graphics.DrawLine(BorderColor, sizeText.Width + 8, sizeText.Height / 2, (float)(this.Width - 2), sizeText.Height / 2);  //画右上边横线
            e.Graphics.DrawLine(BorderColor, 1, sizeText.Height / 2, 1, (float)(this.Height - 2));                                     //画垂直线
            e.Graphics.DrawLine(BorderColor, 1, this.Height - 2, this.Width - 2, this.Height - 2);                                     //画底部横线
            e.Graphics.DrawLine(BorderColor, this.Width - 2, sizeText.Height / 2, this.Width - 2, this.Height - 2);                    //画垂直线
            BorderColor.Dispose();
        }
        #endregion

    }
}
