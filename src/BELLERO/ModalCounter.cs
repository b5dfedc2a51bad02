/*
 * Exposes one ModalCounter, created at type initialization, through the static Get property.
 */
namespace BELLERO
{
    public class ModalCounter : Counter
    {
        public static ModalCounter Get { get { return singleton; } }
        private static ModalCounter singleton = new ModalCounter();
    }
}
