/*
 * Registers logic numbers 2456 and 2457 and runs two MUKOU passes against the current record. The
 * first pairs oya_logic with oya_logic + 1. The second runs inside a calculation-date range and
 * checks a fixed logic list under occurrence code 992. Between the two passes the record position
 * may be moved, and the second pass reads the moved value.
 */
#pragma warning disable 1591
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SBLBase;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
	[ClassInterface( ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("9bf143ce-7d10-408e-a4a6-01805c47ddc3")]
	public class SBL2456HP : SBLBaseHP, ISBLogicHP
	{
		// 今回使用するロジック番号
		private string[] MyLogic = new string[] { 
			/*ロジック（医科入院）*/

			/*ロジック（医科在宅）*/
			"0-2456",
			"0-2457",

			/*ロジック（調剤）*/

			/*ロジック（歯科）*/

			/*ロジック（歯科訪問診療）*/
		};
		//今回レセプト処理で読んでいるロジック番号を格納

		//他の下位ロジックを読みたい場合はそれも入力する
		private string[] MyReadPast = new string[] {
		};

		//出力順制御
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


		/*----------------------------------------------------------------------------*/

		/// <summary>コンストラクタ</summary>
		public SBL2456HP()
		{
		}

		/// <summary>診療報酬ロジック動作時必要テーブル登録のインターフェース</summary>
		/// <returns>ロジック格納要素</returns>
		public override UInt32[] GetLogicsHP() { return (ParseMyLogic(MyLogic)); }

		/// <summary>ロジック読み込み依存関係登録のインターフェース</summary>
		/// <returns>ロジック格納配列</returns>
		public override string[] ReadPast() { return (MyReadPast); }

		/// <summary>初期処理 VTなるオブジェクト</summary>
		/// <param name="oVT">各テーブル定義情報</param>
		override public void Init(object[] oVT)
		{
			base.Init(oVT);
		}


		/// 以下は並びについて

		/// <summary>有効開始日の下位定義のインターフェース</summary>
		/// <returns>出力順に使用</returns>
		public override long STARTDATE() { return base.STARTDATE(); }

		/// <summary>有効終了日の下位定義</summary>
		/// <returns>出力順に使用</returns>
		public override long ENDDATE() { return base.ENDDATE(); }


		public override Int16 SBPhase() { return MySBPhase; }


		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			//ここではシステム特別共通の呼び出し処理を書く
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
			// If oya_logic is 2456, the pair passed is 2456 and 2457, the two numbers in MyLogic.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
			// When the location no longer matches the record's hoken record, rec is re-pointed.
			// Reading REC() after SET_ALGO_REC keeps the field in step, and the copy into curr_rec
			// below relies on that order.
			if (HOKEN_LOC() != GET_HOKEN_REC(rec))
			{
				SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
				rec = REC();
			}

			//>特別医学管理加算等との併算定について 20180720----------------------
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
			int curr_rec = rec;
			uint local_oya_logic = oya_logic;
			int kanky_tokutei_occer_code = 992;
			uint[] kanky_tokutei_logics = new uint[]
			{
				1788,  //	歯科疾患管理料
				4003,  //	診療情報提供料（Ⅰ）のイ
				4007,  //	診療情報提供料（Ⅱ）
				1906,  //	薬剤情報提供料
				1956,  //	在宅患者訪問薬剤管理指導料　在宅自己注射管理加算
				5788,// ＨＩＶ感染症療養環境特別加算
				5787,// ＨＩＶ感染症環境特別加算に係る看護職員等の研修受講に関する施設基淮
				5786,// 医療安全対策加算（１３７点又は１７点加算）
				0,
				0
			};
			// Slot 8 comes from LogicPair.GetLogic for 1407/17000. Slot 9 stays 0, so the list
			// ends with 0.
			kanky_tokutei_logics[8] = LogicPair.GetLogic(1407, 17000);
			// Only the first of the two slots is set, to KENSA; the second keeps its default of 0.
			uint[] offsetarr = new uint[2];
			offsetarr[0] = (uint)HokenDefined.KENSA;
			SBL_MUKOU_KO_LC_ID1_REIGAI(curr_rec, local_oya_logic, (uint)kanky_tokutei_occer_code, kanky_tokutei_logics, offsetarr, 5, 0, 0, 0, 0, 0);

			HOKEN_END_IF();
		}
	}
}
