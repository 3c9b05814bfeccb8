using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.IO;

namespace RALDATIA.Helper
{
    public static class Check
    {
        /// <summary>
        /// Returns null when source is null or not a TOutput; it never throws.
        /// </summary>
        public static TOutput As<TOutput>(this object source)
            where TOutput : class
        {
            return source as TOutput;
        }

        /// <summary>
        /// Succeeds only when source itself implements the interface. Covariance lets a
        /// List&lt;string&gt; pass as IEnumerable&lt;object&gt;.
        /// </summary>
        public static IEnumerable<TOutput> AsEnumerable<TOutput>(this object source)
            where TOutput : class
        {
            return As<IEnumerable<TOutput>>(source);
        }

        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// Throws ArgumentNullException for both null and empty values. parameterName must itself
        /// be non-null.
        /// </summary>
        public static void ForEmptyString(string parameter, string parameterName)
        {
            ForNullReference(parameterName, "parameterName");

            if (String.IsNullOrEmpty(parameter))
                throw new ArgumentNullException(parameterName);
        }

        public static void ForEmptyString(Expression<Func<string>> expression)
        {
            ForNullReference(expression, "expression");

            // The lambda is compiled on every call, which is costly inside tight loops.
            var predicate = expression.Compile();
            var value = predicate();
            // The name is resolved before the value is checked. A non-member expression therefore
            // throws ArgumentException even when the value is valid.
            ForEmptyString(value, expression.GetPropertyName());
        }

        public static void ForFileExistancy(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(filePath);
            }
        }

        public static void ForNullReference(object parameter, string parameterName)
        {
            if (parameter == null)
                throw new ArgumentNullException(parameterName);
        }

        public static void ForNullReference<T>(Expression<Func<T>> expression)
            where T : class
        {
            ForNullReference(expression, "expression");

            var predicate = expression.Compile();
            var value = predicate();
            ForNullReference(value, expression.GetPropertyName());
        }

        /// <summary>
        /// A nullable with no value boxes to null, so the object overload throws for it.
        /// </summary>
        public static void ForNullReference<T>(Expression<Func<T?>> expression) where T : struct
        {
            ForNullReference(expression, "expression");

            var predicate = expression.Compile();
            var value = predicate();
            ForNullReference(value, expression.GetPropertyName());
        }

        public static bool ForStringEquality(string left, string right)
        {
            // Ordinal and case-insensitive. Two nulls compare equal, and a null never throws.
            return string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
        }

        public static TResult Get<TInput, TResult>(this TInput obj, Func<TInput, TResult> evaluator) where TInput : class where TResult : class
        {
            return Get<TInput, TResult>(obj, evaluator, () => default(TResult));
        }

        public static TResult Get<TInput, TResult>(this TInput obj, Func<TInput, TResult> evaluator, TResult failureValue) where TInput : class
        {
            return Get<TInput, TResult>(obj, evaluator, () => failureValue);
        }

        /// <summary>
        /// Exactly one of the two delegates runs: failure only when obj is null, evaluator
        /// otherwise. Evaluator may still return null.
        /// </summary>
        public static TResult Get<TInput, TResult>(this TInput obj, Func<TInput, TResult> evaluator, Func<TResult> failure) where TInput : class
        {
            if (obj == null)
                return failure();

            return evaluator(obj);
        }

        public static string GetPropertyName(this Expression expression)
        {
            ForNullReference(expression, "expression");

            // Unwrapping the lambda lets callers pass either () => x or the body expression
            // directly.
            if (expression is LambdaExpression)
                expression = ((LambdaExpression)expression).Body;

            MemberExpression memberExpression = null;

            // A unary node appears when the member is converted, e.g. () => (object)item.Id boxing
            // a value type.
            if (expression is UnaryExpression)
                memberExpression = ((UnaryExpression)expression).Operand as MemberExpression;

            else if (expression is MemberExpression)
                memberExpression = (MemberExpression)expression;

            if (memberExpression == null)
            {
                var message = string.Format("Unable to determide property name from expression {0}", expression);
                throw new ArgumentException(message);
            }

            // Only the last member name is returned: () => a.B.C gives "C".
            return memberExpression.Member.Name;
        }

        /// <summary>
        /// If the object meets the evaluation criteria it supplied, the object will be returned; if
        /// the object does not meet the evaluation criteria, Null will be returned; if the object is
        /// passed as Null, Null will be returned.
        /// </summary>
        public static TInput If<TInput>(this TInput obj, bool condition) where TInput : class
        {
            // condition is evaluated once by the caller, before obj is inspected.
            return If(obj, e => condition);
        }

        /// <summary>
        /// If the object meets the evaluation criteria it supplied, the object will be returned; if
        /// the object does not meet the evaluation criteria, Null will be returned; if the object is
        /// passed as Null, Null will be returned.
        /// </summary>
        public static TInput If<TInput>(this TInput obj, Func<TInput, bool> evaluator) where TInput : class
        {
            // The evaluator is never called for a null obj.
            return (obj == null || (!evaluator(obj))) ? null : obj;
        }

        /// <summary>
        /// Determines whether the specified type is nullable.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        /// 	<c>true</c> if the specified type is nullable; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNullableType(this Type type)
        {
            // True only for closed Nullable<T> types. Reference types give false even though they
            // accept null.
            return type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>)); 
        }

        /// <summary>
        /// Sets the source object (or passes it along when the source object is Null). The
        /// parameter of the method is the object to be modified.
        /// 
        /// Example:
        /// void Update(User user) { } // method to be called by clients
        /// Update(new User().Set(x=>rep.Username = txtName.Text).Set(x=>rep.Password = GetPassword()));
        /// 
        /// Update for more:
        /// This method can be used whenever a task is to be set based on the presence of an object.
        /// Perhaps the most common use of this method would be setting controls for an object that
        /// has been shown to the user.  If the object is able to be shown to the user, if it exists,
        /// then it will pass here, and you can continue to set it - and if it doesn't exist, it will
        /// be passed as Null and you will get back Null - which you can then easily code for when
        /// setting the caller method objects.
        /// </summary>
        /// <param name="setter"></param>
        public static TInput Set<TInput>(this TInput obj, Action<TInput> setter) where TInput : class
        {
            return Set<TInput, object>(obj, (o, v) => setter(o), (object)null);
        }

        /// <summary>
        /// Sets the object with the supplied value, if the parameter is Null, the method will
        /// return Null.
        /// </summary>
        public static TInput Set<TInput, TValue>(this TInput obj, Action<TInput, TValue> setter, TValue value) where TInput : class
        {
            return Set(obj, setter, () => value);
        }

        /// <summary>
        /// Sets the object with the a supplied value from an evaluator, if the parameter is Null,
        /// the method will return Null.
        /// </summary>
        public static TInput Set<TInput, TValue>(this TInput obj, Action<TInput, TValue> setter, Func<TValue> valueFunc) where TInput : class
        {
            // valueFunc and setter run only for a non-null obj, so their side effects are skipped
            // for null. The same instance is returned for chaining.
            return Get(obj, x =>
            {
                setter(x, valueFunc());
                return x;
            });
        }

        public static TInput Unless<TInput>(this TInput obj, bool condition) where TInput : class
        {
            return Unless(obj, x => condition);
        }

        public static TInput Unless<TInput>(this TInput obj, Func<TInput, bool> evaluator) where TInput : class
        {
            // A null obj still yields null, whatever the evaluator would say.
            return If(obj, o => !evaluator(o));
        }
    }
}
