/*
 * Declares three dual COM interfaces that share one slot layout, DispIds 1 to 7 for Init, the
 * logic list, ReadPast, the per-receipt calculation, STARTDATE, ENDDATE and SBPhase. They differ
 * only in the names of the list and calculation methods. Fixed GUIDs give each interface its COM
 * identity, and two enums supply log levels and a result-reference type.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLBase
{
	#region 医療	
	/// <summary>
	/// ComVisible(false) keeps this enum out of the COM type library, so only managed code uses it.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public enum DgLLogLvl
	{
		/// <summary>
		/// Members take implicit values 0 to 5, running from CER, marked critical, down to DBG.
		/// </summary>
		CER, // Critical
		RER,
		SER,
		WNG,
		DET, // Detail, Info
		DBG
	}

	/// <summary>
	/// Changing this GUID or any DispId below breaks COM callers bound to the current values.
	/// </summary>
	[System.Runtime.InteropServices.Guid("E9FFFF16-18F5-4313-86BB-CA1E22AB8C33")]	// GUIDの前に半角空白を入れない（処理系既存データ管理ツール[DBWIN]の実装依存）
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISBLogicHP
	{
		// 前処理(*)		
		[DispId(1)]
		void Init(object[] oVT);

		// 禁忌リスト(*)
		[DispId(2)]
		UInt32[] GetLogicsHP();

		// 先ヨミ(*)
		[DispId(3)]
		String[] ReadPast();

		// レセプト処理(*)
		[DispId(4)]
		void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf);

		// 対象期間	(開始)
		[DispId(5)]
		Int64 STARTDATE();

		// 対象期間（終了）
		[DispId(6)]
		Int64 ENDDATE();

		// 新規レコードステータス (H14.4.5 SB02核心対応（２回処理対応）)
		[DispId(7)]
		Int16 SBPhase();

	}	// 医療照会ロジック用インターフェース

	/// <summary>
	/// Uses the same DispIds as ISBLogicHP, so a late-bound caller can dispatch by number alike on
	/// either interface.
	/// </summary>
	[System.Runtime.InteropServices.Guid("267A6D4B-4BEC-43f2-BAF6-2BE8E97AF53F")]	// GUIDの前に半角空白を入れない（処理系既存データ管理ツール[DBWIN]の実装依存）
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISBLogicPH
	{
		// 前処理(*)		
		[DispId(1)]
		void Init(object[] oVT);

		// 禁忌リスト(*)
		[DispId(2)]
		UInt32[] GetLogicsPH();

		// 先ヨミ(*)
		[DispId(3)]
		String[]	ReadPast();

		// レセプト処理(*)
		[DispId(4)]
		void CalcPH(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf);

		// 対象期間	(開始)
		[DispId(5)]
		Int64 STARTDATE();

		// 対象期間（終了）
		[DispId(6)]
		Int64 ENDDATE();

		// 新規レコードステータス (H14.4.5 SB02核心対応（２回処理対応）)
		[DispId(7)]
		Int16 SBPhase();
		
	}	// 経過措置照会ロジック用インターフェース

	[System.Runtime.InteropServices.Guid("4DA550FC-A861-475c-B968-B76449BCFC73")]	// GUIDの前に半角空白を入れない（処理系既存データ管理ツール[DBWIN]の実装依存）
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISBLogicPHKowake
	{
		// 前処理(*)		
		[DispId(1)]
		void Init(object[] oVT);

		// 禁忌リスト(*)
		[DispId(2)]
		UInt32[] GetLogicsPHKowake();

		// 先ヨミ(*)
		[DispId(3)]
		String[]	ReadPast();

		// レセプト処理(*)
		[DispId(4)]
		void CalcPHKowake(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf);

		// 対象期間	(開始)
		[DispId(5)]
		Int64 STARTDATE();

		// 対象期間（終了）
		[DispId(6)]
		Int64 ENDDATE();

		// 新規レコードステータス (H14.4.5 SB02核心対応（２回処理対応）)
		[DispId(7)]
		Int16 SBPhase();
		
	}	// 経過措置照会ロジック用インターフェース

	#endregion // 医療

	/// <summary>
	/// Members take implicit values 0, 1 and 2 in declaration order.
	/// </summary>
	public enum RDTType
	{
		RDTKO,
		RDTSH,
		RDTRC
	}	// 照会結果データ参照区分
} // Namespace
