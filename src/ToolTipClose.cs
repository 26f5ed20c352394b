/*
 * Shows balloon tooltips with a close button. Both constructors switch on owner drawing and hook
 * OnDraw, which paints background, border and text with the default routines.
 */
using System.Windows.Forms;

namespace Multiconfig
{
    /// <summary>
    /// <para>Класс - расширение для ToolTip с добавлением кнопки закрытия</para>
    /// </summary>
    class ToolTipClose: ToolTip
    {
        public ToolTipClose()
        {
            this.OwnerDraw = true;
            this.Draw += OnDraw;
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The style is assigned rather than OR-ed, so any style bits from the base are
                // replaced by just these two flags.
                cp.Style = TTS_BALLOON | TTS_CLOSE;
                return cp;
            }
        }

        private const int TTS_BALLOON = 0x80;
        private const int TTS_CLOSE = 0x40;

        public ToolTipClose(System.ComponentModel.IContainer Cont)
        {
            Cont.Add(this);
            this.OwnerDraw = true;
            this.Draw += OnDraw;
        }

        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }
    }
}
