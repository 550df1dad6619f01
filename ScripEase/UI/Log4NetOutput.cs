/*
 * User control that shows log messages delivered by NLogReceiver in a grid. Each message becomes a
 * row in a typed data table, and the grid is bound to that table through a binding source sorted
 * by RowNo descending, so the newest message is listed first.
 */
using System;
using System.Windows.Forms;
using DorleBex.Log;

namespace ScripEase.UI
{
    public partial class Log4NetOutput : UserControl
    {
        /// <summary>
        /// Sequence number for the next row, starting at 1 and incremented per message; the binding
        /// source sorts on it.
        /// </summary>
        private int _rowNo = 1;
        public Log4NetOutput()
        {
            InitializeComponent();
        }

        private void log4NetOutputLoad(object sender, EventArgs e)
        {
            NLogReceiver.Subscribe(nLogMessageReceiver);
        }

        private Log4NetOutputControlDataSet.DefaultDataTable GridDataTable
        {
            get { return controlDataSet.Default; }
        }

        private void nLogMessageReceiver(string timeStamp, string level, string message, string threadId)
        {
            // Messages may arrive on any thread, so the call is re-run on the UI thread through
            // Invoke. Invoke is synchronous, so the logging thread waits until the row is added.
            if (ultraGrid1.InvokeRequired)
            {
                MethodInvoker del =
                    () => { nLogMessageReceiver(timeStamp, level, message, threadId); };
                this.Invoke(del);
                return;
            }

            Log4NetOutputControlDataSet.DefaultRow row = GridDataTable.NewDefaultRow();
            row.RowNo = _rowNo++;
            row.TimeStamp =timeStamp;
            row.Thread = threadId;
            row.Level = level;
            row.Text = message;
            GridDataTable.AddDefaultRow(row);
        }

        /// <summary>
        /// Force scroll to top (that is last log message)
        /// </summary>
        private void timer1Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            // Under the "RowNo DESC" sort, the first position is the newest message.
            log4NetOutputControlDataSetBindingSource.MoveFirst();
        }

        private void log4NetOutputControlDataSetBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }
    }
}
