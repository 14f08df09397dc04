// InitGuard is a stand-in: every constructor calls it first, and here it does nothing.
// TypeHandleTable and SizeMarker are the real types that the code uses.
using System;

namespace oGIqXKkUtk391Iej8r
{
    internal static class InitGuard
    {
        internal static void SLV0fFIsptsZtjvFft17()
        {
        }
    }

    internal static class TypeHandleTable
    {
        /// <summary>
        /// The handle of the type with this metadata token in this module.
        /// </summary>
        internal static RuntimeTypeHandle e53w34m968awCm9P85taUZe(int token)
        {
            return typeof(TypeHandleTable).Module.ResolveType(token).TypeHandle;
        }
    }
}

namespace RMPY3UNQjIBywECC5Y
{
    /// <summary>
    /// Marks the constructor of LargeInteger that takes a size.
    /// </summary>
    internal class SizeMarker
    {
    }
}
