#region Using Directives
using System;
using System.Linq.Expressions;
using System.Reflection;
#endregion
namespace FluentDemo.Data.Common
{
    /// <summary>
    /// Summary description for ObjectHelper
    /// </summary>
    public static class ObjectHelper
    {
        /// <summary>
        /// Accepts only a direct property access such as x =&gt; x.LName; a method call or a field
        /// makes memberExpression or memberInformation null and the next dereference throws.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T, object>> propertyExpression)
        {
            var lambda = propertyExpression as LambdaExpression;
            MemberExpression memberExpression;

            // Boxing a value-type property to object wraps it in a Convert node, e.g. x =>
            // x.FetchType, so the member sits in its Operand.
            if (lambda.Body is UnaryExpression) //if its a value type we need to cast to UnaryLmabda
            {
                var unaryLambda = lambda.Body as UnaryExpression;
                memberExpression = unaryLambda.Operand as MemberExpression;
            }
            else
                memberExpression = lambda.Body as MemberExpression;

            var memberInformation = memberExpression.Member as PropertyInfo;
            return memberInformation.Name;
        }
    }
}
