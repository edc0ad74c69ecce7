// Stand-in for the CloneExtensions package, which no registry here serves: only the one extension
// method that the scan-terminal app calls, handing the deep copy on to the DeepCloner package.
using Force.DeepCloner;

namespace CloneExtensions;

public static class CloneFactory
{
    public static T GetClone<T>(this T source) => source.DeepClone();
}
