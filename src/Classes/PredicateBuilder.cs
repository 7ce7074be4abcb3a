/*
 * Composes boolean expression trees for LINQ queries: True and False give seed predicates, and And
 * and Or join two predicates with short-circuit operators.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace PribeNia.Classes
{
    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1,
                                                            Expression<Func<T, bool>> expr2)
        {
            // Invoke applies expr2 to expr1's parameter so that the combined body uses a single
            // parameter, a form LINQ to SQL can translate into SQL.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                                                             Expression<Func<T, bool>> expr2)
        {
            // Same rebinding as Or, joined with AndAlso; chaining onto True leaves only the added
            // conditions in effect.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
