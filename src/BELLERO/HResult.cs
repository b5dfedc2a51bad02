/*
 * Holds two COM HRESULT values as signed ints, using unchecked casts because both exceed
 * Int32.MaxValue.
 */
namespace BELLERO
{
    public class HResult
    {
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int E_NOTIMPL = unchecked((int)0x80004001);
    }
}
