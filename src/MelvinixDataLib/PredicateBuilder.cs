/*
 * Combines boolean lambda filters into one expression tree: a chain starts from True or False, and
 * each And or Or joins the right condition onto the left one, reusing the left one's parameter.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace MelvinixDataLib
{
    /// <summary>Builds a query filter step by step: start from True (or False) and And/Or conditions onto it.</summary>
    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> True<T>() { return x => true; }

        public static Expression<Func<T, bool>> False<T>() { return x => false; }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> Left, Expression<Func<T, bool>> Right)
        {
            // Starting from True leaves only the added conditions to decide, e.g.
            // True().And(a).And(b) tests true && a && b; an Or chain starts from False instead.
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(Left.Body, Expression.Invoke(Right, Left.Parameters)), Left.Parameters);
        }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> Left, Expression<Func<T, bool>> Right)
        {
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(Left.Body, Expression.Invoke(Right, Left.Parameters)), Left.Parameters);
        }
    }
}
