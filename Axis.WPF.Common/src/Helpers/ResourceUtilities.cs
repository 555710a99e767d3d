/*
 * Loads a packaged WPF resource stream by path, accepting either a relative or an absolute URI,
 * and turns a missing resource into an exception that names the path.
 */
using System;
using System.Windows;

namespace Axis.WPF.Common.Helpers
{
    public static class ResourceUtilities
    {
        /// <summary>
        /// Gets the resource stream as StreamResourceInfo
        /// </summary>
        /// <param name="resourcePath">relative resource path in the solution</param>
        /// <exception cref="NullReferenceException"></exception>
        /// <returns>StreamResourceInfo</returns>
        /// <example>
        /// <code>
        /// StreamResourceInfo StreamResourceInfo = ResourceUtilities.GetResourceStream(@"MyStreamResource.png");
        /// </code>
        /// </example>
        public static System.Windows.Resources.StreamResourceInfo GetResourceStream(string resourcePath)
        {
            var resource = Application.GetResourceStream(new Uri(resourcePath, UriKind.RelativeOrAbsolute));

            // The exception raised here carries the path, so callers see which resource was absent
            // rather than getting back a null StreamResourceInfo.
            if (resource == null)
                throw new NullReferenceException($"The following resource path couldn't be found: {resourcePath}");

            return resource;
        }
    }
}
