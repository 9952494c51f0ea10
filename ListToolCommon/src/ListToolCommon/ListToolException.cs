/*
 * Exception with a message that the constructor both passes to the base Exception and copies into
 * the public ErrorMessage field, so either can be read.
 */
using System;

namespace Renraro.ListTool
{
	/// <summary>
	/// ListTool系の例外のベースクラス
	/// </summary>
	public class ListToolException : Exception
	{
		public string ErrorMessage = "";

		//------------------------------------------------------------------------
		//　コンストラクタ
		//------------------------------------------------------------------------
        public ListToolException(string message)
            : base(message)
		{
			ErrorMessage = message;
		}

	}
}
