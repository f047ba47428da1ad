using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace EvmeVio.Application.Tools
{
    public static class ExpressionExtensions
    {
        /// <summary>
        /// The member path an expression selects, for example "Contact.Email" for c => c.Contact.Email
        /// (a conversion to object around the member is looked through).
        /// </summary>
        public static string GetMemberName<T>(this Expression<Func<T, object>> expression)
        {
            Expression body = expression.Body;
            var unary = body as UnaryExpression;
            if (unary != null)
                body = unary.Operand;

            var parts = new List<string>();
            var member = body as MemberExpression;
            while (member != null)
            {
                parts.Insert(0, member.Member.Name);
                member = member.Expression as MemberExpression;
            }
            return string.Join(".", parts);
        }
    }
}
