// Stand-in for the SDK namespace Led: src only imports it (using Led;) and uses none of its types; this empty type makes the namespace exist.
namespace Led
{
    public static class LedMarker
    {
    }
}
