/*
 * Warning-only check for logics 0-14956 and 0-14957, run in the error-check phase. It acts when
 * id_hogai is 0, the record lacks the HO_MUKOU bit, the action logic is 14956 and
 * CalculateWholeMonth is 0. It then gathers same-month logic-14957 records with non-zero id_hogai
 * whose stored result carries HO_MUKOU. If any are found, it shows one warning naming the current
 * item and each affected record with its date.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Data;

namespace SBLogic
{
	// ********  新生児特定治療　エラーチェック(0-14956)  *********
	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None),
	Guid("68CDB6C4-5FCB-4612-8E1E-34825989D217")
	]

	public class SBL14956ErrCheck : SBLBaseHP,ISBLogicHP
	{
		// 自クラスで使用する変数
		string[] MyLogic = { "0-14956", "0-14957" };
		string[] MyReadPast = new string[] {};
		short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

		///-------------------------------------------
		/// コンストラクタ
		///-------------------------------------------
		public SBL14956ErrCheck()
		{
		}

		///-------------------------------------------------------------
		/// アルゴリズムの取得(非表示メソッド)
		///	戻り: phAlgo_Logic_Tbl配列
		///　継承クラスで宣言する
		///-------------------------------------------------------------
		public override uint[] GetLogicsHP() 
		{
			return ParseMyLogic(MyLogic);
		}

		///-------------------------------------------------------------
		/// 先読みするロジックを登録
		/// 戻り: string[] 先読みするロジックの配列 + "SYUBYODO,日ごと,1,1,1"
		/// "国保-1,高齢-2,疾病-3,障害-4,総括-5,医療保護-6,介護-7
		/// "SYUBYODO"	:傷病情報
		/// "RECEPT"		:レセ情報
		/// 診療行為	:11098
		/// 医薬品		:21475
		/// 特定器材	:31851
		/// "日ごと"	:日ごと
		/// "月ごと"	:月ごと
		/// sokatu_flg	:総括表 1-1点しか読まない 0-すべて読む
		/// hokentype	:保険種別区分
		/// hokenkousei	:保険者区分
		/// comkaishu	:医療受診特性モード
		/// -------------------------------------------------------------
		public override string[] ReadPast() 
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT) 
		{
			base.Init(oVT);
		}
		public override Int64 STARTDATE() 
		{
			return base.STARTDATE();
		}
		public override Int64 ENDDATE() 
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase() 
		{
			return MySBPhase;
		}
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec,Int32 Algologic,Int32 Algo_Hoken_if_buf)//算定処理の組み立て(Main様　APIコール)
		{
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}
		// ********  新生児特定治療　エラーチェック(0-14956)  *********
		protected override void CalcHP_Core()
		{
			Array P = new int[10];

			// Outside Hoken7Mode the method does nothing.
			if(HokenDefined.Hoken7Mode)
			{
				//高額療養費以外で本人
				if( hoken[rec].id_hogai==0 && (CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU)==0  && pair.ActionLC == 14956 &&
					HokenDefined.GS.CalculateWholeMonth == 0)
				{
					int	idx;				//レセ識別子順番
					int	ix;
					int	i;
					LogicPair	LP2 = new LogicPair(pair.GroupLC, 14957);	//特定治療のロジック 可変したらここを変更すれば対応する

					// idx is the hit count, and the hit record numbers are written into P. Entries
					// 0 to idx-1 are read in the loop.
					idx = SBL_SEARCH_BY_LC(rec, LP2.LogicNum, 2, 0, 80, 0, 96,
						HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0,ref P);

					List<int> list = new List<int>();
					int CM = hoken[rec].month;
					for(ix=0 ; ix<idx ; ix++)
					{
						i = (int)P.GetValue(ix);
						//保険主以外で同月の生後28日特集があるか
						if(hoken[i].id_hogai!=0 && CM == hoken[i].month)
						{
							int	IS_ST = GETRONRIKEKKA(i, LP2.LogicNum);
							// A result of -1 from GETRONRIKEKKA is skipped; otherwise the record
							// is kept only if the HO_MUKOU bit is set in that result.
							if(IS_ST != -1 && (IS_ST & HokenDefined.HO_MUKOU) != 0)
							{
								list.Add(i);
							}
						}
					}
					
					if(list.Count > 0)
					{
						string KouName = ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);
						// The doubled braces are string.Format escapes, so the message keeps the
						// literal text {2}{0}. Only {0} is replaced, by KouName.
						string msg = string.Format("本日算定した {0} により、過去に算定した項目が無効になりました。以下の項目に子コメント{{2}}{{0}}を入力して0点で強制算定し、会計処理をやり直してください。", KouName);
						for(int j = 0; j < list.Count; j++)
						{
							int irec = list[j];
							string KouName2 = ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), irec);
							// year is added to 1900 before printing, while month and day print as
							// stored. Each record goes on its own line after the header text.
							string msg2 = string.Format("\n{0}年{1}月{2}日 {3}", hoken[irec].year+1900, hoken[irec].month, hoken[irec].day, KouName2);
							msg += msg2;
						}
						// One warning covers all collected records at once.
						OUT_WARNINGMSG(msg);
					}
				}
			}
		}
	}
}
