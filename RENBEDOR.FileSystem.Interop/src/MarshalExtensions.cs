/*
 * Marshaling helpers. OffsetOf takes a lambda naming a field of T, captures that member's name
 * with MemberExpressionVisitor and returns its byte offset. PtrToStructure copies memory at a
 * pointer into a T and reports whether it succeeded.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using PostSharp.Patterns.Diagnostics;

namespace RENBEDOR.FileSystem.Interop
{
    [Log]
    static class MarshalExtensions
    {
        public static IntPtr OffsetOf<T>(Expression<Func<T, object>> fieldExpression)
        {
            if (fieldExpression == null)
            {
                throw new ArgumentNullException("fieldExpression");
            }

            string fieldName = null;

            new MemberExpressionVisitor(x => fieldName = x.Name).Visit(fieldExpression);

            // When no name was captured, the result is IntPtr.Zero, the same value as the offset
            // of a field at the very start.
            return string.IsNullOrWhiteSpace(fieldName) ? IntPtr.Zero : Marshal.OffsetOf(typeof(T), fieldName);
        }

        public static bool PtrToStructure<T>(IntPtr p, out T result)
        {
            result = default(T);

            var @object = Marshal.PtrToStructure(p, typeof(T));

            // False is returned only for a null result, and result then stays default(T).
            if (@object != null)
            {
                result = (T)@object;

                return true;
            }

            return false;
        }
    }
}
