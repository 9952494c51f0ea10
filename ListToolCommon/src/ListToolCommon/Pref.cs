namespace Renraro.ListTool
{
    /// <summary>都道府県</summary>
    public class Pref
    {
        /// <summary>都道府県コード（JIS X 0401、2桁）</summary>
        public string Code = "";

        /// <summary>都道府県名</summary>
        public string Name = "";

        /// <summary>都道府県から始まる住所</summary>
        public string FullAddress = "";
    }
}
