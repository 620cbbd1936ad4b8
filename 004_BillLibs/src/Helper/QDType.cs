/*
 * Many members alias value 1 or 2, so they compare equal and cannot appear as separate switch
 * cases.
 */
namespace Bid.Common.Helper
{
    public enum QDType
    {
        TYBZ = 1,
        SLBZ = 2,
        //通用标准清单(fileBuildItem)：招标清单、普通清单
        QingDan = TYBZ,
        zbqd = TYBZ,
        QD_BDGC = TYBZ,
        ZXG_QD = TYBZ,
        //清单工料机(fileBillItem)：设备清单、合并清单
        SheBei = SLBZ,
        sbqd = SLBZ,
        QD_GLJ = SLBZ,
        HBQD = SLBZ,
        //专用签名格式
        SP1 = 3
    }
}
