/*
 * Declares the part of the Windows Firewall COM policy interface used here: per-profile firewall
 * state and enabling of rule groups.
 */
namespace NetFwTypeLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport, Guid and TypeIdentifier mark this as an embedded COM interface type that the
    /// runtime matches to the real one by its GUID. Only some of its members are declared, so
    /// calls go through IDispatch by DispId rather than by position in the interface.
    /// </summary>
    [ComImport]
    [Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface INetFwPolicy2
    {
        [IndexerName("FirewallEnabled")]
        [DispId(2)]
        bool this[[In] NET_FW_PROFILE_TYPE2_ profileType]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            set;
        }
        /// <summary>
        /// profileTypesBitmask combines NET_FW_PROFILE_TYPE2_ values; domain 1 | private 2 gives 3.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnableRuleGroup([In] int profileTypesBitmask, [In, MarshalAs(UnmanagedType.BStr)] string group, [In] bool enable);
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRuleGroupEnabled([In] int profileTypesBitmask, [MarshalAs(UnmanagedType.BStr), In] string group);
    }
}
