/*
 * Acts as a stop flag shared across threads. set and clear toggle a volatile bool, and the true,
 * false and ! operators let an instance be tested directly in conditions, with null reading as not
 * set.
 */
namespace BELLERO
{
    /// <summary>
    /// シグナル
    /// </summary>
    public class TerminateSign
    {
        /// <summary>
        /// フラグ本体
        /// </summary>
        protected volatile bool sign = false;

        public void set()
        {
            sign = true;
        }

        public void clear()
        {
            sign = false;
        }

        public static bool operator true(TerminateSign x)
        {
            return x != null && x.sign;
        }

        public static bool operator false(TerminateSign x)
        {
            return x == null || !x.sign;
        }

        public static bool operator !(TerminateSign x)
        {
            return x == null || !x.sign;
        }
    }
}
