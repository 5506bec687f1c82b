// Stand-in for the SDK namespace IOS: src only imports it (using IOS;) and uses none of its types; this empty type makes the namespace exist.
namespace IOS
{
    public static class IosMarker
    {
    }
}
