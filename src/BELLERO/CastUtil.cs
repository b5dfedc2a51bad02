/*
 * Narrows a uint to int, throwing a resource-message exception when it exceeds 0x7fffffff rather
 * than wrapping to a negative value.
 */
using BELLERO.Properties;

namespace BELLERO
{
    public static class CastUtil
    {
        public static int ToInt(uint value)
        {
            if (value > 0x7fffffff)
            {
                throw new System.Exception(Resources.StringErrCastInt);
            }
            return (int)value;
        }
    }
}
