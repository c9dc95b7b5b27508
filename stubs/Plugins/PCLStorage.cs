// Stand-in for PCLStorage (not available here): the app only imports its namespace, which needs one type to exist.
namespace PCLStorage
{
    internal static class Placeholder { }
}
