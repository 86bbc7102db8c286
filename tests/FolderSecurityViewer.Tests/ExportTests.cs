/*
 * Checks the Csv, Html and Excel exporters, resolved from the program's container with a licence
 * builder that leaves the free edition. Each test writes into its own temporary folder, removed in
 * Dispose. The helpers build permission, compare and folder reports whose rows start unsorted,
 * plus one report still marked working. The tests expect working or table-less reports to be
 * skipped, rows in each report's sort order, escaped CSV and HTML text, numbered sheets, share
 * files named after the server, and an export command gated by the licence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Licensing;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.FileSystem.Interop;
using RENBEDOR.FileSystem.Interop.Abstractions;
using RENBEDOR.FileSystem.Interop.Types;
using RENBEDOR.Resources;
using RENBEDOR.ViewModel;
using RENBEDOR.ViewModel.AdBrowser;
using RENBEDOR.ViewModel.AdMembers;
using RENBEDOR.ViewModel.Exporter;
using RENBEDOR.ViewModel.Folder;
using RENBEDOR.ViewModel.Permission;
using RENBEDOR.ViewModel.ShareReport;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class ExportTests : IDisposable
    {
        private static readonly DateTime TakenOn = new DateTime(2026, 3, 1, 9, 30, 0);
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, created here
        /// and deleted recursively in Dispose.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly IServiceProvider provider = ViewModelContainer.Build(new RefusingLicenseBuilder());

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Sets where the exporter writes; tests read FilePath after each export, and changing
        /// FileName between exports points FilePath at a new file.
        /// </summary>
        private T Exporter<T>(string fileName = "report") where T : ExporterBase
        {
            var exporter = provider.GetRequiredService<T>();
            exporter.FileName = fileName;
            exporter.FolderPath = folder;
            return exporter;
        }

        private static DataTable Table(params string[][] rows)
        {
            var table = new DataTable();
            table.Columns.Add("User");
            // The comma in this header forces CSV quoting: it must come out as "Rights, as
            // granted".
            table.Columns.Add("Rights, as granted");
            foreach (var row in rows)
                table.Rows.Add(row);
            return table;
        }

        /// <summary>
        /// Three reports in a fixed order: a finished permission report with one ACL entry and rows
        /// zoe then adam, a compare report still working, and a finished compare report sorted
        /// descending whose caption holds quotes and an ampersand to test escaping.
        /// </summary>
        private static PermissionReportBaseViewModel[] PermissionReports()
        {
            // Full control with no inheritance or propagation flags; the exports are expected to
            // render it as "Full control" and "This folder only".
            var acl = new AclModelBuilder().Build(new Acl("CORP\\Finance", AccessControlType.Allow, FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.None));
            var permissions = new PermissionsViewModel(@"\\srv\finance", Table(new[] { "zoe", "Read" }, new[] { "adam", "Write" }), new[] { acl }, TakenOn);
            var working = new ComparePermissionViewModel("still running", Table(), TakenOn) { IsWorking = true };
            var compare = new ComparePermissionViewModel("compare \"a\" & b", Table(new[] { "bob", "Read" }), TakenOn) { SortDirection = ListSortDirection.Descending };
            return new PermissionReportBaseViewModel[] { permissions, working, compare };
        }

        /// <summary>
        /// Items are given as b then a, and the tests expect a to be written first.
        /// </summary>
        private static FolderViewModel[] FolderReports() => new[]
        {
            new FolderViewModel(@"C:\Data", new[] { new FolderItemViewModel("b", @"C:\Data\b"), new FolderItemViewModel("a", @"C:\Data\a") }, TakenOn),
        };

        /// <summary>
        /// Each search starts at the index where the previous part was found, not after it, so a
        /// part expected twice needs a different part between the two; in the CSV test the second
        /// "User,..." header is found only because the compare caption moves the start past the
        /// first one.
        /// </summary>
        private static void AssertInOrder(string text, params string[] parts)
        {
            var index = 0;
            foreach (var part in parts)
            {
                index = text.IndexOf(part, index, StringComparison.Ordinal);
                Assert.True(index >= 0, $"'{part}' missing or out of order");
            }
        }

        [Fact]
        public async Task Csv_WritesEachFinishedReportInItsSortOrder_QuotedAsRfc4180()
        {
            var exporter = Exporter<Csv>();
            await exporter.ExportAsync(PermissionReports());
            // Read now, because the next export under a new FileName changes FilePath.
            var permissions = File.ReadAllText(exporter.FilePath);
            exporter.FileName = "folders";
            await exporter.ExportAsync(FolderReports());

            // Expected CSV: the comma field quoted, the caption's quotes doubled inside a quoted
            // field, and adam before zoe although the table holds zoe first.
            AssertInOrder(permissions, @"\\srv\finance", "CORP\\Finance,Allow,Full control,This folder only", "User,\"Rights, as granted\"", "adam,Write", "zoe,Read",
                "\"compare \"\"a\"\" & b\"", "User,\"Rights, as granted\"", "bob,Read");
            Assert.DoesNotContain("still running", permissions);
            AssertInOrder(File.ReadAllText(exporter.FilePath), @"C:\Data", ExportResource.FolderReportCaption, "Name,Path", @"a,C:\Data\a", @"b,C:\Data\b");
        }

        [Fact]
        public async Task Html_WritesOneEncodedSectionForEachFinishedReport()
        {
            var exporter = Exporter<Html>();
            await exporter.ExportAsync(PermissionReports());
            var permissions = File.ReadAllText(exporter.FilePath);
            exporter.FileName = "folders";
            await exporter.ExportAsync(FolderReports());

            // In HTML the quotes and ampersand become &quot; and &amp;, while the backslashes of
            // the UNC path pass through unchanged.
            AssertInOrder(permissions, "<h2>\\\\srv\\finance</h2>", "<td>Full control</td>", "<th>User</th>", "<td>adam</td>", "<td>zoe</td>",
                "<h2>compare &quot;a&quot; &amp; b</h2>", "<td>bob</td>");
            Assert.DoesNotContain("still running", permissions);
            AssertInOrder(File.ReadAllText(exporter.FilePath), ExportResource.FolderReportCaption, "<th>Name</th>", "<td>a</td>", "<td>b</td>");
        }

        [Fact]
        public async Task Excel_WritesASheetForEachFinishedReport()
        {
            var exporter = Exporter<Excel>();
            await exporter.ExportAsync(PermissionReports());
            using (var workbook = new XLWorkbook(exporter.FilePath))
            {
                // The working report sits between the two finished ones, yet the sheets are named
                // 1 and 2; in the comparison export below, a skipped item leaves a gap instead.
                Assert.Equal(new[] { "1", "2" }, workbook.Worksheets.Select(sheet => sheet.Name));
                var first = workbook.Worksheet("1");
                // Permission sheet layout: caption in A1, the ACL entry on row 2 with its rights
                // in column C, the table header on row 4 and sorted data from row 5.
                Assert.Equal(@"\\srv\finance", first.Cell(1, 1).GetString());
                Assert.Equal("Full control", first.Cell(2, 3).GetString());
                Assert.Equal("Rights, as granted", first.Cell(4, 2).GetString());
                Assert.Equal(new[] { "adam", "zoe" }, new[] { first.Cell(5, 1).GetString(), first.Cell(6, 1).GetString() });
                Assert.Equal("bob", workbook.Worksheet("2").Cell(4, 1).GetString());
            }

            exporter.FileName = "folders";
            await exporter.ExportAsync(FolderReports());
            using (var workbook = new XLWorkbook(exporter.FilePath))
            {
                var sheet = workbook.Worksheet("1");
                Assert.Equal(ExportResource.FolderReportCaption, sheet.Cell(2, 1).GetString());
                Assert.Equal("a", sheet.Cell(5, 1).GetString());
            }

            exporter.FileName = "working";
            // With only the working report there is nothing finished to write, yet the test still
            // expects a workbook with exactly one sheet.
            await exporter.ExportAsync(PermissionReports().Where(report => report.IsWorking));
            using (var workbook = new XLWorkbook(exporter.FilePath))
                Assert.Single(workbook.Worksheets);
        }

        [Fact]
        public async Task ShareReports_LandInAFileNamedAfterTheServer()
        {
            var server = new SharedServerViewModel("srv01", new[] { new ShareViewModel("finance", @"D:\finance") }, TakenOn);
            var excel = Exporter<Excel>();
            var html = Exporter<Html>();

            await excel.ExportAsync(server);
            await html.ExportAsync(server);

            // The helper set FileName to "report", but share exports name the file after the
            // server.
            Assert.StartsWith("srv01", Path.GetFileName(excel.FilePath));
            Assert.StartsWith("srv01", Path.GetFileName(html.FilePath));
            using (var workbook = new XLWorkbook(excel.FilePath))
                Assert.Equal("finance", workbook.Worksheet(1).Cell(4, 1).GetString());
            Assert.Contains(@"<td>D:\finance</td>", File.ReadAllText(html.FilePath));
        }

        [Fact]
        public async Task ComparisonExportToExcel_NumbersTheSheetsByPosition()
        {
            var exporter = Exporter<Excel>();

            // The middle item has no table and gets no sheet; the others keep their input
            // positions as names, so the sheets are 1 and 3, and sheet 3 carries C:\c in A1.
            await exporter.ExportAsync(new[]
            {
                new DifferentItemViewModel(@"C:\a", Table(new[] { "ann", "Read" })),
                new DifferentItemViewModel(@"C:\b", null),
                new DifferentItemViewModel(@"C:\c", Table(new[] { "bob", "Write" })),
            });

            using (var workbook = new XLWorkbook(exporter.FilePath))
            {
                Assert.Equal(new[] { "1", "3" }, workbook.Worksheets.Select(sheet => sheet.Name));
                Assert.Equal(@"C:\c", workbook.Worksheet("3").Cell(1, 1).GetString());
            }
        }

        [Fact]
        public async Task GroupMembersAndMemberships_ExportToCsvAndExcel()
        {
            // The constructor takes name, distinguished name, account and type, while the CSV
            // columns run Name, Account, Distinguished name, Type, so Ann comes out as
            // Ann,ann,CN=Ann,user.
            var ann = new PrincipalViewModel("Ann", "CN=Ann", "ann", "user");
            var admins = new PrincipalViewModel("Admins", "CN=Admins", "admins", "group");
            var members = new[] { new GroupMembersViewModel("Finance", new[] { ann }, TakenOn) };
            var memberships = new[] { new PrincipalMembershipViewModel("Ann", new[] { admins }, TakenOn) };

            var csv = Exporter<Csv>("members");
            await csv.ExportAsync(members);
            AssertInOrder(File.ReadAllText(csv.FilePath), "Finance", "Name,Account,Distinguished name,Type", "Ann,ann,CN=Ann,user");
            csv.FileName = "memberships";
            await csv.ExportAsync(memberships);
            AssertInOrder(File.ReadAllText(csv.FilePath), "Ann", "Admins,admins,CN=Admins,group");

            var excel = Exporter<Excel>("members");
            await excel.ExportAsync(members);
            using (var workbook = new XLWorkbook(excel.FilePath))
                Assert.Equal(ExportResource.GroupMembershipCaption, workbook.Worksheet("1").Cell(2, 1).GetString());
            excel.FileName = "memberships";
            await excel.ExportAsync(memberships);
            using (var workbook = new XLWorkbook(excel.FilePath))
                Assert.Equal("Admins", workbook.Worksheet("1").Cell(5, 1).GetString());
        }

        [Fact]
        public async Task ExportCommand_ExportsWithTheChosenFormat_WhereTheEditionIncludesIt()
        {
            var used = new List<ExporterBase>();
            Task export = Task.CompletedTask;
            // The callback records which exporter the command chose and keeps its task so the test
            // can await the file being written.
            var model = provider.GetRequiredService<ModelBuilder<Func<ExporterBase, Task>, ExportViewModel>>()
                .Build(exporter => { used.Add(exporter); return export = exporter.ExportAsync(FolderReports()); });
            model.FileName = "chosen";
            model.FolderPath = folder;

            model.SelectedExportType = ExportContentType.HTML;
            model.ExportCommand.Execute(null);
            await export;
            model.SelectedExportType = ExportContentType.Excel;
            // The free edition lacks the Excel export feature, so the command is disabled and the
            // Execute after it is expected to do nothing: only the Html exporter is recorded and
            // no .xlsx file appears.
            Assert.False(model.ExportCommand.CanExecute(null));
            model.ExportCommand.Execute(null);

            Assert.IsType<Html>(Assert.Single(used));
            Assert.True(File.Exists(Path.Combine(folder, "chosen.html")));
            Assert.False(File.Exists(Path.Combine(folder, "chosen.xlsx")));
        }

        [Fact]
        public void ShareExport_OffersOnlyExcelAndHtml()
        {
            var server = new SharedServerViewModel("srv01", Enumerable.Empty<ShareViewModel>(), TakenOn);

            var model = provider.GetRequiredService<ModelBuilder<SharedServerViewModel, ExportShareReportViewModel>>().Build(server);

            Assert.Equal(new[] { ExportContentType.Excel, ExportContentType.HTML }, model.ExportTypes);
        }
    }
}
