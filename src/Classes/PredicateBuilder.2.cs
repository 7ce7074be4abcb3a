/*
 * Extension methods that merge two Expression<Func<T, bool>> predicates into one lambda, so a
 * filter can be built up step by step and still be handed to a LINQ provider as an expression
 * tree. True and False are neutral starting points for And and Or chains.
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
            // expr2 is not rewritten. It is invoked with expr1's parameters, so the combined
            // lambda keeps expr1's single parameter. OrElse and AndAlso short-circuit, so expr2 is
            // evaluated only when expr1 does not already decide the result.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>
                  (Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                                                            Expression<Func<T, bool>> expr2)
        {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>
                  (Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
