/*
 * Restricts a text box to phone-number input. At the start of text that lacks a leading '+', a
 * typed digit first gets a "+" prepended. Elsewhere only digits, backspace and two Ctrl-modified
 * control characters get through. Paste messages are filtered separately before the base control
 * sees them.
 */
using System;
using System.Windows.Forms;

namespace Multiconfig
{
    /// <summary>
    /// Класс надстройка над TextBox для проверки вводимых символов телефонного номера
    /// </summary>
    class TextBoxPhone : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            string key = e.KeyChar.ToString();
            // At position 0 a digit is accepted only through the prepend path. If the text already
            // starts with '+', digits fall through to the final rejection, so nothing can be typed
            // before the plus.
            if (this.SelectionStart == 0)
            {
                if (Text == null || Text == "" || Text[0]!= '+')
                {
                    if (key.Equals("+"))
                        return;
                    if (Char.IsDigit(key, 0))
                    {
                        // Typing 5 into an empty box sets Text to "+" and the caret to 1. The key
                        // is left unhandled, so the 5 then lands after the plus, giving "+5".
                        Text = "+" + Text;
                        SelectionStart = 1;
                        return;
                    }
                }
            }else if (Char.IsDigit(key, 0))
                return;

            if ((e.KeyChar == 0x16 || e.KeyChar == 3) && (ModifierKeys & Keys.Control) == Keys.Control)
                return;
            if (e.KeyChar == '\b')
                return;
            e.Handled = true;
        }

        protected override void WndProc(ref Message m)
        {
            // Returning without calling the base drops the paste. A '+' may only come first, and
            // only when pasting at the caret start. Pasting at the start of non-empty text is
            // refused. The text must parse as a non-negative long, so "+79001234567" pasted into
            // an empty box passes.
            if (m.Msg == 0x0302) //WM_PASTE
            {
                string text = Clipboard.GetText();
                if (String.IsNullOrEmpty(text))
                    return;
                if (text.IndexOf('+')>0)
                    return;
                if (text.IndexOf('+') == 0 && SelectionStart > 0)
                    return;
                if (SelectionStart == 0 && Text != null && Text != "")
                    return;
                long n;
                if (!long.TryParse(text, out n))
                    return;
                if (n < 0)
                    return;
            }
            base.WndProc(ref m);
        }
    }
}
