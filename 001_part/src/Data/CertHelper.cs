/*
 * Wraps a SafeEngine COM control for certificate work: signing data, verifying a signature,
 * reading fields of the caller's own certificate and making a random password wrapped in two
 * digital envelopes. Each public method creates its own control, opens a session and runs engine
 * calls in order. It reads ErrorCode after each call, stops at the first nonzero code and turns
 * that code into text through GetErrCode. A finally block clears every session, and no control
 * instance is shared between calls. Results come back through return values and out parameters,
 * though exceptions raised by the control itself still reach the caller.
 */
using System;
using SAFEENGINECOMLib ;

namespace Bid.Bidder.Data
{
    public class CertHelper
    {
        /// <summary>
        /// Digest choice sent to the engine as a short. The values run 1, 2, 3 because MD5 and SHA1
        /// take the next integers after MD2, and SignData and VerifySignData pass that number
        /// unchanged, so reordering or inserting members changes what the engine receives.
        /// </summary>
        public enum SignMethod
        {
            MD2 = 1,
            MD5,
            SHA1,
        }

        /// <summary>
        /// 对数据进行数字签名
        /// </summary>
        public static string SignData(string password, string orgData, SignMethod signMethod, out string seqNo, out string certificate, out string errMsg)
        {
            // Out values start empty. An early return can still leave certificate and seqNo
            // filled, so an empty return value is the failure signal.
            seqNo = string.Empty;
            certificate = string.Empty;
            errMsg = string.Empty;
            string signData = string.Empty;
            SafeEngineCtlClass m_engineCtl = new SafeEngineCtlClass();

            try
            {
                /*
                  第一个参数：存储介质
                  第二个参数：编号
                  第三个参数：PIN码
                  第四个参数：存储介质选项
                  第五个参数：存储介质
                  第六个参数：存储访问路径*/

                m_engineCtl.SEH_InitialSession(10, "", password, 0, 10, "", "");
                // The engine reports failure through ErrorCode, not an exception, so the code is
                // read right after each call. A nonzero code ends the method with errMsg set and
                // an empty result.
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return string.Empty;
                }

                //获取证书
                certificate = m_engineCtl.SEH_GetSelfCertificate(10, "", password);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return string.Empty;
                }
                // seqNo is the certificate detail selected by 2. GetRandomData fills its seqNo
                // from SEH_GetCertUniqueID instead, so the two out values come from different
                // fields.
                seqNo = m_engineCtl.SEH_GetCertDetail(certificate, 2);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return string.Empty;
                }

                // Signing comes last, after the session is open and the certificate has been read.
                // The enum is cast to short for the engine.
                signData = m_engineCtl.SEH_SignData(orgData, (short)signMethod);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return string.Empty;
                }

                return signData;
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception from the
                // control, so the session opened here is cleared before the method leaves.
                m_engineCtl.SEH_ClearSession();
            }
        }

        /// <summary>
        /// 生成随机码并加密
        /// </summary>
        public static bool GetRandomData(string password, string zbrCertificate, out string randomPwd, out string encryptPwd, out string seqNo, out string certificate, out string errMsg)
        {
            // Returns true only when all six engine calls succeed. On false, the out values hold
            // whatever the finished steps produced; for example, randomPwd is filled and
            // encryptPwd is empty when the first envelope fails. Callers decide by the bool.
            randomPwd = string.Empty;
            encryptPwd = string.Empty;
            seqNo = string.Empty;
            certificate = string.Empty;
            errMsg = string.Empty;

            SafeEngineCtlClass m_engineCtl = new SafeEngineCtlClass();
            try
            {

                m_engineCtl.SEH_InitialSession(10, "", password, 0, 10, "", "");
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                //获取证书
                certificate = m_engineCtl.SEH_GetSelfCertificate(10, "", password);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                // seqNo here comes from SEH_GetCertUniqueID, the same value VerifyCAInfo compares
                // with the organization code.
                seqNo = m_engineCtl.SEH_GetCertUniqueID(certificate);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                // randomPwd is handed back as the engine returns it, so the caller holds the plain
                // value and encryptPwd holds the wrapped one.
                randomPwd = m_engineCtl.SEH_GenRandomBytes();
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                //公钥加密
                encryptPwd = m_engineCtl.SEH_Envelope(1, randomPwd, zbrCertificate);
                // encryptPwd is wrapped twice: first for zbrCertificate, then that result for the
                // caller's own certificate, so the outer envelope is the one made for certificate.
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                //用自身证书再次加密
                encryptPwd = m_engineCtl.SEH_Envelope(1, encryptPwd, certificate);
                // If this second envelope fails, encryptPwd still holds the once-wrapped value
                // when false is returned.
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                return true;
            }
            finally
            {
                m_engineCtl.SEH_ClearSession();
            }

        }

        /// <summary>
        /// 验证签名
        /// </summary>
        public static bool VerifySignData(string orgData, string signData, SignMethod signMethod, string certificate, out string errMsg)
        {
            // Needs no password. The session is opened with the 2 options and empty strings, and
            // the caller supplies the certificate to check against.
            errMsg = string.Empty;
            SafeEngineCtlClass m_engineCtl = new SafeEngineCtlClass();
            try
            {
                m_engineCtl.SEH_InitialSession(2, "", "", 0, 2, "", "");
                // The session call has no ErrorCode check of its own, so the code read after
                // verification is the only one this method tests. A nonzero code gives false with
                // errMsg set.
                m_engineCtl.SEH_VerifySignData(orgData, (short)signMethod, signData, certificate);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            finally
            {
                m_engineCtl.SEH_ClearSession();
            }
        }

        /// <summary>
        /// Maps an engine error code to a Chinese message and adds a failure prefix. Known codes
        /// get fixed text. Any other code falls to default and keeps its number; for example, 5
        /// gives the prefix, then the unknown-code text ending in (5). Every wrapper above sends
        /// its nonzero ErrorCode here.
        /// </summary>
        public static string GetErrCode(int errcode)
        {
            string ErrMess = string.Empty;

            switch (errcode)
            {
                case -2113667072: ErrMess = "表示存储介质没有找到有效的部件"; break;
                case -2113667071: ErrMess = "表示需要存储介质提供基于数字信封的访问控制"; break;
                case -2113667070: ErrMess = "表示存储介质初始化失败，系统时间不正确，可能需要重新设置"; break;
                case -2113667069: ErrMess = "表示存储介质选项不正确"; break;
                case -2113667068: ErrMess = "表示没有找到自身证书"; break;
                case -2113667067: ErrMess = "表示密钥类型参数不正确"; break;
                case -2113667066: ErrMess = "表示不支持的摘要算法"; break;
                case -2113667065: ErrMess = "表示证书编码格式不正确"; break;
                case -2113667064: ErrMess = "表示TBScertificate证书信息ASN.1编码不正确"; break;
                case -2113667063: ErrMess = "表示SignatureAlgorithm证书信息ASN.1编码不正确"; break;
                case -2113667062: ErrMess = "表示signatureValue证书信息ASN.1编码不正确"; break;
                case -2113667061: ErrMess = "表示签名摘要算法不一致"; break;
                case -2113667060: ErrMess = "表示签名错误"; break;
                case -2113667059: ErrMess = "表示签名证书非法，在证书有效期之外"; break;
                case -2113667058: ErrMess = "表示签名证书非法，超出了有效期的宽限时间"; break;
                case -2113667057: ErrMess = "表示签名证书非法，已在证书冻结列表CRL中"; break;
                case -2113667056: ErrMess = "表示签名证书非法，已在证书冻结列表CRL有效期之外"; break;
                case -2113667055: ErrMess = "表示下载证书冻结列表CRL失败"; break;
                case -2113667054: ErrMess = "表示解析证书冻结列表CRL失败"; break;
                case -2113667053: ErrMess = "表示签名证书不是由指定的证书签发中心颁发"; break;
                case -2113667052: ErrMess = "表示ResponseData数字签名证书信息ASN.1编码不正确"; break;
                case -2113667051: ErrMess = "表示口令不正确"; break;
                case -2113667050: ErrMess = "表示ChipIDs不匹配"; break;
                case -2113667049: ErrMess = "表示SID不匹配"; break;
                case -2113667048: ErrMess = "表示ChallengeAnswer ASN.1编码不正确"; break;
                case -2113667047: ErrMess = "表示签名证书非法，非签名类型证书或者未知用途的证书"; break;
                case -2113667046: ErrMess = "表示签名证书非法，证书用途不是签名"; break;
                case -2113667045: ErrMess = "表示签名证书非法，证书用途不是加密协商"; break;
                case -2113667044: ErrMess = "表示签名证书非法，证书用途不是时间戳签名"; break;
                case -2113667043: ErrMess = "表示存储介质访问操作失败"; break;
                case -2113667042: ErrMess = "表示签名证书非法，公钥位数不够,小于1024位"; break;
                case -2113667041: ErrMess = "表示签名证书非法，与签名证书中的公钥位数不一致"; break;
                case -2113667040: ErrMess = "表示OID附属的证书版本号不支持"; break;
                case -2113667039: ErrMess = "表示OID附属的随机数证书版本号不支持"; break;
                case -2113667038: ErrMess = "表示OID附属的签名证书版本号不支持"; break;
                case -2113667037: ErrMess = "表示OID附属的签名证书中不存在指定的数据"; break;
                case -2113667036: ErrMess = "表示OID附属的随机数证书中不存在指定的数据"; break;
                case -2113667035: ErrMess = "表示指定的数据子域不支持"; break;
                case -2113667034: ErrMess = "表示加密算法不支持"; break;
                case -2113667033: ErrMess = "表示输入数据不合法"; break;
                case -2113667032: ErrMess = "表示证书编码格式不正确，Version错误"; break;
                case -2113667031: ErrMess = "表示证书编码格式不正确，SerialNumber错误"; break;
                case -2113667030: ErrMess = "表示证书编码格式不正确，tbsCertificate::algorithm错误"; break;
                case -2113667029: ErrMess = "表示证书编码格式不正确，tbsCertificate::issuer错误"; break;
                case -2113667028: ErrMess = "表示证书编码格式不正确，tbsCertificate::validity错误"; break;
                case -2113667027: ErrMess = "表示证书编码格式不正确，tbsCertificate::Subject错误"; break;
                case -2113667026: ErrMess = "表示证书编码格式不正确，SubjectPublicKeyInfo错误"; break;
                case -2113667025: ErrMess = "表示证书编码格式不正确，IssuerUniqueID错误"; break;
                case -2113667024: ErrMess = "表示证书编码格式不正确，SubjectUniqueID错误"; break;
                case -2113667023: ErrMess = "表示证书编码格式不正确，extensions错误"; break;
                case -2113667022: ErrMess = "表示证书编码格式不正确，extensions::extnID错误"; break;
                case -2113667021: ErrMess = "表示证书编码格式不正确，extensions::critical错误"; break;

                case -2113667020: ErrMess = "表示证书编码格式不正确，extensions::extnValue错误"; break;
                case -2113667019: ErrMess = "表示指定的接口数据域不存在"; break;
                case -2113667018: ErrMess = "表示指定的接口数据域已经存在"; break;
                case -2113666824: ErrMess = "表示数据编码格式不正确"; break;
                case -2113666823: ErrMess = "表示数据编码格式不正确，firstAnswer不存在"; break;
                case -2113666822: ErrMess = "表示数据编码格式不正确，firstSrcData不存在"; break;
                case -2113666821: ErrMess = "表示数据编码格式不正确，firstSignedData不存在"; break;
                case -2113666820: ErrMess = "表示ResponseData编码格式不正确，ResponseData证书不存在"; break;
                case -2113666819: ErrMess = "表示ResponseData编码格式不正确，OriginalDataVerification证书不存在"; break;
                case -2113666818: ErrMess = "表示ResponseData编码格式不正确，HashTestEntry证书不存在"; break;
                default: ErrMess = "错误代码不明：错误代码为（" + errcode.ToString() + "）"; break;
            }
            if (ErrMess == "")
            {
                ErrMess = "通过文件编码验证。";
            }
            else
            {
                // The prefix goes in front of the message, so callers get one ready-to-show string
                // rather than an int.
                ErrMess = "不通过文件编码验证，失败原因：" + ErrMess;
            }

            return ErrMess;
        }

        /// <summary>
        /// 获取企业组织机构证书上的名称
        /// </summary>
        public static string GetCompanyName(string password, out string errMsg)
        {
            // Returns the certificate detail selected by 17, the same field VerifyCAInfo compares
            // with a company name.
            errMsg = string.Empty;
            SafeEngineCtlClass m_engineCtl = new SafeEngineCtlClass();
            try
            {

                m_engineCtl.SEH_InitialSession(10, "", password, 0, 10, "", "");
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return string.Empty;
                }

                //获取证书
                string certificate = m_engineCtl.SEH_GetSelfCertificate(10, "", password);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return string.Empty;
                }

                string companyName = m_engineCtl.SEH_GetCertDetail(certificate, 17);
                if (m_engineCtl.ErrorCode != 0)
                {
                    // Unlike the earlier steps, a failure here sets errMsg but does not return
                    // early, so the engine's value is still returned. Callers must check errMsg,
                    // not the string.
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                }

                return companyName;
            }
            finally
            {
                m_engineCtl.SEH_ClearSession();
            }
        }

        /// <summary>
        /// 验证企业组织机构证书上的名称
        /// </summary>
        public static bool VerifyCAInfo(string password,string companyName,string organizationCode, bool isverifyOrganizationCode,  out string errMsg)
        {
            // Returns true only when the certificate name matches and, if requested, the
            // organization code matches too. Each mismatch or engine failure returns false with
            // its own message.
            errMsg = string.Empty;
            SafeEngineCtlClass m_engineCtl = new SafeEngineCtlClass();
            try
            {

                m_engineCtl.SEH_InitialSession(10, "", password, 0, 10, "", "");
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                //获取证书
                string certificate = m_engineCtl.SEH_GetSelfCertificate(10, "", password);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                string name = m_engineCtl.SEH_GetCertDetail(certificate, 17);
                if (m_engineCtl.ErrorCode != 0)
                {
                    errMsg = GetErrCode(m_engineCtl.ErrorCode);
                    return false;
                }

                // Only the expected name is trimmed. Equals compares ordinally and
                // case-sensitively, so a certificate name with extra spaces or a different case
                // fails. A null companyName throws here, and finally still clears the session.
                if (!name.Equals(companyName.Trim()))
                {
                    errMsg = "证书上的企业名称与投标企业的名称不一致";
                    return false;

                }
                // The unique ID is read only when isverifyOrganizationCode is true, so with false
                // an unreadable ID or a wrong code cannot fail the check.
                if (isverifyOrganizationCode)
                {
                    string code = m_engineCtl.SEH_GetCertUniqueID(certificate);
                    if (m_engineCtl.ErrorCode != 0)
                    {
                        errMsg = GetErrCode(m_engineCtl.ErrorCode);
                        return false;
                    }

                    // Same exact comparison as the name: organizationCode is trimmed, and the
                    // certificate value is used as returned.
                    if (!code.Equals(organizationCode.Trim()))
                    {
                        errMsg = "证书上的企业组织机构代码号与投标企业的组织机构代码号不一致";
                        return false;

                    }
                }

                return true;
            }
            finally
            {
                m_engineCtl.SEH_ClearSession();
            }
        }
    }
}
