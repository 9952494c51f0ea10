using System.Runtime.Serialization;

namespace Renraro.ListTool
{
    /// <summary>アプリケーションの最新情報（B_0011の応答）</summary>
    [DataContract()]
    public class ApplicationInfo
    {
    }
}
