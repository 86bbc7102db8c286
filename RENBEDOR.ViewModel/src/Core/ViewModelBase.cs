/*
 * Base for view models: holds a display name stored through the inherited Set with its property
 * name, and exposes IDisposable by passing true to an overridable cleanup hook.
 */
using System;

namespace RENBEDOR.ViewModel.Core
{
    public abstract class ViewModelBase : Business.NotifyChangeObject, IDisposable
    {
        private string _displayName;

        public virtual string DisplayName
        {
            get { return _displayName; }
            protected set { Set(ref _displayName, value, nameof(DisplayName)); }
        }

        #region Dispose Support

        public void Dispose()
        {
            Dispose( true );
        }

        /// <summary>
        /// Empty by default; subclasses override to release their resources.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
        }
    }

    #endregion
}
