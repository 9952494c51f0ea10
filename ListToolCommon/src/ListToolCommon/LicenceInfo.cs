/*
 * Holds a licence's serial number, key and term string as data-contract members mapped to names of
 * the same spelling. IsProduct is not marked as a data member.
 */
using System;

using System.Runtime.Serialization;
using Renraro.Common;

namespace Renraro.ListTool
{
    /// <summary>
    /// ライセンスキー情報を保持するためのクラス
    /// </summary>
    [DataContract()]
    public class LicenceInfo
    {
        [DataMember(Name = "SerialNo")]
        public string SerialNo;
        [DataMember(Name = "LicenceKey")]
        public string LicenceKey;
        [DataMember(Name = "LicenceTerm")]
        public string LicenceTerm = DateUtil.FormatDateTime(Constant.DATE_TIME_MIN_VALUE);
        public bool IsProduct = false;

        public DateTime GetLicenceTerm()
        {
            return DateUtil.ParseDate(this.LicenceTerm);
        }
        public bool IsHuji()
        {
            // Exact, case-sensitive comparison against one fixed serial value.
            if(this.SerialNo == "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX")
            {
                return true;
            }
            return false;
        }
    }
}
