/*
 * Event data that carries a ViewModelBase instance, exposed only through the read-only Model
 * property.
 */
using System;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.Abstractions;

public sealed class NavigationEventArgs : EventArgs
{
    private readonly ViewModelBase model;

    public ViewModelBase Model => model;
}
