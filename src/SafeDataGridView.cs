/*
 * A DataGridView that a worker thread can fill: Sort and the column and row collections hand their
 * work to the thread that owns the control's window. The grid supplies its own collection classes
 * through CreateColumnsInstance and CreateRowsInstance. Each overridden member wraps the base call
 * in OnWindowThread, which uses a blocking Invoke when InvokeRequired is true and calls directly
 * otherwise. Only the members overridden here are routed this way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Multiconfig
{
    /// <summary>
    /// Таблица, которую можно заполнять из рабочего потока: добавление и удаление столбцов и
    /// строк и сортировка выполняются в потоке окна
    /// </summary>
    public class SafeDataGridView : DataGridView
    {
        T OnWindowThread<T>(Func<T> action)
        {
            // Invoke blocks until the delegate has run on the window thread and returns its result
            // as object, hence the cast. Before a handle exists InvokeRequired is false, so the
            // call then runs on the current thread.
            return InvokeRequired ? (T)Invoke(action) : action();
        }

        void OnWindowThread(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        public override void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
        {
            OnWindowThread(() => base.Sort(dataGridViewColumn, direction));
        }

        /// <summary>
        /// The DataGridView base calls this while it is constructed, so Columns is this wrapping
        /// collection from the start; the same holds for Rows below.
        /// </summary>
        protected override DataGridViewColumnCollection CreateColumnsInstance()
        {
            return new SafeColumns(this);
        }

        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new SafeRows(this);
        }

        class SafeColumns : DataGridViewColumnCollection
        {
            readonly SafeDataGridView grid;

            public SafeColumns(SafeDataGridView grid) : base(grid)
            {
                this.grid = grid;
            }

            public override int Add(string columnName, string headerText)
            {
                // Inside the lambda, base still reaches DataGridViewColumnCollection.Add, so the
                // call made on the window thread does not loop back into this override.
                return grid.OnWindowThread(() => base.Add(columnName, headerText));
            }

            public override int Add(DataGridViewColumn dataGridViewColumn)
            {
                return grid.OnWindowThread(() => base.Add(dataGridViewColumn));
            }

            public override void Clear()
            {
                grid.OnWindowThread(() => base.Clear());
            }
        }

        class SafeRows : DataGridViewRowCollection
        {
            readonly SafeDataGridView grid;

            public SafeRows(SafeDataGridView grid) : base(grid)
            {
                this.grid = grid;
            }

            public override int Add(params object[] values)
            {
                return grid.OnWindowThread(() => base.Add(values));
            }

            public override void Clear()
            {
                grid.OnWindowThread(() => base.Clear());
            }
        }
    }
}
