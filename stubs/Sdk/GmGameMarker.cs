// Stand-in for the SDK namespace gmgame: src only imports it (using gmgame;) and uses none of its types; this empty type makes the namespace exist.
namespace gmgame
{
    public static class GmGameMarker
    {
    }
}
