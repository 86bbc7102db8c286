// Stand-in for PostSharp's LogAttribute (PostSharp.Patterns.Diagnostics), which no registry here
// serves. The real attribute is a compile-time weaver that adds logging; this one only lets the
// attributed code compile and does nothing at run time.
using System;

namespace PostSharp.Patterns.Diagnostics
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = true)]
    public sealed class LogAttribute : Attribute
    {
        public bool AttributeExclude { get; set; }

        public int AttributePriority { get; set; }
    }
}
