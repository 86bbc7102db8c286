/*
 * Checks list item view models and the domain browser. Saved user report items compare by path and
 * user regardless of case, and they pass description edits on to their report. The domain browser
 * is built from the program's container with a fake forest in place of the directory service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Licensing;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;
using RENBEDOR.Database.Models;
using RENBEDOR.ViewModel.AdBrowser;
using RENBEDOR.ViewModel.UserReport;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class ListItemViewModelTests
    {
        private sealed class Domain : IDomain
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// One object serves as both the forest and the directory service, returning itself as the
        /// current forest with two domains.
        /// </summary>
        private sealed class Forest : IForest, IActiveDirectoryAbstractionService
        {
            public string Name => "corp.example";
            public IEnumerable<IDomain> GetDomains() => new[] { new Domain { Name = "corp.example" }, new Domain { Name = "eu.corp.example" } };
            public IForest GetCurrentForest() => this;
        }

        private static SavedUserReportListItemViewModel Item(UserPermissionReport report, string path, string user) =>
            new SavedUserReportListItemViewModel(report, 1, path, user);

        [Fact]
        public void SavedUserReportItems_AreEqualIgnoringCaseOfPathAndUser()
        {
            var report = new UserPermissionReport(@"C:\Data", "ann", DateTime.Today, null, "admin");

            Assert.Equal(Item(report, @"C:\Data", "Ann"), Item(report, @"c:\data", "ANN"));
            // Equal items must also hash alike, so the case-insensitive comparison carries over to
            // GetHashCode.
            Assert.Equal(Item(report, @"C:\Data", "Ann").GetHashCode(), Item(report, @"c:\data", "ANN").GetHashCode());
            Assert.NotEqual(Item(report, @"C:\Data", "Ann"), Item(report, @"C:\Data", "Bob"));
        }

        [Fact]
        public void SavedUserReportItem_ANewDescriptionReachesTheReport_WithOneNotificationAndUpdate()
        {
            var report = new UserPermissionReport(@"C:\Data", "ann", DateTime.Today, "old", "admin");
            var updated = new List<SavedUserReportListItemViewModel>();
            // The last argument is called with the item when its description is updated.
            var item = new SavedUserReportListItemViewModel(report, 1, @"C:\Data", "ann", updated.Add);
            var changes = new List<string>();
            item.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            item.Description = "new";
            // Setting the same value again is expected to raise no second notification and no
            // second update.
            item.Description = "new";

            Assert.Equal("new", report.Description);
            Assert.Equal(new[] { nameof(item.Description) }, changes);
            Assert.Equal(new[] { item }, updated);
        }

        [Fact]
        public void ADBrowser_ListsTheForestsDomains_AndSwitchesToTheSelectedOne()
        {
            // The fake is registered in the configure hook, after the program's own registrations,
            // so it is the one resolved.
            var model = ViewModelContainer.Build(new RefusingLicenseBuilder(), services => services.AddSingleton<IActiveDirectoryAbstractionService>(new Forest()))
                .GetRequiredService<ADBrowserViewModel>();
            Assert.Equal(new[] { "corp.example", "eu.corp.example" }, model.Domains.ToArray());

            model.SelectedDomain = "eu.corp.example";
            // The command applies the selected domain to CurrentDomain.
            model.DomainChangeCommand.Execute(null);

            Assert.Equal("eu.corp.example", model.CurrentDomain);
        }
    }
}
