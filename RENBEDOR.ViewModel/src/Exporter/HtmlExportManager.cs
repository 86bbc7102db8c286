/*
 * Builds one HTML document in memory from report sections and writes it to the path given when the
 * object is created. Each WriteLargeData overload opens a section with a heading and adds its own
 * content, either an access-list table or a caption paragraph. It then calls WriteTable, which
 * closes the section. Save wraps the collected body in a page, so every section must be written
 * before Save is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using RENBEDOR.FileSystem.Interop.Abstractions;
using RENBEDOR.ViewModel.Exporter;

namespace RENBEDOR.HtmlExporter
{
    /// <summary>
    /// Collects report sections and saves them as one HTML document; all text is encoded.
    /// </summary>
    public sealed class HtmlExportManager
    {
        private readonly string path;
        /// <summary>
        /// Collects every section across calls; nothing reaches the disk until Save.
        /// </summary>
        private readonly StringBuilder body = new StringBuilder();

        public HtmlExportManager(string path)
        {
            this.path = path;
        }

        public void WriteLargeData(string title, DataTable table, IEnumerable<IAclModel> accessControlList, DateTime reportDate)
        {
            body.Append("<section>").Append(Element("h2", title));
            body.Append("<table class=\"acl\">");
            foreach (var acl in accessControlList)
                body.Append(Row("td", acl.ExportFields()));
            body.Append("</table>");
            WriteTable(table, reportDate);
        }

        public void WriteLargeData(string title, DataTable table, string caption, DateTime reportDate)
        {
            body.Append("<section>").Append(Element("h2", title)).Append(Element("p", caption));
            WriteTable(table, reportDate);
        }

        public void WriteLargeData(DataTable table, string caption, DateTime reportDate)
        {
            body.Append("<section>").Append(Element("h2", caption));
            WriteTable(table, reportDate);
        }

        public void Save()
        {
            // Overwrites any file already at path; the text is written as UTF-8 to match the
            // declared charset.
            File.WriteAllText(path, "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"></head><body>" + body + "</body></html>\n", Encoding.UTF8);
        }

        private void WriteTable(DataTable table, DateTime reportDate)
        {
            body.Append(Element("p", reportDate.ToString("g"))).Append("<table>");
            // The header row uses each column's Caption, which a DataTable gives the column name
            // when no caption is set.
            body.Append(Row("th", table.Columns.Cast<DataColumn>().Select(column => column.Caption)));
            foreach (DataRow row in table.Rows)
                body.Append(Row("td", row.ItemArray.Select(value => Convert.ToString(value))));
            body.Append("</table></section>\n");
        }

        private static string Row(string cell, IEnumerable<string> values) => "<tr>" + string.Concat(values.Select(value => Element(cell, value))) + "</tr>";

        /// <summary>
        /// Every cell, heading and caption passes through HtmlEncode, so text such as a &lt; b is
        /// written as a &amp;lt; b and cannot open a tag.
        /// </summary>
        private static string Element(string name, string text) => $"<{name}>{WebUtility.HtmlEncode(text)}</{name}>";
    }
}
