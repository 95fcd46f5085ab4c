/*
 * Decides whether the current logic 14987 record is charged. It is set to HO_MUKOU when another
 * 14987 record turns up in the first search or a same-BUI match turns up in the second; otherwise
 * it is charged at MASTER_TEN. The start date comes from STARTDATE_201804 instead of the base
 * class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ☆免疫学的検査（２）イのロジック（２０１８年４月診療改定）（コード：14987）
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL14987HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		// ロジック定義
		string[] MyLogic = new string[] {"0-14987"};

		// 過去参照ロジック
		string[] MyReadPast = new string[] {"14987,月,6,1,14987,0,0,0,1", "14987,月,6,1,5992,0,0,0,1", "14987,月,6,1,5993,0,0,0,1", "14987,月,6,1,5994,0,0,0,1", "14987,月,6,1,5995,0,0,0,1", "14987,月,6,1,5996,0,0,0,1", "14987,月,6,1,5997,0,0,0,1", "14987,月,6,1,5781,0,0,0,1"};

		// SBフェーズ定義
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL14987HP_JALTAZO201804()
		{
		}

		/// <summary>
		/// ロジックを返す
		/// </summary>
		public override UInt32[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照ロジックを返す
		/// </summary>
        /// <returns>過去参照ロジック</returns>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// ロジック初期処理
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// ロジック開始日
		/// </summary>
		public override Int64 STARTDATE()
		{
			return STARTDATE_201804;
		}

		/// <summary>
		/// ロジック終了日
		/// </summary>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// SBフェーズを返す
		/// </summary>
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 1レコード分の処理
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// wk receives the record indexes found by SBL_SEARCH_BY_LC; only its first count
			// entries are read.
			Array wk = new int[5];
			int subAlgoRec1, subAlgoRec2, count, j, subRec;
			Array BuiRec, BuiSub;

			// このレコードと同一のロジック（１４９８７）を検索する（最大１件）（X１）
			subAlgoRec1 = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);

			// 同一のロジック（１４９８７）を検索し、同一部位のものを求める（X２）
			count = SBL_SEARCH_BY_LC(rec, logic, 2, -3, 80, 0, 208, 0, 0, 0, 0, 0, ref wk);
			// NOT_EXIST stays in place when count is 0 or no hit qualifies, and in that case only
			// subAlgoRec1 can block charging.
			subAlgoRec2 = HokenDefined.NOT_EXIST;
			// The loop takes the first hit whose BUI matches. If this record's first BUI entry is
			// 0, the first hit is taken without any comparison.
			if(count > 0)
			{
				BuiRec = GetBui(rec);
				for(j=0; j<count; j++)
				{
					subRec = (int)wk.GetValue(j);
					BuiSub = GetBui(subRec);
					// 部位の指定がない場合
					if((int)BuiRec.GetValue(0) == 0)
					{
						subAlgoRec2 = subRec;
						break;
					}
					if(SBL_IsSameBui(BuiRec, BuiSub))
					{
						subAlgoRec2 = subRec;
						break;
					}
				}
			}

			// Either match blocks charging: the state is set and the method returns, so SBL_SANTEI
			// is never reached.
			if(HOKEN_EXIST(subAlgoRec1) || HOKEN_EXIST(subAlgoRec2))
			{
				SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU);
				return;
			}

			// 算定
			SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
		}
	}
}
