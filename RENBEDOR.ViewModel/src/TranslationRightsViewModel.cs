/*
 * Edits one translation entry that pairs a display name with a rights string such as
 * "PATH[ALLOW]:READ,WRITE,INHERITONLYACE". Three selectable lists of fixed names hold the access
 * type, the file system rights and the inheritance. The two-argument constructor parses an
 * existing string back into selections through SetEdit. Saving is allowed only when a name is set
 * and each list has a selection; it rebuilds the string, stores it with the name in
 * NewTranslatedItem, raises ItemChanged and then executes CancelCommand.
 */
#region using based directives and namespaces

using RENBEDOR.ViewModel.Core;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows;
using System.Windows.Input;
using RENBEDOR.Resources;
using RENBEDOR.Configuration;

#endregion using based directives and namespaces

namespace RENBEDOR.ViewModel
{
    public class TranslationRightsViewModel : WorkspaceViewModel
    {
        #region Fields

        private ICommand _saveCommand;

        private string _setName;

        #endregion Fields

        #region Constructors

        public TranslationRightsViewModel()
        {
            InitializeTranslationRightsViewModel(null, null);
        }

        /// <summary>
        /// rightName is the formatted string to parse and rightDisplayName becomes SetName; an
        /// empty string throws ArgumentNullException just as null does.
        /// </summary>
        public TranslationRightsViewModel(string rightName, string rightDisplayName)
        {
            if (string.IsNullOrEmpty(rightName))
            {
                throw new ArgumentNullException("rightName");
            }
            if (string.IsNullOrEmpty(rightDisplayName))
            {
                throw new ArgumentNullException("rightDisplayName");
            }

            InitializeTranslationRightsViewModel(rightName, rightDisplayName);
        }

        private void InitializeTranslationRightsViewModel(string rightName, string rightDisplayName)
        {
            DisplayName = CommonResource.Translation;
            FileSystemRights = new ObservableCollection<TranslationItem>();
            Inheritances = new ObservableCollection<TranslationItem>();
            AccessControlTypes = new ObservableCollection<TranslationItem>();

            // The lists must be filled before SetEdit runs, since SetEdit selects entries by
            // finding them by name.
            InitializeLists();

            if (!string.IsNullOrEmpty(rightName) && !string.IsNullOrEmpty(rightDisplayName))
            {
                this.SetEdit(rightName, rightDisplayName);
            }

        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Raised by a save only after NewTranslatedItem has been set, so handlers can read the new
        /// item from the sender.
        /// </summary>
        public event EventHandler ItemChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Raises a change notification on every set; CanExecuteSave requires it to be non-empty.
        /// </summary>
        public string SetName
        {
            get
            {
                return _setName;
            }
            set
            {
                _setName = value;
                this.RaisePropertyChanged(() => this.SetName);
            }
        }

        public ObservableCollection<TranslationItem> FileSystemRights { get; private set; }
        public ObservableCollection<TranslationItem> Inheritances { get; private set; }
        public ObservableCollection<TranslationItem> AccessControlTypes { get; private set; }

        /// <summary>
        /// Null until the first save; each save replaces it with a new ConfigItem.
        /// </summary>
        public ConfigItem NewTranslatedItem { get; private set; }

        #region SaveCommand

        public ICommand SaveCommand
        {
            get
            {
                if (_saveCommand == null)
                {
                    _saveCommand = new RelayCommand(HandleSaveCommand, CanExecuteSave);
                }
                return _saveCommand;
            }
        }

        #endregion SaveCommand

        #endregion Properties

        #region Methods

        /// <summary>
        /// Requiring at least one selection in each list also guarantees that the First calls in
        /// HandleSaveCommand find an element.
        /// </summary>
        private bool CanExecuteSave(object param)
        {
            return (!string.IsNullOrEmpty(SetName) &&
                    AccessControlTypes.Count(ace => ace.Selected) > 0 &&
                    FileSystemRights.Count(fsr => fsr.Selected) > 0 &&
                    Inheritances.Count(i => i.Selected) > 0);
        }

        private void HandleSaveCommand(object param)
        {
            StringBuilder formattedSetItems = new StringBuilder();

            // Only the first selected access type is written, so with ALLOW selected the string
            // starts "PATH[ALLOW]:".
            formattedSetItems.AppendFormat("PATH[{0}]:",
                AccessControlTypes.Where(ace => ace.Selected).Select(ace => ace.Name).First());

            // Every selected right is written, joined by commas in list order, so READ and WRITE
            // give "READ,WRITE".
            formattedSetItems.Append(string.Join(",", FileSystemRights.Where(fsr => fsr.Selected).Select(fsr => fsr.Name)));

            formattedSetItems.Append(",");

            // Only the first selected inheritance is written, after a comma, giving for example
            // "PATH[ALLOW]:READ,WRITE,INHERITONLYACE".
            formattedSetItems.Append(Inheritances.Where(i => i.Selected).Select(i => i.Name).First());

            this.NewTranslatedItem = new ConfigItem()
            {
                DisplayName = SetName,
                Name = formattedSetItems.ToString()
            };

            if (this.ItemChanged != null)
            {
                this.ItemChanged(this, new EventArgs());
            }

            // Runs after ItemChanged, so handlers see NewTranslatedItem before CancelCommand
            // executes.
            this.CancelCommand.Execute(null);
        }

        /// <summary>
        /// Names are stored in upper case; SetEdit matches them case-insensitively through ToLower,
        /// while HandleSaveCommand writes them as stored.
        /// </summary>
        private void InitializeLists()
        {
            AccessControlTypes.Add(new TranslationItem()
            {
                Name = "ALLOW"
            });
            AccessControlTypes.Add(new TranslationItem()
            {
                Name = "DENY"
            });

            FileSystemRights.Add(new TranslationItem()
            {
                Name = "FULLCONTROL"
            });
            FileSystemRights.Add(new TranslationItem()
            {
                Name = "READ"
            });
            FileSystemRights.Add(new TranslationItem()
            {
                Name = "WRITE"
            });
            FileSystemRights.Add(new TranslationItem()
            {
                Name = "CHANGEPERMISSIONS"
            });
            FileSystemRights.Add(new TranslationItem()
            {
                Name = "DELETE"
            });
            FileSystemRights.Add(new TranslationItem()
            {
                Name = "LISTDIRECTORY"
            });
            FileSystemRights.Add(new TranslationItem()
            {
                Name = "ORDINARYPERMISSIONS"
            });
            FileSystemRights.Add(new TranslationItem()
            {
                Name = "EXECUTEFILE"
            });

            Inheritances.Add(new TranslationItem()
            {
                Name = "NONINHERITEDACE"
            });
            Inheritances.Add(new TranslationItem()
            {
                Name = "FILESINHERITEACE"
            });
            Inheritances.Add(new TranslationItem()
            {
                Name = "DIRECTORIESINHERITEACE"
            });
            Inheritances.Add(new TranslationItem()
            {
                Name = "NOPROPAGATEINHERITACE"
            });
            Inheritances.Add(new TranslationItem()
            {
                Name = "INHERITONLYACE"
            });
            Inheritances.Add(new TranslationItem()
            {
                Name = "INHERITEDACE"
            });
        }

        /// <summary>
        /// Splitting on "PATH", ",", ":", "[" and "]" and dropping empty entries turns
        /// "PATH[ALLOW]:READ,FILESINHERITEACE" into ALLOW, READ, FILESINHERITEACE.
        /// </summary>
        private void SetEdit(string formattedSetItems, string translatedName)
        {
            int currIndex = 0;

            string[] splittedFormattedSetItems = formattedSetItems.Split(new string[] { "PATH", ",", ":", "[", "]" }, StringSplitOptions.RemoveEmptyEntries);

            TranslationItem item;

            this.SetName = translatedName;

            // A string made only of separators leaves no tokens, and this index then throws.
            string accessTypeName = splittedFormattedSetItems[0].ToLower();
            if (accessTypeName == "allow" || accessTypeName == "deny")
            {
                this.AccessControlTypes.FirstOrDefault(x => x.Name.ToLower() == accessTypeName).Selected = true;
                currIndex = 1;
            }
            else
            {
                // When the first token is neither allow nor deny, ALLOW is selected and currIndex
                // stays 0, so that token is read as a right instead.
                this.AccessControlTypes[0].Selected = true;
            }

            item = null;

            // Tokens are read as rights until the first one that is not a known right. That
            // token's index marks where the inheritance starts.
            for (int index = currIndex; index < splittedFormattedSetItems.Length; index++)
            {
                string fsrName = splittedFormattedSetItems[index].ToLower();

                item = FileSystemRights.FirstOrDefault(x => x.Name.ToLower() == fsrName);

                if (item == null)
                {
                    // If every remaining token is a known right the loop ends without reaching
                    // here, so currIndex still points at the first right; for ALLOW, READ it stays
                    // 1 and the lookup below gets "READ", which matches no inheritance.
                    currIndex = index;
                    break;
                }
                else
                {
                    item.Selected = true;
                }
            }

            // The remaining tokens are rejoined with commas and compared as one name, so only a
            // single trailing token can match; for ALLOW, READ, FILESINHERITEACE the loop stops at
            // index 2 and FILESINHERITEACE is selected.
            string inheritance = string.Join(",", splittedFormattedSetItems.Skip(currIndex));
            item = this.Inheritances.FirstOrDefault(x => x.Name.ToLower() == inheritance.ToLower());
            if (item != null)
            {
                item.Selected = true;
            }
        }

        #endregion Methods
    }

    /// <summary>
    /// Selected is set by SetEdit and read by CanExecuteSave and HandleSaveCommand; Name is the
    /// upper-case token written into the formatted string.
    /// </summary>
    public class TranslationItem
    {
        public string Name { get; set; }
        public bool Selected { get; set; }
    }
}
