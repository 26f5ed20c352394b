/*
 * Values is the store the caller works with: it fills the store through Clear, Fill, Set or
 * SetTable, shows the dialog and reads the store back. OnShown copies the store into the grid as
 * text with one decimal. CellValidating rejects text that is not a number, and OnFormClosing
 * parses the cells back into the store, rounded to one decimal.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Multiconfig
{
    /// <summary>
    /// Недельное расписание температуры: 7 дней по 24 часа, °C с точностью до десятой.
    /// Изменения в таблице сохраняются только при закрытии окна кнопкой OK
    /// </summary>
    public class FormSheduleTemp : Form
    {
        static readonly string[] Days = { "Пн", "Вт", "Ср", "Чт", "Пт", "Сб", "Вс" };

        /// <summary>
        /// Indexed [day, hour], while grid cells are addressed [column = hour, row = day].
        /// </summary>
        readonly decimal[,] values = new decimal[7, 24];
        DataGridView dataGridView;

        public FormSheduleTemp()
        {
            Text = "Расписание температуры, °C";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 260);
            MinimizeBox = false;
            MaximizeBox = false;

            dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersWidth = 50,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            // One unsortable column per hour, so the rows always stay in weekday order.
            for (int hour = 0; hour < 24; hour++)
            {
                dataGridView.Columns.Add("h" + hour, hour.ToString());
                dataGridView.Columns[hour].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int day = 0; day < 7; day++)
                dataGridView.Rows[dataGridView.Rows.Add()].HeaderCell.Value = Days[day];
            dataGridView.CellValidating += dataGridView_CellValidating;

            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.AddRange(new Control[] { buttonCancel, buttonOk });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            Controls.Add(dataGridView);
            Controls.Add(panel);
        }

        /// <summary>
        /// Температуры [день, час]
        /// </summary>
        public decimal[,] Values
        {
            get { return values; }
        }

        public void Clear()
        {
            Fill(0);
        }

        public void Fill(decimal value)
        {
            for (int day = 0; day < 7; day++)
                for (int hour = 0; hour < 24; hour++)
                    values[day, hour] = value;
        }

        public void Set(int day, int hour, decimal value)
        {
            values[day, hour] = value;
        }

        /// <summary>
        /// table must be two-dimensional like values and hold at least 168 elements. Elements are
        /// copied in row-major order, so a [7,24] table maps day for day and hour for hour.
        /// </summary>
        public void SetTable(decimal[,] table)
        {
            Array.Copy(table, values, values.Length);
        }

        static bool TryParse(object text, out decimal value)
        {
            // Comma is turned into a point before invariant parsing, so "21,5" and "21.5" both
            // give 21.5.
            return decimal.TryParse(Convert.ToString(text).Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal value;
            if (!TryParse(e.FormattedValue, out value))
            {
                MessageBox.Show(this, "Введите температуру числом, например 21.5");
                // Cancelling keeps the user in the cell until the entry parses.
                e.Cancel = true;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Mono сохраняет DialogResult прошлого показа: окно, закрытое крестиком, не должно сохранять изменения
            DialogResult = DialogResult.None;
            // Refills the grid from values on every showing, so edits from an earlier cancelled
            // showing are dropped.
            for (int day = 0; day < 7; day++)
                for (int hour = 0; hour < 24; hour++)
                    dataGridView[hour, day].Value = values[day, hour].ToString("0.0", CultureInfo.InvariantCulture);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK)
                return;
            // Commits the cell still being edited, so its text is included in the read-back.
            dataGridView.EndEdit();
            decimal value;
            for (int day = 0; day < 7; day++)
                for (int hour = 0; hour < 24; hour++)
                    if (TryParse(dataGridView[hour, day].Value, out value))
                        values[day, hour] = Math.Round(value, 1);
        }
    }
}
