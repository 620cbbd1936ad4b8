namespace Bid.Common.Helper
{
    public enum QDType
    {
        TYBZ = 1,
        SLBZ = 2
    }
}
