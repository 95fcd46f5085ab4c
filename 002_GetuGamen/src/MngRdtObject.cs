using System;

namespace GetuGamen
{
	/// <summary>
	/// DELREC.DLLのCOM連携ラッパークラスです。
	/// </summary>
	class MngRdtObject : IDisposable
	{

		Object delrec;
		Type tDelrec;


		/// <summary>
		/// 新しいMngRdtObjectクラスのインスタンスを初期化します。
		/// </summary>
		public MngRdtObject()
		{
			// Throws if the ProgID is not registered; creation happens in the constructor, so a
			// failed instance never reaches Dispose.
			delrec = Microsoft.VisualBasic.Interaction.CreateObject("mngrdt.delrec");
			tDelrec = delrec.GetType();
		}

		/// <summary>
		/// レセプトを削除します。
		/// ※拡張子がKHDBFのものは処理対象外です。
		/// </summary>
		/// <param name="pidnum">患者ＩＤ番号</param>
		/// <param name="tuki">診療年月</param>
		/// <param name="paperid">帳票ＩＤ</param>
		/// <returns>0:削除成功（削除対象なし含む） 0以外:削除失敗</returns>
		public int DeleteKHDBFWPaperId(int pidnum, int tuki, int paperid)
		{
			// Late-bound call through IDispatch: names and argument order must match the COM
			// method exactly, and a failure inside it arrives as a TargetInvocationException.
			return (int)tDelrec.InvokeMember("DeleteKHDBFWPaperId",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				delrec,
				new object[] { pidnum, tuki, paperid });
		}

		/// <summary>
		/// レセプトを削除します。
		/// ※拡張子がKHDBF2のものは処理対象外です。
		/// </summary>
		/// <param name="pidnum">患者ＩＤ番号</param>
		/// <param name="tuki">診療年月</param>
		/// <param name="paperid">帳票ＩＤ</param>
		/// <returns>0:削除成功（削除対象なし含む） 0以外:削除失敗</returns>
		public int DeleteKHDBFWPaperId2(int pidnum, int tuki, int paperid)
		{
			return (int)tDelrec.InvokeMember("DeleteKHDBFWPaperId2",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				delrec,
				new object[] { pidnum, tuki, paperid });
		}

		/// <summary>
		/// レセプトを削除します。
		/// ※拡張子がNZRH以外のものは処理対象外です。
		/// </summary>
		/// <param name="pidnum">患者ＩＤ番号</param>
		/// <param name="tuki">診療年月</param>
		/// <param name="paperid">帳票ＩＤ</param>
		/// <returns>0:削除成功（削除対象なし含む） 0以外:削除失敗</returns>
		public int DeleteSeisanDBF(int pidnum, int tuki, int paperid)
		{
			return (int)tDelrec.InvokeMember("DeleteSeisanDBF",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				delrec,
				new object[] { pidnum, tuki, paperid });
		}

		/// <summary>
		/// 端末処理データファイルのデータ削除を行う。
		/// </summary>
		public int DeleteRDTRecord(int pidnum, int FromCvisit, int ToCvisit, int mode)
		{
			return (int)tDelrec.InvokeMember("DeleteRDTRecord",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				delrec,
				new object[] { pidnum, FromCvisit, ToCvisit, mode });
		}

		/// <summary>
		/// 端末処理データファイルのデータ削除を行う。
		/// </summary>
		public int DeleteKGDBF(int pidnum, int FromCvisit, int ToCvisit, int mode)
		{
			// This calls the same COM method as DeleteRDTRecord, so both methods behave
			// identically.
			return (int)tDelrec.InvokeMember("DeleteRDTRecord",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				delrec,
				new object[] { pidnum, FromCvisit, ToCvisit, mode });
		}





		#region IDisposable メンバ

		public void Dispose()
		{
			// Releases the COM reference once; calling any delete method afterwards fails. Under Mono
			// the class is a managed stand-in, which is not a COM object and has nothing to release.
			if (System.Runtime.InteropServices.Marshal.IsComObject(delrec))
				System.Runtime.InteropServices.Marshal.ReleaseComObject(delrec);
		}

		#endregion
	}
}
