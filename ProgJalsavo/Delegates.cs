/*
 * Declares delegate signatures, one per argument shape (string, int, bool, bool with int, byte,
 * jagged byte array, DataProgramming, none), so matching methods can be wrapped and invoked
 * through a delegate.
 */
namespace ProgJalsavo
{
    // Wrappers to allow invoke
    public delegate void DelegateStringParameter(string strParam);
    public delegate void DelegateIntParameter(int iParam);
    public delegate void DelegateBoolParameter(bool bParam);    
    public delegate void DelegateBoolIntParameter(bool bParam, int iParam);
    public delegate void DelegateArrayParameter(byte[][] bParam);
    public delegate void DelegateByteParameter(byte bParam);
    public delegate void DelegateProgrammingParameter(DataProgramming dp);
    public delegate void DelegateVoidParameter();
}
