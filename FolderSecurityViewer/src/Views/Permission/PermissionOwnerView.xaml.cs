namespace FolderSecurityViewer.Views.Permission
{
    using PostSharp.Patterns.Diagnostics;

    /// <summary>
    /// The permission owner view.
    /// </summary>
    [Log]
    public partial class PermissionOwnerView
    {
        #region Construction and Destruction

        /// <summary>Initializes a new instance of the <see cref="PermissionOwnerView"/> class.</summary>
        public PermissionOwnerView()
        {
            // InitializeComponent loads the view's markup layout; it must run first, or named
            // elements stay null and bindings never apply.
            this.InitializeComponent();
        }

        #endregion
    }
}
