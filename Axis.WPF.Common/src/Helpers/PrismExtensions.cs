/*
 * Extension methods that read typed values from Prism navigation parameters and record which
 * region a view is navigating into. The NavigationContext overloads only pass context.Parameters
 * on to the NavigationParameters overloads, which do the work. Those look the name up, turn the
 * stored object into text with ToString and parse it, so a boxed value and its string form give
 * the same result. A missing or unparsable value yields null rather than an exception.
 * SetNavigationRegion and GetNavigationRegion share one fixed key, so a region stored by the first
 * is read back by the second.
 */
using Prism.Regions;

namespace Axis.WPF.Common.Helpers
{
    public static class PrismExtensions
    {
        /// <summary>
        /// The key under which SetNavigationRegion stores the region name and GetNavigationRegion
        /// looks it up; both must use this same constant, or the region is never found.
        /// </summary>
        private const string RegionParameterName = "RegionName";

        /// <summary>
        /// Try to retrieve the value of a bool parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static bool? TryGetBoolParameter(this NavigationContext context, string parameterName)
        {
            return TryGetBoolParameter(context.Parameters, parameterName);
        }

        /// <summary>
        /// Try to retrieve the value of a long parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static long? TryGetLongParameter(this NavigationContext context, string parameterName)
        {
            return TryGetLongParameter(context.Parameters, parameterName);
        }

        /// <summary>
        /// Try to retrieve the value of a int parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static int? TryGetIntParameter(this NavigationContext context, string parameterName)
        {
            return TryGetIntParameter(context.Parameters, parameterName);
        }

        /// <summary>
        /// Try to retrieve the value of a string parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static string TryGetStringParameter(this NavigationContext context, string parameterName)
        {
            return TryGetStringParameter(context.Parameters, parameterName);
        }

        /// <summary>
        /// Try to retrieve the value of a parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static bool? TryGetBoolParameter(this NavigationParameters parameters, string parameterName)
        {
            bool result;
            // A null here, as for an absent name, short-circuits the parse below and the method
            // returns null.
            var parameter = parameters[parameterName];

            // Parsing goes through ToString, so a stored true and the text "True" both give true;
            // text such as "yes" or "1" fails bool.TryParse and gives null.
            return (parameter != null && bool.TryParse(parameter.ToString(), out result))
                ? (bool?)result
                : null;
        }

        /// <summary>
        /// Try to retrieve the value of a parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static long? TryGetLongParameter(this NavigationParameters parameters, string parameterName)
        {
            long result;
            var parameter = parameters[parameterName];

            // For example "42" gives 42, while "4.2" or a number beyond long's range makes
            // TryParse fail and the method returns null.
            return (parameter != null && long.TryParse(parameter.ToString(), out result))
                ? (long?)result
                : null;
        }

        /// <summary>
        /// Try to retrieve the value of a parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static int? TryGetIntParameter(this NavigationParameters parameters, string parameterName)
        {
            int result;
            var parameter = parameters[parameterName];

            // Same as the long version but limited to int's range: a stored 3000000000 is too
            // large, so TryParse fails and null is returned instead of an overflow exception.
            return (parameter != null && int.TryParse(parameter.ToString(), out result))
                ? (int?)result
                : null;
        }

        /// <summary>
        /// Try to retrieve the value of a parameter value, or null if the value is not found.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public static string TryGetStringParameter(this NavigationParameters parameters, string parameterName)
        {
            object parameter = parameters[parameterName];
            // No parsing is done: any stored object comes back as its ToString text, and a missing
            // one as null.
            return parameter?.ToString();
        }

        /// <summary>
        /// Try to retrieve the value of a string parameter value, or null if the value is not found. Return the object cast as the specified type. If the object is null, return the default value of that type.
        /// </summary>
        /// <returns></returns>
        public static TType TryGetParameterAs<TType>(this NavigationParameters parameters, string parameterName) where TType : class
        {
            var parameter = parameters[parameterName];
            // The cast is direct, so a stored value of another type throws InvalidCastException
            // instead of returning null; only a missing or null value gives null, which is
            // default(TType) for a class.
            return parameter != null ? (TType)parameter : default(TType);
        }


        /// <summary>
        /// Set the navigation region to allow parameter tracking of which region the view is navigating to.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="regionName"></param>
        public static void SetNavigationRegion(this NavigationParameters parameters, string regionName)
        {
            // The region name is stored under the shared key as it is, so GetNavigationRegion
            // reads it back with the string getter without any parsing.
            parameters.Add(RegionParameterName, regionName);
        }

        /// <summary>
        /// Attempt to retrieve the region name from navigation parameters.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string GetNavigationRegion(this NavigationParameters parameters)
        {
            // Returns null when no region was set on these parameters.
            return parameters.TryGetStringParameter(RegionParameterName);
        }
    }
}
