namespace RENBEDOR.ViewModel.Home
{
    /// <summary>
    /// What the home screen shows.
    /// </summary>
    public abstract class HomeContentBaseViewModel : WorkspaceViewModel
    {
    }
}
