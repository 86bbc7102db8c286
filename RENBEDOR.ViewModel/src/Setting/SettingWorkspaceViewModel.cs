namespace RENBEDOR.ViewModel.Setting
{
    /// <summary>
    /// A page of the settings.
    /// </summary>
    public abstract class SettingWorkspaceViewModel : WorkspaceViewModel
    {
    }
}
