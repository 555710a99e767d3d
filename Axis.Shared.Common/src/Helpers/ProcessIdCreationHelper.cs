/*
 * Hashes a type's full name into an int id, and distinct names may share one.
 */
using System;

namespace Axis.Shared.Common.Helpers
{
    public static class ProcessIdCreationHelper
    {
        public static int CreateProcessId(Type type)
        {
            return type.FullName.GetHashCode();
        }
    }
}
