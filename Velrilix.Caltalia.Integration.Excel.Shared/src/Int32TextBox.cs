/*
 * TextBox limited to non-negative integers. Typing allows only digits, backspace, Ctrl+C and
 * Ctrl+V, and a paste is dropped unless the clipboard holds a plain non-negative integer.
 */
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class Int32TextBox : TextBox
    {
        public int Value
        {
            set { Text = string.Format("{0}", value); }
            // Text that does not parse, such as an overflow like 99999999999, reads as
            // int.MaxValue.
            get { return int.TryParse(Text, out int v) ? v : int.MaxValue; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsDigit(e.KeyChar.ToString(), 0)) return;
            // 22 and 3 are the control characters sent by Ctrl+V and Ctrl+C.
            if (e.KeyChar == 22 || e.KeyChar == 3)
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                    return;
            if (e.KeyChar == 8) return;
            e.Handled = true;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            // Empty text is replaced by 0, which raises TextChanged once more, this time with
            // non-empty text.
            if (string.IsNullOrEmpty(Text)) Value = 0;
            base.OnTextChanged(e);
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            // Normalises the text on leaving, so 007 becomes 7.
            this.Text = string.Format("{0}", Value);
            base.OnLostFocus(e);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x0302 is WM_PASTE. Returning without calling base discards the paste.
            if (m.Msg == 0x0302)
            {
                var text = Clipboard.GetText();
                if (string.IsNullOrEmpty(text)) return;
                if (text.IndexOf('+') >= 0) return;
                if (!int.TryParse(text, out int val)) return;
                if (val < 0) return;
            }
            base.WndProc(ref m);
        }
    }
}
