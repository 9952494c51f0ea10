using System.Text;

namespace Renraro.ListTool
{
	/// <summary>
	/// Listツール　タグ置換定義　サンプルファイルのクラス
	/// </summary>
	public class ListoolFile
	{
		/// <summary>
		/// エンコーディングデータ
		/// </summary>
		public System.Text.Encoding FileEncoding;

		/// <summary>
		///  フルパス
		/// </summary>
		public string FullName = "";

		/// <summary>
		/// ファイル名
		/// </summary>
		public string FileName = "";

		/// <summary>
		/// エンコーディング名
		/// </summary>
		public string EncodingName = "";

		/// <summary>
		/// ファイルタイプ
		/// </summary>
		public string FileType = "";

		/// <summary>
		/// フルパス（未指定かどうかの判定に使う）
		/// </summary>
		public override string ToString()
		{
			// Returns the full path, so a file whose path was never set gives back FullName's
			// initial value.
			return FullName;
		}
	}
}
