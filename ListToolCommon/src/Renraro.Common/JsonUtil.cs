/*
 * Deserializes a JSON string into an object of the requested type with DataContractJsonSerializer
 * and returns it as object for the caller to cast. UseSimpleDictionaryFormat makes a Dictionary
 * read from a plain JSON object instead of an array of Key/Value pairs.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Renraro.Common
{
    /// <summary>JSONの共通関数用クラス</summary>
    public static class JsonUtil
    {
        /// <summary>JSONをデシリアライズする（DataContract、Dictionaryは {"キー":"値"} の形式）</summary>
        /// <param name="json">JSON文字列</param>
        /// <param name="type">型</param>
        /// <returns>オブジェクト</returns>
        public static object Deserialize(string json, Type type)
        {
            DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings();
            settings.UseSimpleDictionaryFormat = true;
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(type, settings);
            // The serializer reads from streams, so the string is first encoded to UTF-8 bytes.
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return serializer.ReadObject(stream);
            }
        }
    }
}
