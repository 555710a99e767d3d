/*
 * Helpers that turn text into typed values by finding each type's own TryParse through reflection,
 * along with small date, flag, number-format, collection and expression utilities. The two
 * TryParse overloads share GetTryParseMethod, and the generic one forwards to the Type-based one.
 * The Raise overloads and the GetPropertyName overloads read member names out of lambda
 * expressions, so callers pass lambdas instead of hard-coded names. No method keeps state between
 * calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Collections.ObjectModel;

namespace Axis.Shared.Common.Helpers
{
    public static class Extensions
    {
        /// <summary>
        /// This is a helper extension to fix handling of null string to parse by generic methode. Original method is from an answer at stackoverflow
        /// http://stackoverflow.com/questions/3793872/generic-tryparse-with-reflection-invoke-make-it-generic-even
        /// </summary>
        public static bool TryParse(this string s, System.Type type, out object? result)
        {
            result = null;
            // A nullable type parses through its underlying type's TryParse.
            System.Reflection.MethodInfo? method = GetTryParseMethod(Nullable.GetUnderlyingType(type) ?? type);
            if (method == null)
            {
                if (!type.IsAssignableFrom(typeof(string)))
                {
                    return false;
                }

                result = s;
                return true;
            }

            // Slot 1 is the out argument. MethodInfo.Invoke writes the parsed value back into this
            // array, which is why the array is kept and read afterwards.
            object?[]? parameters = new object?[] { s, null };
            bool returnValue = (bool)method.Invoke(null, parameters);
            if (returnValue)
            {
                result = parameters[1];
            }

            return returnValue;
        }

        public static bool TryParse<T>(this string s, out T? result)
        {
            result = default(T);
            object? temp;
            bool returnValue = TryParse(s, typeof(T), out temp);
            if (returnValue)
            {
                result = (T?)temp;
            }

            return returnValue;
        }

        /// <summary>
        /// This matches only a public static TryParse(string, out type) with that exact signature,
        /// as on int or DateTime. Any other overload shape yields null.
        /// </summary>
        private static System.Reflection.MethodInfo? GetTryParseMethod(System.Type type)
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Type[]? types = new System.Type[] { typeof(string), type.MakeByRefType() };
            return type.GetMethod("TryParse", flags, null, types, null);
        }

        /// <summary>
        /// Returns default(T) for null input or for a value that is not a defined member of T.
        /// </summary>
        public static T? EnumParse<T>(this object? val)
        {
            if (val is null)
            {
                return default;
            }

            bool isDefined = Enum.IsDefined(typeof(T), val);

            return isDefined ? (T)Enum.Parse(typeof(T), val.ToString(), ignoreCase: true) : default;
        }

        /// <summary>
        /// Subtracting TimeOfDay keeps the Kind, so 14:30 on a day becomes 00:00 of the same day.
        /// </summary>
        public static DateTime BeginningOfDay(this DateTime dt) { return dt - dt.TimeOfDay; }
        /// <summary>
        /// Gives the last tick before the next midnight, 23:59:59.9999999.
        /// </summary>
        public static DateTime EndOfDay(this DateTime dt) { return dt.BeginningOfDay().AddDays(1).AddTicks(-1); }

        public static string ToExcelBooleanValue(this bool b)
        {
            return !b
                ? "N"
                : "Y";
        }

        /// <summary>
        /// A null flag gives an empty cell text instead of "N".
        /// </summary>
        public static string ToExcelBooleanValue(this bool? b)
        {
            return b.HasValue ? b.Value.ToExcelBooleanValue() : string.Empty;
        }

        public static void Foreach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            foreach (T item in enumerable)
            {
                action(item);
            }
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerable)
        {
            ObservableCollection<T> observableCollection = new ObservableCollection<T>();
            foreach (T item in enumerable)
            {
                observableCollection.Add(item);
            }
            return observableCollection;
        }

        public static void AddRange<T>(this ICollection<T> destination, IEnumerable<T> source)
        {
            foreach (T item in source)
            {
                destination.Add(item);
            }
        }
        public static TAttribute? GetAttribute<TAttribute>(this Type type) where TAttribute : Attribute =>
            type.GetCustomAttributes(typeof(TAttribute), true).FirstOrDefault() as TAttribute;

        /// <summary>
        /// Enums also count, because GetTypeCode reports their underlying integer code. A nullable
        /// numeric type reports Object, so it is unwrapped and checked again.
        /// </summary>
        public static bool IsNumeric(this Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                default:
                    var underlyingType = Nullable.GetUnderlyingType(type);
                    return underlyingType is not null && IsNumeric(underlyingType);
            }
        }

        public static bool IsSimple(this System.Type type)
        {
            System.TypeCode typeCode = System.Type.GetTypeCode(type);
            // The range Boolean..DateTime spans bool, char, every integer type, float, double,
            // decimal and DateTime. Nullable types report Object and so are not simple.
            return (typeCode >= System.TypeCode.Boolean && typeCode <= System.TypeCode.DateTime)
                   || typeCode == System.TypeCode.String;
        }

        public static bool IsEnumerableType(this Type type)
        {
            return type.GetInterfaces().Contains(typeof(System.Collections.IEnumerable))
                   && type != typeof(string);
        }

        public static decimal RoundUpToDecimal(this decimal? val, int roundTo, decimal defaultVal = 0)
        {
            if (val is null) return defaultVal;

            // Rounds up to roundTo decimal places: with roundTo 1, 1.21 becomes 1.3 while 1.20
            // stays 1.2; with roundTo 2, 1.231 becomes 1.24.
            var factor = (decimal)Math.Pow(10, roundTo);
            return Math.Ceiling(val.Value * factor) / factor;
        }

        /// <summary>
        /// For example, 1234.00 gives "1,234" whatever the precision. With null precision, 1234.50
        /// keeps its scale as "1234.50". With precision 2, 1234.567 gives "1,234.57". Separators
        /// follow the current culture.
        /// </summary>
        public static string FormatToWholeNumberConditionally(this decimal val, int? decimalPrecision = null)
            => decimalPrecision switch
            {
                _ when val % decimal.One == decimal.Zero => string.Format("{0:N0}", val),
                null => val.ToString(),
                _ => string.Format("{0:N" + decimalPrecision.Value + "}", val),
            };

        /// <summary>
        /// Math.Round defaults to banker's rounding here, so 2.345 at precision 2 gives "2.34".
        /// </summary>
        public static string DecimalRounding(this decimal val, int decimalPrecision) => Math.Round(val, decimalPrecision).ToString();


        /// <summary>
        /// The lambda must read a member of a captured object, as in () =&gt; this.Name. The
        /// captured object is compiled out and passed as the event sender. A null handler raises
        /// nothing.
        /// </summary>
        public static void Raise<T>(this PropertyChangedEventHandler handler, Expression<Func<T>> propertyExpression)
        {
            if (handler != null)
            {
                var memberExpression = propertyExpression.Body as MemberExpression;
                if (memberExpression is null)
                {
                    throw new ArgumentException("'propertyExpression' should be a member expression");
                }

                var constantExpression = memberExpression.Expression as ConstantExpression;
                if (constantExpression is null)
                {
                    throw new ArgumentException("'propertyExpression' body should be a constant expression");
                }

                object? target = Expression.Lambda(constantExpression).Compile().DynamicInvoke();

                var e = new PropertyChangedEventArgs(memberExpression.Member.Name);
                handler(target, e);
            }
        }

        /// <summary>
        /// Each expression raises its own separate notification, in the order given.
        /// </summary>
        public static void Raise<T>(this PropertyChangedEventHandler handler, params Expression<Func<T>>[] propertyExpressions)
        {
            foreach (var propertyExpression in propertyExpressions)
            {
                handler.Raise(propertyExpression);
            }
        }


        public static string GetPropertyName<T>(this Expression<Func<T, object>> propertyExpression)
        {
            LambdaExpression lambda = propertyExpression;

            MemberExpression memberExpression;
            // Value-type members wrapped in a conversion to object appear as a unary Convert node,
            // so the member is read from its operand. Any other body shape fails the cast.
            if (lambda.Body is UnaryExpression unaryExpression)
            {
                memberExpression = (MemberExpression)unaryExpression.Operand;
            }
            else
            {
                memberExpression = (MemberExpression)lambda.Body;
            }

            return memberExpression.Member.Name;
        }

        public static string GetPropertyName<TType, TPropertyType>(this Expression<Func<TType, TPropertyType>> propertyExpression)
        {
            LambdaExpression lambda = propertyExpression;

            MemberExpression memberExpression;
            if (lambda.Body is UnaryExpression unaryExpression)
            {
                memberExpression = (MemberExpression)unaryExpression.Operand;
            }
            else
            {
                memberExpression = (MemberExpression)lambda.Body;
            }

            return memberExpression.Member.Name;
        }

        /// <summary>
        /// The counter is incremented once per element in enumeration order, so 5 items with
        /// batchSize 2 get keys 0,0,1,1,2 and become [[a,b],[c,d],[e]]. A batchSize of zero throws
        /// DivideByZeroException.
        /// </summary>
        public static List<List<T>> Split<T>(this IEnumerable<T> list, int batchSize)
        {
            var batchNumber = 0;
            return list.GroupBy(x => batchNumber++ / batchSize).Select(x => x.ToList()).ToList();
        }


    }
}
