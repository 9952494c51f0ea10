/*
 * Holds one matching run's settings (two input files, an output file, each input's key column
 * names and the matching type) and stores them as XML under a condition root. LoadCondition(path)
 * opens the file and hands the stream to LoadCondition(stream), which sets only the fields whose
 * elements exist and appends key names to the existing lists; on failure it returns false with a
 * message in ErrorMessage. SaveCondition writes the same element names back, always using the
 * file_name, file_encoding and file_type form for files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using Renraro.Common;
using System.Xml;

namespace Renraro.ListTool
{
	/// <summary>
	/// リストツールの制御用クラス
	/// </summary>
	public class MatchingToolCondition
	{
        //===============================================================================
        // PUBLIC FIELD
        //===============================================================================
        /// <summary>
        /// マッチングの種類
        /// </summary>
        public MatchingType Type = MatchingType.Match;

        /// <summary>
		/// 設定ファイルの場所
		/// </summary>
		public string ConfigPath = "";

		/// <summary>
		/// エラーメッセージ
		/// </summary>
		public string ErrorMessage = "";		

		/// <summary>
		/// 読み込みファイル１
		/// </summary>
		public ListoolFile FromFile1 = new ListoolFile();

		/// <summary>
		/// 読み込みファイル２
		/// </summary>
		public ListoolFile FromFile2 = new ListoolFile();

		/// <summary>
		/// 出力先ファイル
		/// </summary>
		public ListoolFile ToFile = new ListoolFile();

		/// <summary>
		/// 読み込みファイル１のキー
		/// </summary>
		public List<string> Keys1 = new List<string>();

		/// <summary>
		/// 読み込みファイル２のキー
		/// </summary>
		public List<string> Keys2 = new List<string>();


        //===============================================================================
        // PUBLIC METHOD
        //===============================================================================

        //-------------------------------------------------------------------------------
        // LoadCondition
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 設定を読み込む
        /// </summary>
        /// <param name="path">設定パス</param>
        /// <returns>成否</returns>
        public bool LoadCondition(string path)
		{
			bool ret = false;
			// Only a missing directory or missing file is caught here; other open errors, such as
			// access denial, propagate to the caller.
			try
			{
				using(FileStream stream = File.OpenRead(path))
				{
					ret = LoadCondition(stream);
				}
			}
			catch(DirectoryNotFoundException)
			{
				this.ErrorMessage = "指定されたパスが存在しません。";
				return false;
			}
			catch(FileNotFoundException)
			{
				this.ErrorMessage = "指定されたファイルが存在しません。";
				return false;
			}
			// Set whenever the file opened, whether or not the parse succeeded.
			ConfigPath = path;
			return ret;
		}


		//-------------------------------------------------------------------------------
		// LoadCondition
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 設定を読み込む
		/// </summary>
		/// <param name="stream">読み込みストリーム</param>
		/// <returns>成否</returns>
		public bool LoadCondition(Stream stream)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, loading fetches no external resources such as DTDs or entities
			// referenced by the document.
			xmlDoc.XmlResolver = null;
			
			try
			{
				xmlDoc.Load(stream);
			}
			catch(DirectoryNotFoundException)
			{
				this.ErrorMessage = "指定されたパスが存在しません。";
				return false;
			}
			catch(FileNotFoundException)
			{
				this.ErrorMessage = "指定されたファイルが存在しません。";
				return false;
			}
			catch(System.Security.SecurityException)
			{
				this.ErrorMessage = "指定されたファイルの読み取り権限がありません。";
				return false;
			}
			catch(System.Xml.XmlException)
			{
				// Any parse failure returns before a single field is assigned, so a bad file
				// leaves the current settings untouched.
				this.ErrorMessage = "保存ファイルの形式が不正です。";
				return false;
			}

			string error = "XMLファイルの形式が不正です。";



			XmlElement root = xmlDoc.DocumentElement;

			if(root == null)
			{
				this.ErrorMessage = error;
				return false;
			}

			// The root name is compared case-insensitively, so Condition is accepted, but the
			// child names below are matched case-sensitively by XPath.
			if(root.Name.ToLower() != "condition")
			{
				this.ErrorMessage = error;
				return false;
			}

            // A present file element replaces the whole ListoolFile; an absent one keeps the
            // current object.
            XmlNode node = root.SelectSingleNode("from_file1");
			if(node != null)		
			{
				FromFile1 = this.LoadListoolFile(node);
			}

            node = root.SelectSingleNode("from_file2");
			if(node != null)		
			{
				FromFile2 = this.LoadListoolFile(node);
			}

            node = root.SelectSingleNode("to_file");
			if(node != null)		
			{
				ToFile = this.LoadListoolFile(node);
			}


			XmlNode nextNode;
			//　キーリストを取得
            node = root.SelectSingleNode("Keys1");
			if(node != null)
			{
				// Only direct children named Key count, and a Key without a text node such as an
				// empty <Key/> adds nothing. Names are added to whatever Keys1 already holds.
				foreach(XmlNode keyNode in node.ChildNodes)
				{
					if(keyNode.Name != "Key") continue;

					nextNode = keyNode.SelectSingleNode("text()");
					if(nextNode != null)
					{
						Keys1.Add(nextNode.Value);
					}
				}
			}

            node = root.SelectSingleNode("Keys2");
			if(node != null)
			{
				foreach(XmlNode keyNode in node.ChildNodes)
				{
					if(keyNode.Name != "Key") continue;

					nextNode = keyNode.SelectSingleNode("text()");
					if(nextNode != null)
					{
						Keys2.Add(nextNode.Value);
					}
				}
			}


			//　マッチング種類取得
            node = root.SelectSingleNode("matching_type/text()");
			if(node != null)
			{
				// The text is parsed with NumberUtil.ParseInt and cast directly to MatchingType,
				// the inverse of the int cast that SaveCondition writes.
				Type = (MatchingType)NumberUtil.ParseInt(node.Value);
			}

			// True only means the root was valid; missing child elements are not treated as
			// errors.
			return true;
			
		}//public bool LoadCondition


		//-------------------------------------------------------------------------------
		// LoadListoolFile
		//-------------------------------------------------------------------------------
		/// <summary>
		/// ファイル情報を取得
		/// </summary>
		/// <param name="nodeFile">設定ファイルのノード</param>
		/// <returns>読み込んだListoolFileオブジェクト</returns>
		private ListoolFile LoadListoolFile(XmlNode nodeFile)
		{
			XmlNode nodeText        = null;
			XmlNode nodeName        = null;
			XmlNode nodeEnc         = null; 
			XmlNode nodeType        = null; 

			ListoolFile ret = new ListoolFile();

			string fileEnc = null;
			string fileType = null;
			string fileName = null;	

			//　ファイル名のノードを取得し、設定のバージョンを判定
            nodeName = nodeFile.SelectSingleNode("file_name");
			// A file element without file_name is the older form whose own text is the path,
			// loaded with fixed Shift_JIS encoding and CSV type. If that text is missing too, a
			// default ListoolFile is returned.
			if(nodeName == null)
			{	//　v1.2以前
                nodeText = nodeFile.SelectSingleNode("text()");

				if(nodeText != null)
				{
					ret = AppCommon.GetListoolFile(nodeText.Value, "Shift_JIS", "CSV");
				}
			}
			else
			{	//　v1.3以降
				nodeEnc = nodeFile.SelectSingleNode("file_encoding");
				nodeType = nodeFile.SelectSingleNode("file_type");

				// In the newer form a missing file_type falls back to CSV, and a missing
				// file_encoding or file_name falls back to empty text.
				fileType = "CSV";
				if(nodeType != null)
				{
					nodeText = nodeType.SelectSingleNode("text()");
					if(nodeText != null)
					{
						fileType = nodeText.Value;
					}
				}

				fileEnc = "";
				if(nodeEnc != null)
				{
					nodeText = nodeEnc.SelectSingleNode("text()");
					if(nodeText != null)
					{
						fileEnc = nodeText.Value;
					}
				}

				fileName = "";
				nodeText = nodeName.SelectSingleNode("text()");
				if(nodeText != null)
				{
					fileName = nodeText.Value;
				}

				ret = AppCommon.GetListoolFile(fileName, fileEnc, fileType, false, false);
				// The raw encoding text, even when empty, is kept as EncodingName, which
				// SaveCondition later writes back unchanged.
				ret.EncodingName = fileEnc;
			}

			return ret;

		}//private ListoolFile LoadListoolFile


		//-------------------------------------------------------------------------------
		// SaveCondition
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 指定パスに設定を出力する
		/// </summary>
		/// <param name="path">設定パス</param>
		public void SaveCondition(string path)
		{
			try
			{
				// File.Delete does not throw for a missing file, so this message appears only for
				// other failures such as a missing directory or denied access, and saving goes on
				// either way.
				File.Delete(path);	
			}
			catch(Exception)
			{
				MessageUtil.Error(null, 
						"保存前のファイル削除に失敗しましたがそのまま続行します。", "エラー");
			}

			// FileMode.Create truncates an existing file, so the save can still succeed after a
			// failed delete as long as the file opens for writing.
			using(FileStream stream = File.Open(
					path, FileMode.Create, FileAccess.Write, FileShare.Read))
			{
				this.SaveCondition(stream);
			}

			// Reached only when the stream was written and closed without an exception.
			this.ConfigPath = path;
		}


		//-------------------------------------------------------------------------------
		// SaveCondition
		//-------------------------------------------------------------------------------
		/// <summary>
		/// 指定ストリームに設定を出力する
		/// </summary>
		/// <param name="stream">出力ストリーム</param>
		private void SaveCondition(Stream stream)
		{
			XmlDocument xmlDoc = new XmlDocument();

			XmlElement element = xmlDoc.CreateElement("condition");
			// XmlDocument.Save to a stream encodes the output as the declaration states, here
			// UTF-8.
			xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
			xmlDoc.AppendChild(element);

			// Each file block holds file_name, file_encoding and file_type, which LoadListoolFile
			// reads through its file_name branch.
			XmlElement elementMain = xmlDoc.CreateElement("from_file1");
			XmlElement elementX    = xmlDoc.CreateElement("file_name");

			elementX.AppendChild(xmlDoc.CreateTextNode(this.FromFile1.FullName));
			elementMain.AppendChild(elementX);
			elementX    = xmlDoc.CreateElement("file_encoding");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.FromFile1.EncodingName));
			elementMain.AppendChild(elementX);
			elementX    = xmlDoc.CreateElement("file_type");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.FromFile1.FileType));
			elementMain.AppendChild(elementX);

			element.AppendChild(elementMain);

			elementMain = xmlDoc.CreateElement("from_file2");
			elementX    = xmlDoc.CreateElement("file_name");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.FromFile2.FullName));
			elementMain.AppendChild(elementX);
			elementX    = xmlDoc.CreateElement("file_encoding");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.FromFile2.EncodingName));
			elementMain.AppendChild(elementX);
			elementX    = xmlDoc.CreateElement("file_type");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.FromFile2.FileType));
			elementMain.AppendChild(elementX);

			element.AppendChild(elementMain);

			elementMain = xmlDoc.CreateElement("to_file");
			elementX    = xmlDoc.CreateElement("file_name");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.ToFile.FullName));
			elementMain.AppendChild(elementX);
			elementX    = xmlDoc.CreateElement("file_encoding");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.ToFile.EncodingName));
			elementMain.AppendChild(elementX);
			elementX    = xmlDoc.CreateElement("file_type");
			elementX.AppendChild(xmlDoc.CreateTextNode(this.ToFile.FileType));
			elementMain.AppendChild(elementX);

			element.AppendChild(elementMain);

			// Both key elements are written even when their lists are empty; an element with no
			// Key children loads back as no keys.
			elementMain = xmlDoc.CreateElement("Keys1");
			element.AppendChild(elementMain);
			foreach(string c in this.Keys1)
			{
				elementX = xmlDoc.CreateElement("Key");
				elementX.AppendChild(xmlDoc.CreateTextNode(c));
				elementMain.AppendChild(elementX);
			}

			elementMain = xmlDoc.CreateElement("Keys2");
			element.AppendChild(elementMain);
			foreach(string c in this.Keys2)
			{
				elementX = xmlDoc.CreateElement("Key");
				elementX.AppendChild(xmlDoc.CreateTextNode(c));
				elementMain.AppendChild(elementX);
			}


			elementMain = xmlDoc.CreateElement("matching_type");
			// Stored as the enum's integer value, e.g. "0" or "1", which LoadCondition casts back.
			elementMain.AppendChild(xmlDoc.CreateTextNode(((int)this.Type).ToString()));
			element.AppendChild(elementMain);


			xmlDoc.Save(stream);

		}//private void SaveCondition

	}//public class MatchingToolCondition
}
