// Stand-in for the SDK namespace GMGSDK.Common: src only imports it (using GMGSDK.Common;) and uses none of its types; this empty type makes the namespace exist.
namespace GMGSDK.Common
{
    public static class GmgSdkCommonMarker
    {
    }
}
