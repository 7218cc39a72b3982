// Stand-in for the protector's start-up hook, which the protected build calls at the start of
// each constructor. In source form it has nothing to do.
namespace o8ENMPAtgLk4hapQgpm
{
    internal static class Markers
    {
        internal static void YtB8OxVznZVMe() { }
    }
}
