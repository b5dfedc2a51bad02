/*
 * Path traits built with '\\' as the separator and true for the base flag.
 */
using Microsoft.Win32;

namespace BELLERO
{
    public class PathTraitsWindows : PathTraits
    {
        public PathTraitsWindows() : base('\\', true) { }

    }
}
