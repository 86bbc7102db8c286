using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ClosedXML.Excel;
using RENBEDOR.FileSystem.Interop.Abstractions;
using RENBEDOR.ViewModel.Exporter;

namespace RENBEDOR.ExcelExporter
{
    /// <summary>
    /// Writes report sections to the sheets of one workbook, saved to the path given. Each section
    /// has the title, the caption or the access control entries, the report date, a header row and
    /// the rows.
    /// </summary>
    public sealed class ExcelExportManager
    {
        private readonly string path;
        private readonly XLWorkbook workbook = new XLWorkbook();

        public ExcelExportManager(string path)
        {
            this.path = path;
        }

        public void AddWorksheet(string name) => workbook.Worksheets.Add(name);

        public void WriteLargeData(string sheetName, string newTitle, DataTable sourceTable, IEnumerable<IAclModel> model, DateTime reportDate)
            => WriteSection(Sheet(sheetName), newTitle, model.Select(AclModelExtensions.ExportFields), reportDate, sourceTable);

        public void WriteLargeData(string sheetName, string newTitle, DataTable sourceTable, string caption, DateTime reportDate)
            => WriteSection(Sheet(sheetName), newTitle, new[] { new[] { caption } }, reportDate, sourceTable);

        /// <summary>
        /// Writes to a sheet of its own, with the caption as the title.
        /// </summary>
        public void WriteLargeData(DataTable sourceTable, string caption, DateTime reportDate)
            => WriteSection(workbook.Worksheets.Add((workbook.Worksheets.Count + 1).ToString()), caption, Enumerable.Empty<string[]>(), reportDate, sourceTable);

        /// <summary>
        /// A workbook with no sheet, when no report has finished, is given one empty sheet so that it can still be saved.
        /// </summary>
        public void Save()
        {
            if (workbook.Worksheets.Count == 0)
                workbook.Worksheets.Add("1");
            workbook.SaveAs(path);
        }

        private IXLWorksheet Sheet(string name) => workbook.Worksheets.TryGetWorksheet(name, out var sheet) ? sheet : workbook.Worksheets.Add(name);

        private static void WriteSection(IXLWorksheet sheet, string title, IEnumerable<string[]> preface, DateTime reportDate, DataTable table)
        {
            int row = 1;
            sheet.Cell(row++, 1).Value = title;
            foreach (var line in preface)
                WriteRow(sheet.Row(row++), line);
            sheet.Cell(row++, 1).Value = reportDate;
            WriteRow(sheet.Row(row++), table.Columns.Cast<DataColumn>().Select(column => column.Caption));
            foreach (DataRow dataRow in table.Rows)
                WriteRow(sheet.Row(row++), dataRow.ItemArray.Select(value => Convert.ToString(value)));
        }

        private static void WriteRow(IXLRow row, IEnumerable<string> values)
        {
            int column = 1;
            foreach (var value in values)
                row.Cell(column++).Value = value;
        }
    }
}
