using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[Guid("8c1c44d4-365d-4cf0-ae31-4e4f353d060a")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1191HP : SBLBaseHP, ISBLogicHP
	{
		#region 固有利用領域
		string[] MyLogic =
			{
				"0-1191"
			};

		string[] MyReadPast =
			{
				"1191,日,0,1,1191,0,0,0,1" 
			};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		#region SBLクラスの初期化まわり
		/// <summary>
		/// ロジッククラスのコンストラクタ
		/// </summary>
		public SBL1191HP()
		{
		}

		/// <summary>
		/// ロジック呼出し順序
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去データ読み込み要求を出す
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}
		
		/// <summary>
		/// 保険有効開始日
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 保険有効終了日
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// 審査支払区分制度
		/// </summary>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}
		#endregion
		
		#region 算定ロジック
		/// <summary>
		/// 算定処理
		/// </summary>
		/// <param name="AlgoHandle">医科全ロジッククラスのポインタハンドル</param>
		/// <param name="AlgoRec">患者ごとの SHINREC レコード位置</param>
		/// <param name="Algologic">計算中のロジック番号</param>
		/// <param name="Algo_Hoken_if_buf">if および endif 制御構造用のバッファ</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 計算日が H8_START_DATE 以前の場合に算定コードのチェックを行います。
		/// </summary>
		protected override void CalcHP_Core()
		{
			// The calculation date is checked against the range from 0 to H8_START_DATE, so only
			// claims dated before that revision reach the code check below.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H8_START_DATE));
			// This runs between HOKEN_IF and HOKEN_END_IF, so it takes effect only when the range
			// check above holds. It uses the current record's procedure ID, code and master
			// points.
			SBL_SANTEI_CODE_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
			HOKEN_END_IF();
		}
		#endregion
	}
}
