/*
 * A TextBox that accepts only digits, Backspace, Ctrl+V and Ctrl+C as typed keys, and ignores a
 * paste whose clipboard text is not an unsigned 64-bit number.
 */
using System;
using System.Windows.Forms;

namespace Multiconfig
{
    /// <summary>
    /// Класс надстройка над TextBox для ввода целых неотрицательных чисел
    /// </summary>
    class TexBoxNumeric : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (Char.IsDigit(e.KeyChar) || e.KeyChar == '\b')
                return;
            // 0x16 and 3 are the control characters for Ctrl+V and Ctrl+C, which must pass so that
            // paste and copy still work.
            if ((e.KeyChar == 0x16 || e.KeyChar == 3) && (ModifierKeys & Keys.Control) == Keys.Control)
                return;
            e.Handled = true;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0302) //WM_PASTE
            {
                ulong n;
                // Returning without calling base drops WM_PASTE and leaves the text unchanged:
                // "123" is pasted, while "-5" or empty text is not.
                if (!ulong.TryParse(Clipboard.GetText(), out n))
                    return;
            }
            base.WndProc(ref m);
        }
    }
}
