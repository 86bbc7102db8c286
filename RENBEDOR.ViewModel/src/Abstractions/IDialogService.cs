namespace RENBEDOR.ViewModel.Abstractions
{
    /// <summary>
    /// Shows messages to the user; the program implements it.
    /// </summary>
    public interface IDialogService
    {
        void ShowMessage(string message);
    }
}
