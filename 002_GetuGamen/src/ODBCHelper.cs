/*
 * Wraps one OdbcConnection built from a DSN, user ID and password, opened by Connect and closed by
 * Disconnect. ALTER renames a table on that open connection, choosing the SQL form by looking for
 * database names in the connection string.
 */
using System;

namespace GetuGamen
{
	/// <summary>
	/// ODBCヘルパークラスです
	/// </summary>
	public class ODBCHelper
	{
		private string odbcDrv;
		private string odbcUID;
		private string odbcPass;
		private System.Data.Odbc.OdbcConnection oc;

		/// <summary>
		/// 新しいODBCHelperクラスのインスタンスを初期化します。
		/// </summary>
		public ODBCHelper(string odbcDrv, string odbcUID, string odbcPass)
		{
			this.odbcDrv = odbcDrv;
			this.odbcUID = odbcUID;
			this.odbcPass = odbcPass;
			// The DSN goes into the connection string, followed by the user ID and password when given.
			string connStr = "DSN=" + odbcDrv;
			if (!string.IsNullOrEmpty(odbcUID))
			{
				// Values are wrapped in braces, the ODBC quoting that keeps a ; or = inside from
				// splitting the string, and each } is doubled so it cannot end the quoted value
				// early.
				connStr += ";UID={" + odbcUID.Replace("}", "}}") + "}";
			}
			if (!string.IsNullOrEmpty(odbcPass))
			{
				connStr += ";PWD={" + odbcPass.Replace("}", "}}") + "}";
			}
			this.oc = new System.Data.Odbc.OdbcConnection(connStr);
		}

		/// <summary>
		/// データベースのオープン
		/// </summary>
		public void Connect()
		{
			try
			{
				// Any open failure is rethrown as a plain Exception with a Japanese message and
				// the original as InnerException.
				this.oc.Open();
			}
			catch (Exception ex)
			{
				// 例外の性質上この処理を続行するのが不可になるので、アプリケーションメッセージを上乗せして送出
				throw new Exception("データベースのオープンに失敗しました。", ex);
			}
		}
		
		/// <summary>
		/// データベースとのコネクションを切断します
		/// </summary>
		public void Disconnect()
		{
			this.oc.Close();
		}

		/// <summary>
		/// ALTER文を実行します
		/// </summary>
		/// <param name="dbfFrom">変更元．</param>
		/// <param name="dbfTo">変更先．</param>
		public void ALTER(string dbfFrom, string dbfTo)
		{
			string sql = "";
			// Dots become underscores, so a file name like a.dbf maps to table a_dbf; both names
			// are then checked character by character and rejected before any SQL is built.
			string odbcFrom = dbfFrom.Replace('.', '_');
			string odbcTo = dbfTo.Replace('.', '_');
			if (!IsSafeTableName(odbcFrom) || !IsSafeTableName(odbcTo))
			{
				throw new Exception(dbfFrom + "を" + dbfTo + "にリネームするのに失敗しました。\r\n");
			}
			// The form is picked by substring of the lowercased connection string: SQL Server uses
			// sp_rename, while PostgreSQL, MySQL and Oracle share ALTER TABLE ... RENAME TO.
			if (this.oc.ConnectionString.ToLower().Contains("postgres"))
			{
				sql = "ALTER TABLE " + odbcFrom + " RENAME TO " + odbcTo;
			}
			else if (this.oc.ConnectionString.ToLower().Contains("sql server") || this.oc.ConnectionString.ToLower().Contains("sqlserver"))
			{
				sql = "sp_rename " + odbcFrom + ", " + odbcTo;
			}
			else if (this.oc.ConnectionString.ToLower().Contains("mysql"))
			{
				sql = "ALTER TABLE " + odbcFrom + " RENAME TO " + odbcTo;
			}
			else if (this.oc.ConnectionString.ToLower().Contains("oracle"))
			{
				sql = "ALTER TABLE " + odbcFrom + " RENAME TO " + odbcTo;
			}

			using (System.Data.Odbc.OdbcCommand ocom = new System.Data.Odbc.OdbcCommand(sql, this.oc))
			{
				try
				{
					// Execution errors are rewrapped with a message naming both the old and new
					// names.
					ocom.ExecuteReader();
				}
				catch (Exception ex)
				{
					// 例外の性質上この処理を続行するのが不可になるので、アプリケーションメッセージを上乗せして送出
					throw new Exception(dbfFrom + "を" + dbfTo + "にリネームするのに失敗しました。\r\n", ex);
				}
			}
		}

		/// <summary>
		/// テーブル名にSQLとして解釈される文字が含まれていないかを判定します
		/// </summary>
		private static bool IsSafeTableName(string name)
		{
			foreach (char c in name)
			{
				// Any whitespace, quote, semicolon, comma, parenthesis, bracket, backtick, hyphen,
				// slash, asterisk or backslash rejects the name; an empty name passes.
				if (char.IsWhiteSpace(c) || "'\";,()[]`-/*\\".IndexOf(c) >= 0)
				{
					return false;
				}
			}
			return true;
		}
	}
}
