/*
 * Holds log lines for a grid in one table whose rows are read and written through typed
 * properties. NewRowFromBuilder makes each row the table creates a DefaultRow, which the cast in
 * NewDefaultRow relies on. A caller gets a row from NewDefaultRow, sets its columns and passes it
 * to AddDefaultRow.
 */
using System;
using System.Data;

namespace SolreVex.View
{
    /// <summary>
    /// The log pane's rows: one table, Default, with a row per NLog line. Written by hand in the
    /// shape of a typed DataSet, so the binding source can sort the rows by RowNo.
    /// </summary>
    public class NLogControlDataSet : DataSet
    {
        public NLogControlDataSet()
        {
            Default = new DefaultDataTable();
            Tables.Add(Default);
        }

        public DefaultDataTable Default { get; private set; }

        public class DefaultDataTable : DataTable
        {
            public DefaultDataTable() : base("Default")
            {
                // RowNo is an int column, so sorting is numeric: row 10 comes after row 2, not
                // before it as text would put it.
                Columns.Add("RowNo", typeof(int));
                Columns.Add("TimeStamp", typeof(string));
                Columns.Add("Thread", typeof(string));
                Columns.Add("Level", typeof(string));
                Columns.Add("Text", typeof(string));
            }

            public DefaultRow NewDefaultRow()
            {
                return (DefaultRow) NewRow();
            }

            public void AddDefaultRow(DefaultRow row)
            {
                // No primary key is set, so rows with the same RowNo are all accepted.
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(DefaultRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DefaultRow(builder);
            }
        }

        public class DefaultRow : DataRow
        {
            internal DefaultRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int RowNo
            {
                // Every column must be set before its getter is read: an unset column holds
                // DBNull, and the cast then throws.
                get { return (int) this["RowNo"]; }
                set { this["RowNo"] = value; }
            }

            public string TimeStamp
            {
                get { return (string) this["TimeStamp"]; }
                set { this["TimeStamp"] = value; }
            }

            public string Thread
            {
                get { return (string) this["Thread"]; }
                set { this["Thread"] = value; }
            }

            public string Level
            {
                get { return (string) this["Level"]; }
                set { this["Level"] = value; }
            }

            public string Text
            {
                get { return (string) this["Text"]; }
                set { this["Text"] = value; }
            }
        }
    }
}
