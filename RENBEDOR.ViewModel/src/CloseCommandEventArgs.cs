/*
 * Event data that carries a single boolean, set once by the constructor and read through IsOK.
 */
using System;

namespace RENBEDOR.ViewModel
{
    public class CloseCommandEventArgs : EventArgs
    {
        private readonly bool _isOK;

        public CloseCommandEventArgs(bool isOK)
        {
            _isOK = isOK;
        }

        public bool IsOK => _isOK;
    }
}
