/*
 * Walks an expression tree and passes each member access it meets to a caller-supplied callback,
 * outermost access first.
 */
namespace RENBEDOR.FileSystem.Interop
{
    using System;
    using System.Linq.Expressions;
    using System.Reflection;

    internal sealed class MemberExpressionVisitor : ExpressionVisitor
    {
        private readonly Action<MemberInfo> visitorCallback;

        public MemberExpressionVisitor(Action<MemberInfo> visitorCallback)
        {
            this.visitorCallback = visitorCallback;
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            this.visitorCallback(node.Member);

            // Descending into the member's inner expression reports nested accesses too; for a.B.C
            // the callback sees C, then B.
            return base.VisitMember(node);
        }
    }
}
