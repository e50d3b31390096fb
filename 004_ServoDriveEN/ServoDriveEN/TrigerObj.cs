namespace ServoDriveEN
{
    /// <summary>
    /// A channel the trigger can watch (copied from its ScopeChannel): iNo is the scope channel 1..4.
    /// </summary>
    public class TrigerObj
    {
        public int iNo;
        public string sName;
        public double fCoef;
        public int iMin;
        public int iMax;
        public bool bSign;
    }
}
