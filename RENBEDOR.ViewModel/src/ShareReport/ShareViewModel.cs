/*
 * Holds one share's name and path, both set when the object is built; SharedServerViewModel keeps
 * a list of these for a server.
 */
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.ShareReport
{
    /// <summary>
    /// A share of a server.
    /// </summary>
    public class ShareViewModel : ViewModelBase
    {
        public ShareViewModel(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; }

        public string Path { get; }
    }
}
