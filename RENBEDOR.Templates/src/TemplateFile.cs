/*
 * Loads the template list from Templates.xml in a directory when constructed and writes the whole
 * list back on Save. A missing file gives an empty list. A file that cannot be read or parsed also
 * gives an empty list, with Inaccessible set. CreateTemplate changes only the list in memory, so
 * nothing reaches disk until Save is called.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using RENBEDOR.Templates.Abstractions;

namespace RENBEDOR.Templates
{
    /// <summary>
    /// The templates kept in one XML file in the given directory.
    /// </summary>
    internal sealed class TemplateFile : ITemplateFile
    {
        private const string FileName = "Templates.xml";
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(TemplateCollection));

        public TemplateFile(string directory)
        {
            FilePath = Path.Combine(directory, FileName);
            // Assigned before any file access, so Templates is never null, even when the file is
            // absent or fails to load.
            Templates = new TemplateCollection();
            if (!File.Exists(FilePath))
                return;

            try
            {
                using (var stream = File.OpenRead(FilePath))
                    Templates = (TemplateCollection)Serializer.Deserialize(stream);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
            {
                // XmlSerializer reports malformed XML as InvalidOperationException, so a corrupt
                // file ends here as well, and Templates keeps the empty collection assigned above.
                Inaccessible = true;
            }
        }

        public string FilePath { get; }

        public TemplateCollection Templates { get; }

        public bool Inaccessible { get; }

        public void Save()
        {
            // Creates the directory if it is missing. File.Create then replaces any existing file
            // with the current list.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (var stream = File.Create(FilePath))
                Serializer.Serialize(stream, Templates);
        }

        public Template CreateTemplate()
        {
            var template = new Template();
            Templates.Add(template);
            return template;
        }
    }
}
