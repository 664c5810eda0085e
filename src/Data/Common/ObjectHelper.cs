/*
 * Extracts the property name from a lambda such as x => x.LName, so callers can name DummyModel
 * properties in a type-checked way rather than with strings.
 */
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
        public static string GetPropertyName<T>(Expression<Func<T, object>> propertyExpression)
        {
            MemberExpression memberExpression;

            // A value-type property returned as object is wrapped in a Convert node, so the member
            // access is one level deeper.
            if (propertyExpression.Body is UnaryExpression) //if its a value type we need to cast to UnaryExpression
            {
                var unaryExpression = propertyExpression.Body as UnaryExpression;
                memberExpression = unaryExpression.Operand as MemberExpression;
            }
            else
                memberExpression = propertyExpression.Body as MemberExpression;

            var memberInformation = memberExpression.Member as PropertyInfo;
            return memberInformation.Name;
        }
    }
}
