using System;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace TORVODEX.Shared.Helpers {
    /// <summary>
    /// Helper for reflection in LINQ or controls
    /// </summary>
    public class ReflectionHelper {
        /// <summary>
        /// Gets the name of any property of an entity. 
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="expression">The expression.</param>
        public static string Name<TEntity>(Expression<Func<TEntity, object>> expression) {
            // Names are prepended while walking from the last member back to the root, so x =>
            // x.Order.Customer.Name yields "Order.Customer.Name".
            StringBuilder sb = new StringBuilder();
            // The body must be a member access; otherwise this is null and the loop throws
            // NullReferenceException.
            MemberExpression me = GetMemberExpression(expression);
            // build the full path of property, ie. Entity.PropertyName
            do {
                if (sb.Length > 0) {
                    sb.Insert(0, ".");
                }
                sb.Insert(0, me.Member.Name);
                // The walk ends when this yields null: at the lambda parameter, whose name is
                // never added, or at a static member's null target.
                me = GetMemberExpression(me.Expression);
            }
            while (me != null);
            return sb.ToString();
        }

        // <summary>Gets the name of any property.</summary>
        // <typeparam name="TResult">The type of the result.</typeparam>
        // <param name="expression">The expression.</param>
        public static string Name<TResult>(Expression<Func<TResult>> expression) {
            // Only a direct member body works: a boxed value-type body throws
            // InvalidCastException. Only the last member name is returned, so () => a.B.C gives
            // "C".
            return ((MemberExpression)expression.Body).Member.Name;
        }


        /// <summary>
        /// Gets the type of the property of an entity. 
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="expression">The expression.</param>
        public static Type Type<TEntity>(Expression<Func<TEntity, object>> expression) {
            MemberExpression memberExpression = GetMemberExpression(expression);
            PropertyInfo propertyInfo = memberExpression.Member as PropertyInfo;
            if (propertyInfo != null) {
                return propertyInfo.PropertyType;
            }
            FieldInfo fieldInfo = memberExpression.Member as FieldInfo;
            if (fieldInfo != null) {
                return fieldInfo.FieldType;
            }
            return typeof(object);
        }


        /// <summary>
        /// Gets MemberExpression
        /// </summary>
        /// <param name="expression">The expression.</param>
        public static MemberExpression GetMemberExpression(Expression expression) {
            // A null expression fails every check and yields null.
            if (expression is MemberExpression) {
                return (MemberExpression)expression;
            }
            if (expression is LambdaExpression) {
                LambdaExpression lambdaExpression = (LambdaExpression)expression;
                //lambda used for typesafe enum.
                if (lambdaExpression.Body is MemberExpression) {
                    return (MemberExpression)lambdaExpression.Body;
                }
                if (lambdaExpression.Body is UnaryExpression) {
                    // Value-type members are boxed to object through a Convert node, so the member
                    // is its operand. Any other operand throws InvalidCastException.
                    return (MemberExpression)((UnaryExpression)(lambdaExpression.Body)).Operand;
                }
            }
            return null;
        }
    }
}
