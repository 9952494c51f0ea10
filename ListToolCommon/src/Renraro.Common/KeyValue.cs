/*
 * Pairs a string key with a display string, for example as combo-box items; both can be changed
 * after construction.
 */
namespace Renraro.Common
{
    /// <summary>コンボボックス等のキーと表示値の組</summary>
    public class KeyValue
    {
        /// <summary>キー</summary>
        public string Key { get; set; }

        /// <summary>値</summary>
        public string Value { get; set; }

        /// <summary>コンストラクタ</summary>
        /// <param name="key">キー</param>
        /// <param name="value">値</param>
        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
