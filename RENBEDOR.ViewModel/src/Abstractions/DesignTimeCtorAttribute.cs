using System;

namespace RENBEDOR.ViewModel.Abstractions
{
    /// <summary>
    /// Designates constructor as constructor only used at design-time contexts
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class DesignTimeCtorAttribute : Attribute
    {
    }
}
