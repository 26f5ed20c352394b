using System;
using System.Drawing;
using System.Windows.Forms;
using IproDevice;

namespace Multiconfig
{
    /// <summary>
    /// Ожидание кода радиоустройства: окно опрашивает устройство, пока оно не сообщит принятый
    /// код (OK), не истечёт время или не будет нажата кнопка отмены (Cancel)
    /// </summary>
    public class FormWaitingCode : Form
    {
        /// <summary>
        /// Параметр, в котором устройство в режиме обучения сообщает принятый код: тип и байты кода
        /// </summary>
        const int ParamReceivedCode = 1;

        readonly Device dev;
        readonly DateTime deadline;
        readonly Timer timer;

        public FormWaitingCode(string text, int seconds, Device dev)
        {
            this.dev = dev;
            deadline = DateTime.Now.AddSeconds(seconds);

            Text = "Ожидание кода";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 90);
            Label label = new Label { Text = text, Location = new Point(10, 10), Size = new Size(300, 40), TextAlign = ContentAlignment.MiddleCenter };
            Button buttonCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(122, 55) };
            Controls.Add(label);
            Controls.Add(buttonCancel);
            CancelButton = buttonCancel;

            timer = new Timer { Interval = 100 };
            timer.Tick += timer_Tick;
        }

        /// <summary>
        /// Тип принятого устройства
        /// </summary>
        public byte Type { get; private set; }

        /// <summary>
        /// Байты принятого кода
        /// </summary>
        public byte[] Code { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            base.OnFormClosed(e);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            byte[] received = null;
            try
            {
                received = dev.GetParameter(Device.ParameterGroup.Operations, 0, 0, ParamReceivedCode);
            }
            catch { }

            if (received != null && received.Length > 1)
            {
                timer.Stop();
                Type = received[0];
                Code = new byte[received.Length - 1];
                Array.Copy(received, 1, Code, 0, Code.Length);
                // Ключ кода в Globals.RfCodes - первые 7 символов кода, записанного в обратном порядке
                byte[] key = (byte[])Code.Clone();
                Array.Reverse(key);
                Array.Resize(ref key, 4);
                if (Globals.RfCodes.Contains(BitConverter.ToString(key).Substring(0, 7)))
                    MessageBox.Show(this, "Код " + BitConverter.ToString(key) + " уже используется другим устройством");
                DialogResult = DialogResult.OK;
            }
            else if (DateTime.Now >= deadline)
            {
                timer.Stop();
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
