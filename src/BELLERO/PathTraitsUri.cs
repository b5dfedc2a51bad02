/*
 * Path traits built with '/' as the separator and false for the base flag.
 */
using Microsoft.Win32;

namespace BELLERO
{
    public class PathTraitsUri : PathTraits
    {
        public PathTraitsUri() : base('/', false) { }
    }

}
