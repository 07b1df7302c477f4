// Stand-in data store of the Service1 server: the tables of the data file, loaded once at start;
// locks and updates live in memory only.
using System.Data;
using System.Globalization;

public class Service1Data
{
    public readonly DataSet Tables = new DataSet();
    public readonly Dictionary<int, int> AccountLocks = new Dictionary<int, int>();
    public readonly Dictionary<int, int> SuspectLocks = new Dictionary<int, int>();

    public Service1Data(string fileName)
    {
        DataTable table = null;
        bool header = false;
        foreach (string line in File.ReadAllLines(fileName))
        {
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            if (line.StartsWith("["))
            {
                table = Tables.Tables.Add(line.Trim('[', ']'));
                header = true;
            }
            else if (header)
            {
                AddColumns(table, line);
                header = false;
            }
            else
            {
                string[] fields = line.Split('|');
                DataRow row = table.NewRow();
                for (int i = 0; i < fields.Length; i++)
                    row[i] = Convert.ChangeType(fields[i], table.Columns[i].DataType, CultureInfo.InvariantCulture);
                table.Rows.Add(row);
            }
        }
        foreach (DataRow row in Tables.Tables["account_locks"].Rows)
            AccountLocks[(int)row["title_id"]] = (int)row["user_id"];
        foreach (DataRow row in Tables.Tables["suspect_locks"].Rows)
            SuspectLocks[(int)row["aircheck_id"]] = (int)row["user_id"];
    }

    /// <summary>Adds the columns of a header such as "Title_Id:int|Account".</summary>
    public static DataTable AddColumns(DataTable table, string header)
    {
        foreach (string column in header.Split('|'))
        {
            string[] parts = column.Split(':');
            Type type = parts.Length == 1 ? typeof(string)
                : parts[1] == "int" ? typeof(int) : parts[1] == "bool" ? typeof(bool) : typeof(DateTime);
            table.Columns.Add(parts[0], type);
        }
        return table;
    }

    public IEnumerable<DataRow> Rows(string table) => Tables.Tables[table].Rows.Cast<DataRow>();
}
