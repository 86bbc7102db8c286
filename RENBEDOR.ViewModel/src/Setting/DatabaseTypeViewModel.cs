using RENBEDOR.Configuration.Database;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.Setting
{
    /// <summary>
    /// The settings page of one kind of database.
    /// </summary>
    public abstract class DatabaseTypeViewModel : ViewModelBase
    {
        public abstract BaseConfiguration GetConfig();

        public abstract void SetConfig(BaseConfiguration config);
    }
}
