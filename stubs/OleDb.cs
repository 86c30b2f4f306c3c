// Stand-in for the Jet/ACE OLE DB provider that the Excel upload (btnUpload_ServerClick) reads its sheet through: Mono's
// System.Data.OleDb throws NotImplementedException, and its connection's finalizer ends the served program. Only the members that
// the upload calls: the connection string's Data Source is read with ExcelDataReader; each sheet is a table named "sheet$", whose
// first row gives the column names (HDR=Yes, as the upload asks) and whose cells keep their types, an empty cell being DBNull.
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = Guid.NewGuid();
    }

    public class OleDbConnection
    {
        private readonly string connectionString;
        internal DataSet Sheets;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            Sheets = new DataSet();
            using (FileStream stream = File.OpenRead(Convert.ToString(builder["Data Source"])))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    DataTable sheet = Sheets.Tables.Add(reader.Name + "$");
                    while (reader.Read())
                    {
                        if (sheet.Columns.Count == 0)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                sheet.Columns.Add(Convert.ToString(reader.GetValue(i)), typeof(object));
                            }
                            continue;
                        }
                        DataRow row = sheet.NewRow();
                        for (int i = 0; i < sheet.Columns.Count; i++)
                        {
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        }
                        sheet.Rows.Add(row);
                    }
                } while (reader.NextResult());
            }
        }

        public void Close()
        {
            Sheets = null;
        }

        // The sheets, in the TABLE_NAME column.
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tables = new DataTable();
            tables.Columns.Add("TABLE_NAME");
            foreach (DataTable sheet in Sheets.Tables)
            {
                tables.Rows.Add(sheet.TableName);
            }
            return tables;
        }
    }

    public class OleDbCommand
    {
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        // SELECT * FROM [sheet$]: every row of that sheet.
        public int Fill(DataTable dataTable)
        {
            string text = SelectCommand.CommandText;
            int start = text.IndexOf('[') + 1;
            DataTable sheet = SelectCommand.Connection.Sheets.Tables[text.Substring(start, text.LastIndexOf(']') - start)];
            foreach (DataColumn column in sheet.Columns)
            {
                dataTable.Columns.Add(column.ColumnName, column.DataType);
            }
            foreach (DataRow row in sheet.Rows)
            {
                dataTable.Rows.Add(row.ItemArray);
            }
            return sheet.Rows.Count;
        }
    }
}
