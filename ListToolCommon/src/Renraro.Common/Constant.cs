using System;

namespace Renraro.Common
{
    /// <summary>共通の定数用クラス</summary>
    public static class Constant
    {
        /// <summary>日時の最小値</summary>
        public static readonly DateTime DATE_TIME_MIN_VALUE = DateTime.MinValue;
    }
}
