namespace ServoDriveEN
{
    /// <summary>
    /// The oscilloscope's view of one channel: the scope channel shown on it and its scale.
    /// </summary>
    public struct ChannelInfo
    {
        public int iNo;
        public string sName;
        public double fCoef;
        public bool bSign;
        public double iMin;
        public double iMax;
    }
}
