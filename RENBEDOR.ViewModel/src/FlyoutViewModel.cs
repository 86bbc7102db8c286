/*
 * Workspace view model base with a Width that anyone can read but only subclasses can set, through
 * the inherited Set.
 */
namespace RENBEDOR.ViewModel
{
    public abstract class FlyoutViewModel : WorkspaceViewModel
    {
        private int _width;
        public int Width {
            get {
                return _width;
            }
            protected set {
                Set(ref _width, value);
            }
        }
    }
}
