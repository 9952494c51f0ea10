/*
 * Option values used by the list and matching tools: phone, company and address formats, filter
 * joining and direction, sort order, width conversion, fixed-text position, database engine,
 * matching kind and licence check result.
 */
namespace Renraro.ListTool
{
    /// <summary>電話番号分割の形式（03-1234-5678 / 03(1234)5678）</summary>
    public enum TelNoSplitType
    {
        Hyphen,
        /// <summary>
        /// Area code followed by the exchange in parentheses, as TelNoSpliter.Split writes it.
        /// </summary>
        Kaokko
    }

    /// <summary>企業表記統一の形式（株式会社 / (株) / ㈱）</summary>
    public enum CompanyNameUnifyType
    {
        Full,
        Kakko,
        Ryaku
    }

    /// <summary>住所表記統一の形式</summary>
    public enum AddressUnifyType
    {
        Full,
        Hyphen
    }

    /// <summary>絞込み条件の結合</summary>
    public enum FilterConbine
    {
        And,
        Or
    }

    /// <summary>絞込みの区分（一致を残す / 一致を削除）</summary>
    public enum FilterType
    {
        Match,
        Delete
    }

    /// <summary>並替えの区分</summary>
    public enum SortType
    {
        Asc,
        Dsc
    }

    /// <summary>前処理の全角／半角（変換なし / 全角 / 半角）</summary>
    public enum ZenkakuHankaku
    {
        /// <summary>
        /// Leaves the text width unchanged.
        /// </summary>
        Kara,
        Zenkaku,
        Hankaku
    }

    /// <summary>固定文字列の付与場所（前 / 後）</summary>
    public enum Basyo
    {
        Mae,
        Ato
    }

    /// <summary>DB処理のエンジン</summary>
    public enum DBEngine
    {
        SQLite,
        JET
    }

    /// <summary>マッチングの種類（両方にある / ファイル１にだけある / 和）</summary>
    public enum MatchingType
    {
        Match,
        /// <summary>
        /// Rows of file 1 whose key is not in file 2.
        /// </summary>
        Sa,
        /// <summary>
        /// All rows of both files, joined on the key.
        /// </summary>
        Wa
    }

    /// <summary>ライセンス認証の結果</summary>
    public enum LicenceError
    {
        Complete,
        Netwark,
        SerialNo
    }
}
