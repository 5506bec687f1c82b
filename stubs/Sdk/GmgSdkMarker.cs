// Stand-in for the SDK namespace GMGSDK: src only imports it (using GMGSDK;) and uses none of its types; this empty type makes the namespace exist.
namespace GMGSDK
{
    public static class GmgSdkMarker
    {
    }
}
