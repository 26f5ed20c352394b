/*
 * Draws a horizontal gradient bar with a marker at the current value and shows that value,
 * rounded, at the right; the left mouse button sets the value. Every property setter repaints
 * through Invalidate, and Value raises ValueChanged only when the new value differs. Painting
 * clamps the marker into the bar but prints the value as given. Mouse input is clamped to Min..Max
 * and rounded to a whole number.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Multiconfig
{
    /// <summary>
    /// Ползунок для выбора значения между Min и Max: полоса с переходом цвета от ColorStart к
    /// ColorStop, отметка текущего значения и его число. Значение, заданное из кода, может лежать
    /// вне пределов; мышью выбираются целые значения в пределах
    /// </summary>
    public class ValueSlider : UserControl
    {
        const int TextWidth = 36;

        Color colorStart = Color.Blue;
        Color colorStop = Color.Red;
        float min = 0;
        float max = 100;
        float value = 0;

        public event EventHandler ValueChanged;

        public ValueSlider()
        {
            DoubleBuffered = true;
            Size = new Size(200, 28);
        }

        public Color ColorStart
        {
            get { return colorStart; }
            set { colorStart = value; Invalidate(); }
        }

        public Color ColorStop
        {
            get { return colorStop; }
            set { colorStop = value; Invalidate(); }
        }

        public float Min
        {
            get { return min; }
            set { min = value; Invalidate(); }
        }

        public float Max
        {
            get { return max; }
            set { max = value; Invalidate(); }
        }

        public float Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                Invalidate();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        Rectangle Bar
        {
            // The bar leaves 4 pixels on the left and TextWidth + 4 on the right for the number,
            // and takes the middle half of the height; at the default 200×28 it starts at 4,7 and
            // is 156 wide and 14 high. Its width is at least 1, so SetFromMouse never divides by
            // zero.
            get { return new Rectangle(4, Height / 4, Math.Max(1, Width - TextWidth - 8), Height / 2); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = Bar;
            using (LinearGradientBrush brush = new LinearGradientBrush(bar, colorStart, colorStop, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(brush, bar);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bar);

            // part is the clamped value's share of the range: with Min 0, Max 100 and Value 150 it
            // is 1, and the marker sits at the bar's right end. When Max is not above Min, the
            // marker stays at the left.
            float part = max > min ? (Math.Max(min, Math.Min(max, value)) - min) / (max - min) : 0;
            int x = bar.Left + (int)(part * bar.Width);
            e.Graphics.FillRectangle(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, x - 2, 1, 5, Height - 2);

            TextRenderer.DrawText(e.Graphics, value.ToString("0"), Font, new Rectangle(Width - TextWidth, 0, TextWidth, Height),
                Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetFromMouse(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetFromMouse(e);
        }

        void SetFromMouse(MouseEventArgs e)
        {
            // A plain hover also arrives here with Button None, so only a press or a drag with the
            // left button held changes the value.
            if (e.Button != MouseButtons.Left)
                return;
            Rectangle bar = Bar;
            // With the default bar, X 82 gives (82 - 4) / 156 = 0.5 and Value 50; points left or
            // right of the bar clamp to Min or Max.
            float part = Math.Max(0, Math.Min(1, (float)(e.X - bar.Left) / bar.Width));
            Value = (float)Math.Round(min + part * (max - min));
        }
    }
}
