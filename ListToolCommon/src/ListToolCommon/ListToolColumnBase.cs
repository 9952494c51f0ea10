/*
 * Base for option column settings, holding only an output column name that starts empty.
 */
using System;

namespace Renraro.ListTool
{
    /// <summary>オプション列（前処理・置換・固定・絞込み・並替え）のベースクラス</summary>
    public class ListToolColumnBase
    {
        public String OutColumnName = "";
    }
}
