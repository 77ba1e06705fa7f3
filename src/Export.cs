using System.Data;
using System.IO;
using System.Linq;

namespace WatchMe
{
    public class Export
    {
        public enum ExportFormat
        {
            CSV
        }

        /// <summary>
        /// Writes a header line of the column names, then each row with every value in double
        /// quotes. Values are not escaped: the callers have already doubled any quotes in them.
        /// </summary>
        public void ExportDetails(DataTable table, ExportFormat format, string fileName)
        {
            using (StreamWriter writer = new StreamWriter(fileName, false))
            {
                writer.WriteLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    writer.WriteLine("\"" + string.Join("\",\"", row.ItemArray) + "\"");
                }
            }
        }
    }
}
