/*
 * Checks setting view models built through the program's container. TranslationRightsViewModel
 * encodes a chosen access type, rights and inheritance into one name and decodes that name again
 * for editing. The SQLite page edits the configuration object it was given, and ModelBuilder fills
 * a constructor from the container, with its argument in the last parameter.
 */
using System.Collections.Generic;
using System.Linq;
using Licensing;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Configuration.Database;
using RENBEDOR.ViewModel;
using RENBEDOR.ViewModel.Abstractions;
using RENBEDOR.ViewModel.Core;
using RENBEDOR.ViewModel.Setting;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class SettingViewModelTests
    {
        /// <summary>
        /// A configuration of another type, used to show that the SQLite page ignores it.
        /// </summary>
        private sealed class OtherConfiguration : BaseConfiguration { }

        public sealed class ReportPage : ViewModelBase
        {
            /// <summary>
            /// The licence manager comes from the container and the title from the ModelBuilder
            /// argument, which goes to the last parameter.
            /// </summary>
            public ReportPage(ILicenseManager licenseManager, string title)
            {
                LicenseManager = licenseManager;
                Title = title;
            }

            public ILicenseManager LicenseManager { get; }
            public string Title { get; }
        }

        /// <summary>
        /// Single throws unless exactly one item has the name, so a misspelt name fails the test
        /// here.
        /// </summary>
        private static void Select(IEnumerable<TranslationItem> items, string name) => items.Single(item => item.Name == name).Selected = true;

        [Fact]
        public void TranslationRights_SaveWaitsForANameAndOneItemOfEachList_ThenEncodesThem()
        {
            var model = ViewModelContainer.Build(new RefusingLicenseBuilder()).GetRequiredService<TranslationRightsViewModel>();
            var closed = new List<CloseCommandEventArgs>();
            model.Closing += (s, e) => closed.Add(e);

            model.SetName = "Editors";
            Select(model.AccessControlTypes, "ALLOW");
            Select(model.FileSystemRights, "READ");
            Select(model.FileSystemRights, "WRITE");
            // Name, access type and two rights are not enough while no inheritance is chosen.
            Assert.False(model.SaveCommand.CanExecute(null));

            Select(model.Inheritances, "FILESINHERITEACE");
            Assert.True(model.SaveCommand.CanExecute(null));
            model.SaveCommand.Execute(null);

            // The encoding is PATH[access type]: followed by the rights and then the inheritance,
            // all joined by commas.
            Assert.Equal("PATH[ALLOW]:READ,WRITE,FILESINHERITEACE", model.NewTranslatedItem.Name);
            Assert.Equal("Editors", model.NewTranslatedItem.DisplayName);
            Assert.False(Assert.Single(closed).IsOK);
        }

        [Fact]
        public void TranslationRights_ForEditing_SelectsTheSavedItemsAgain()
        {
            var builder = ViewModelContainer.Build(new RefusingLicenseBuilder()).GetRequiredService<ModelBuilder<string, string, TranslationRightsViewModel>>();

            // Decoding the same format selects each listed item again and puts the display name
            // into SetName.
            var model = builder.Build("PATH[DENY]:READ,WRITE,FILESINHERITEACE", "Editors");

            Assert.Equal("Editors", model.SetName);
            Assert.Equal(new[] { "DENY" }, model.AccessControlTypes.Where(i => i.Selected).Select(i => i.Name));
            Assert.Equal(new[] { "READ", "WRITE" }, model.FileSystemRights.Where(i => i.Selected).Select(i => i.Name));
            Assert.Equal(new[] { "FILESINHERITEACE" }, model.Inheritances.Where(i => i.Selected).Select(i => i.Name));
        }

        [Fact]
        public void SQLitePage_ShowsTheConfiguration_AndGivesItBack_IgnoringOtherTypes()
        {
            var config = new SQLiteConfiguration { DataSource = "reports.db", Encrypted = true };
            var page = ViewModelContainer.Build(new RefusingLicenseBuilder())
                .GetRequiredService<ModelBuilder<SQLiteConfiguration, DatabaseSQLiteViewModel>>().Build(config);
            Assert.Equal("reports.db", page.DataSource);

            // SetConfig with a non-SQLite configuration is expected to change nothing, so the
            // edits below still go into config.
            page.SetConfig(new OtherConfiguration());
            page.DataSource = "other.db";
            page.Encrypted = false;

            var result = (SQLiteConfiguration)page.GetConfig();
            // GetConfig hands back the very object it was given, now carrying the edits.
            Assert.Same(config, result);
            Assert.Equal("other.db", result.DataSource);
            Assert.False(result.Encrypted);
        }

        [Fact]
        public void ModelBuilder_PassesTheArgumentLast_AndTakesTheRestFromTheContainer()
        {
            var provider = ViewModelContainer.Build(new RefusingLicenseBuilder());

            var page = provider.GetRequiredService<ModelBuilder<string, ReportPage>>().Build("Owners");

            Assert.Equal("Owners", page.Title);
            Assert.Same(provider.GetRequiredService<ILicenseManager>(), page.LicenseManager);
        }
    }
}
