/*
 * Builds SQL text step by step in one StringBuilder. Append adds a space and then a fragment,
 * while Where writes " WHERE " once and then AND or OR between later conditions, with _hasWhere
 * tracking which case applies. Clear resets both the text and that flag, so one instance can be
 * reused. The static FormatDb and FormatDbWhere turn values into SQL literals to embed in that
 * text.
 */
using System;
using System.Globalization;
using System.Text;

namespace Renraro.Common
{
    /// <summary>SQL文の組み立て用クラス</summary>
    public class SqlUtil
    {
        /// <summary>SQL文</summary>
        private StringBuilder _sql = new StringBuilder();

        /// <summary>WHERE句が始まっているか</summary>
        private bool _hasWhere;

        /// <summary>SQL文を追加する</summary>
        /// <param name="sql">SQL文</param>
        public void Append(string sql)
        {
            // The leading space separates fragments, so the finished SQL begins with a space.
            _sql.Append(" ");
            _sql.Append(sql);
        }

        /// <summary>条件をANDで追加する</summary>
        /// <param name="condition">条件</param>
        public void Where(string condition)
        {
            Where(condition, true);
        }

        /// <summary>条件を追加する</summary>
        /// <param name="condition">条件</param>
        /// <param name="and">trueならAND、falseならORで結合</param>
        public void Where(string condition, bool and)
        {
            // Conditions are appended as given without parentheses, so mixing gives SQL
            // precedence: "a OR b AND c" means a OR (b AND c).
            if (!_hasWhere)
            {
                _sql.Append(" WHERE ");
                _hasWhere = true;
            }
            else
            {
                // The and flag has no effect on the first condition, which always follows WHERE.
                _sql.Append(and ? " AND " : " OR ");
            }
            _sql.Append(condition);
        }

        /// <summary>クリアする</summary>
        public void Clear()
        {
            // Setting Length to 0 empties the builder without allocating a new one.
            _sql.Length = 0;
            _hasWhere = false;
        }

        /// <summary>SQL文を取得する</summary>
        /// <returns>SQL文</returns>
        public string GetSQL()
        {
            return _sql.ToString();
        }

        /// <summary>SQL文を取得する</summary>
        /// <returns>SQL文</returns>
        public override string ToString()
        {
            return GetSQL();
        }

        /// <summary>値をSQLのリテラルにする</summary>
        /// <param name="value">値</param>
        /// <returns>リテラル（nullはNULL）</returns>
        public static string FormatDb(object value)
        {
            return FormatDb(value, "NULL");
        }

        /// <summary>値をSQLのリテラルにする</summary>
        /// <param name="value">値</param>
        /// <param name="nullText">null・DBNullの場合の文字列</param>
        /// <returns>リテラル</returns>
        public static string FormatDb(object value, string nullText)
        {
            if (value == null || value == DBNull.Value)
            {
                return nullText;
            }
            if (value is bool)
            {
                // Booleans become 1 and 0 rather than TRUE and FALSE.
                return (bool)value ? "1" : "0";
            }
            if (value is string || value is char || value is DateTime)
            {
                // Quotes the text and doubles each single quote, so O'Neil becomes 'O''Neil';
                // DateTime uses the invariant general format, month/day/year with 24-hour time.
                return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
            }
            // Numbers stay unquoted and use the invariant culture, so 1.5 is written with "."
            // whatever the machine locale.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>値をLIKE用のリテラルにする（「\」「%」「_」は ESCAPE '\' 用にエスケープ）</summary>
        /// <param name="value">値</param>
        /// <returns>リテラル</returns>
        public static string FormatDbWhere(object value)
        {
            return FormatDbWhere(value, "NULL", "", "");
        }

        /// <summary>値をLIKE用のリテラルにする（「\」「%」「_」は ESCAPE '\' 用にエスケープ）</summary>
        /// <param name="value">値</param>
        /// <param name="nullText">null・DBNullの場合の文字列</param>
        /// <param name="prefix">前に付けるワイルドカード等</param>
        /// <param name="suffix">後に付けるワイルドカード等</param>
        /// <returns>リテラル</returns>
        public static string FormatDbWhere(object value, string nullText, string prefix, string suffix)
        {
            if (value == null || value == DBNull.Value)
            {
                return nullText;
            }
            // Backslashes are escaped first so the ones added for % and _ are not doubled again:
            // 50%_a\b becomes 50\%\_a\\b; the query needs ESCAPE '\'.
            string escaped = value.ToString().Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
            // Prefix and suffix are added after escaping so their wildcards stay active: "%" + a_b
            // + "%" gives '%a\_b%'.
            return FormatDb(prefix + escaped + suffix);
        }
    }
}
