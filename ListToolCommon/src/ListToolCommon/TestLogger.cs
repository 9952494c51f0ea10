namespace Renraro.ListTool
{
    /// <summary>処理時間計測用のテストログ（製品ではログを出力しない）</summary>
    public static class TestLogger
    {
        /// <summary>テストログの初期化</summary>
        public static void Init()
        {
        }
    }
}
