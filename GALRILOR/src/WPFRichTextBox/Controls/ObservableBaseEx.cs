/*
 * Extension methods that turn a lambda such as x => x.Title into the member name "Title", so
 * ObservableBase types can raise property-change notifications without string literals.
 */
using System;
using System.Linq.Expressions;

namespace SoltaRia.GALRILOR.WPFRichTextBox.Controls
{
    public static class ObservableBaseEx
    {
        public static void RaisePropertyChanged<T, TProperty>(
          this T observableBase,
          Expression<Func<T, TProperty>> expression)
          where T : ObservableBase
        {
            observableBase.RaisePropertyChanged(
              GetPropertyName(observableBase, expression));
        }

        public static string GetPropertyName<T, TProperty>(
          this T owner,
          Expression<Func<T, TProperty>> expression)
        {
            var memberExpression = expression.Body as MemberExpression;

            if (memberExpression == null)
            {
                // A value-type property returned through an object result arrives wrapped in a
                // conversion, so the member is taken from its operand; any other shape throws
                // ArgumentException.
                var unaryEx = expression.Body as UnaryExpression;
                if (unaryEx == null) throw new ArgumentException("The expression must access a member.", "expression");

                memberExpression = unaryEx.Operand as MemberExpression;

                if (memberExpression == null) throw new ArgumentException("The expression must access a member.", "expression");
            }

            return memberExpression.Member.Name;
        }
    }
}
