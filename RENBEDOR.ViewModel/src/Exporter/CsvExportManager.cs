/*
 * Instances come only from FromFile, which opens the path for overwrite as UTF-8. Callers write
 * any number of sections and then dispose the manager to flush and close the file. Both
 * WriteLargeData overloads turn their preface into rows of string fields and pass them to
 * WriteSection, which uses firstSection to decide whether a separating blank line is due.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENBEDOR.FileSystem.Interop.Abstractions;
using RENBEDOR.ViewModel.Exporter;

namespace RENBEDOR.CsvExporter
{
    /// <summary>
    /// Writes report sections to one CSV file, quoting fields as RFC 4180 requires. Each section
    /// has the title, the caption or the access control entries, the report date, a header row
    /// and the rows; a blank line separates sections.
    /// </summary>
    public sealed class CsvExportManager : IDisposable, IAsyncDisposable
    {
        private readonly StreamWriter writer;
        private bool firstSection = true;

        private CsvExportManager(StreamWriter writer)
        {
            this.writer = writer;
            // CRLF line ends are used whatever the platform's default is.
            writer.NewLine = "\r\n";
        }

        /// <summary>
        /// The false argument truncates an existing file instead of appending, and Encoding.UTF8
        /// makes the writer start the file with a byte order mark.
        /// </summary>
        public static CsvExportManager FromFile(string path) => new CsvExportManager(new StreamWriter(path, false, Encoding.UTF8));

        public void WriteLargeData(string title, DataTable table, IEnumerable<IAclModel> accessControlList, DateTime reportDate)
            => WriteSection(title, accessControlList.Select(AclModelExtensions.ExportFields), reportDate, table);

        public void WriteLargeData(string title, DataTable table, string caption, DateTime reportDate)
            => WriteSection(title, new[] { new[] { caption } }, reportDate, table);

        private void WriteSection(string title, IEnumerable<string[]> preface, DateTime reportDate, DataTable table)
        {
            // The blank line goes before every section except the first, so the file neither
            // starts with an empty line nor has one between the last record and its end.
            if (!firstSection)
                writer.WriteLine();
            firstSection = false;

            WriteRecord(new[] { title });
            foreach (var line in preface)
                WriteRecord(line);
            // "g" is the current culture's short date and time pattern, so this text depends on
            // the machine's settings.
            WriteRecord(new[] { reportDate.ToString("g") });
            // Headers come from each column's Caption, which ExportTableGenerator sets to the
            // resource header text rather than the property name.
            WriteRecord(table.Columns.Cast<DataColumn>().Select(column => column.Caption));
            // Convert.ToString turns DBNull into an empty string and formats other values with the
            // current culture.
            foreach (DataRow row in table.Rows)
                WriteRecord(row.ItemArray.Select(value => Convert.ToString(value)));
        }

        private void WriteRecord(IEnumerable<string> fields) => writer.WriteLine(string.Join(",", fields.Select(Quote)));

        private static string Quote(string field)
        {
            // A null field is written as an empty field.
            field = field ?? string.Empty;
            // A field is quoted only if it holds a comma, quote or line break, with inner quotes
            // doubled; for example a,"b" becomes "a,""b""".
            return field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
        }

        public void Dispose() => writer.Dispose();

        public async ValueTask DisposeAsync()
        {
            // Flushes asynchronously first, so the Dispose that follows has nothing left to write.
            await writer.FlushAsync().ConfigureAwait(false);
            writer.Dispose();
        }
    }
}
