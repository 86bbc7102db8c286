/*
 * Checks that a template file saved in a folder reads back in a new instance, and that unreadable
 * content marks it inaccessible. Each test uses its own temporary folder path, which need not
 * exist when the factory is called.
 */
using System;
using System.IO;
using RENBEDOR.Templates;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class TemplateFileTests : IDisposable
    {
        /// <summary>
        /// Only a path; the folder may never be created, so Dispose checks before deleting.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(directory))
                Directory.Delete(directory, true);
        }

        [Fact]
        public void SavedTemplates_ReadBackInANewInstance()
        {
            var file = TemplateFileFactory.GetTemplateFile(directory);
            Assert.Empty(file.Templates);
            var template = file.CreateTemplate();
            template.Name = "Finance";
            template.Path = @"\\server\finance";
            file.Save();

            var reread = TemplateFileFactory.GetTemplateFile(directory);

            Assert.False(reread.Inaccessible);
            var read = Assert.Single(reread.Templates);
            Assert.Equal("Finance", read.Name);
            Assert.Equal(@"\\server\finance", read.Path);
        }

        [Fact]
        public void CorruptFile_IsInaccessible()
        {
            // FilePath is known before the folder exists; the test then creates the folder and
            // writes unparsable content to that path.
            var path = TemplateFileFactory.GetTemplateFile(directory).FilePath;
            Directory.CreateDirectory(directory);
            File.WriteAllText(path, "<not closed");

            Assert.True(TemplateFileFactory.GetTemplateFile(directory).Inaccessible);
        }
    }
}
