using System;
using System.Windows.Forms;

namespace Multiconfig
{
    /// <summary>
    /// Поле ввода длительности в секундах, показанной как "мин:сек". Значение вне пределов (например, 0 у постоянного
    /// выхода) приводится к ближайшему допустимому, а не вызывает исключение
    /// </summary>
    public class NumericUpDownTime : NumericUpDown
    {
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        /// <summary>
        /// Целые минуты длительности
        /// </summary>
        public decimal MinutesValue
        {
            get { return Math.Floor(base.Value / 60); }
            set { Value = value * 60 + SecondsValue; }
        }

        /// <summary>
        /// Секунды сверх целых минут
        /// </summary>
        public decimal SecondsValue
        {
            get { return base.Value % 60; }
            set { Value = MinutesValue * 60 + value; }
        }

        protected override void UpdateEditText()
        {
            if (UserEdit)
                ParseEditText();
            ChangingText = true;
            Text = MinutesValue.ToString("0") + ":" + SecondsValue.ToString("00");
        }

        protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
        {
            if (e.KeyChar != ':')
                base.OnTextBoxKeyPress(source, e);
        }

        protected override void ValidateEditText()
        {
            ParseEditText();
            UpdateEditText();
        }

        /// <summary>
        /// Разбор введённого текста: "мин:сек" или число секунд
        /// </summary>
        void ParseEditText()
        {
            UserEdit = false;
            string[] parts = Text.Split(':');
            int minutes = 0, seconds;
            if ((parts.Length == 1 || (parts.Length == 2 && int.TryParse(parts[0], out minutes))) && int.TryParse(parts[parts.Length - 1], out seconds))
                Value = minutes * 60 + seconds;
        }
    }
}
