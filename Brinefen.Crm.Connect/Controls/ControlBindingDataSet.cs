/*
 * Holds connection entries for a grid in one DataTable whose rows are read and written through
 * typed properties. The constructor creates the table and adds it to Tables. The table's overrides
 * make every new or copied row a GridListRow, so the casts in NewGridListRow and
 * FindByConnectionId hold.
 */
using System;
using System.Data;

namespace Brinefen.Crm.Connect.Controls
{
    /// <summary>
    /// Typed DataSet behind the connection list grid: one table, GridList, keyed by ConnectionId.
    /// </summary>
    public class ControlBindingDataSet : DataSet
    {
        public ControlBindingDataSet()
        {
            DataSetName = "ControlBindingDataSet";
            GridList = new GridListDataTable();
            Tables.Add(GridList);
        }

        public GridListDataTable GridList { get; private set; }

        public class GridListDataTable : DataTable
        {
            public GridListDataTable()
                : base("GridList")
            {
                DataColumn connectionId = Columns.Add("ConnectionId", typeof(Guid));
                Columns.Add("ConnectionName", typeof(string));
                Columns.Add("ConnectionString", typeof(string));
                Columns.Add("ConnectionGroup", typeof(string));
                // Making ConnectionId the primary key lets Rows.Find look rows up by id and makes
                // the column refuse DBNull. It also makes Rows.Add throw when a second row uses an
                // id already present.
                PrimaryKey = new[] { connectionId };
            }

            public GridListRow NewGridListRow()
            {
                return (GridListRow)NewRow();
            }

            public void AddGridListRow(GridListRow row)
            {
                // Throws when the row's ConnectionId is unset or already used by another row, and
                // the row is then not added.
                Rows.Add(row);
            }

            /// <summary>
            /// Returns null when no row has this id.
            /// </summary>
            public GridListRow FindByConnectionId(Guid connectionId)
            {
                return (GridListRow)Rows.Find(connectionId);
            }

            protected override DataTable CreateInstance()
            {
                // Clone and Copy create their table through this, so copies keep the typed table
                // and its typed rows.
                return new GridListDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(GridListRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GridListRow(builder);
            }
        }

        public class GridListRow : DataRow
        {
            internal GridListRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public Guid ConnectionId
            {
                // A row not yet given an id holds DBNull here, and this cast then throws.
                get { return (Guid)this["ConnectionId"]; }
                set { this["ConnectionId"] = value; }
            }

            // A null string is stored as DBNull and read back as null.
            public string ConnectionName
            {
                get { return this["ConnectionName"] as string; }
                set { this["ConnectionName"] = (object)value ?? DBNull.Value; }
            }

            public string ConnectionString
            {
                get { return this["ConnectionString"] as string; }
                set { this["ConnectionString"] = (object)value ?? DBNull.Value; }
            }

            public string ConnectionGroup
            {
                get { return this["ConnectionGroup"] as string; }
                set { this["ConnectionGroup"] = (object)value ?? DBNull.Value; }
            }
        }
    }
}
