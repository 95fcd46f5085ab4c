/*
 * Decides whether the child code oya_logic + 1 of the pair 2354 and 2355 is made valid or not for
 * the current record, based on the records found under it for the parent logic. CalcHP_Core counts
 * the qualifying hits, calls SBL_MUKOU_KO_LC when hits exist but none qualify and
 * SBL_YUKOU_KO_LC_REIS otherwise, with a state-only path when nothing is found and the child code
 * is running. Afterwards a 4007 record under rec is passed to RedirectLogicHP when rec's status
 * has come out HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
  /// <summary>    
  /// 有効期限超え時点数式独自の処理  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("9360368f-d6bd-464d-bc26-986ee25854d4"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2354HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-2354","0-2355"};
		/// <summary>
		/// Two entries for 2355, one naming 2354 and one naming 1060, returned as is by ReadPast.
		/// </summary>
		string[] MyReadPast = new string[]{ "2355,月,0,1,2354,0,0,0,1", "2355,月,0,1,1060,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2354HP()
            : base()
        {
        }

		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}
		
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		
		public override short SBPhase()
		{
			return MySBPhase;
		}
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            int Cnt = 0;                                // カウンタ
            int FoundCnt = 0;                           // 検索件数
            int rec1 = -1;                              // カーソル変数
            // Passed by ref to the search, so the loop reads whatever array comes back.
            Array Array_Tmp = new int[10];              // 算定項目配列

            FoundCnt = ((ISBLFunction)HokenDefined.SBLF).MI_SBL_SEARCH_BY_LC(PHALGO_STRUCT(), rec, oya_logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref Array_Tmp);

            // Reads until the array ends or a negative entry appears, so hits are taken to be
            // packed at the front; FoundCnt does not bound the loop.
            for (int idx = 0; idx < Array_Tmp.Length && (int)Array_Tmp.GetValue(idx) >= 0; idx++)
            {
                // A hit whose SHOCHI_ID3 is not 71 counts; a hit with 71 counts only when a 171
                // code is found beneath it. For hits with ID3 12, 71 without 171, and 71 with 171,
                // Cnt ends at 2.
                if (hoken[(int)Array_Tmp.GetValue(idx)].SHOCHI_ID3() != 71)
                {
                    Cnt++;
                }
                else
                {
                    // 食事が有りの場合も考慮
                    Array Array_Syokuji = new int[2];
                    ((ISBLFunction)HokenDefined.SBLF).MI_SBL_SEARCH_BY_CODE_ARRAY(PHALGO_STRUCT(), (int)Array_Tmp.GetValue(idx), new int[] { 171, 0 }, new int[] { -1, 0 }, new int[] { -1, 0 }, 6, 0, 0, 0, 0, HokenDefined.R_MUKOUWL992_MUSHI_REC, 0, 0, 0, 0, ref Array_Syokuji);
                    // Only the first slot of the two-element result is checked; -1 there means no
                    // 171 record was found.
                    if ((int)Array_Syokuji.GetValue(0) != -1)
                    {
                        Cnt++;
                    }
                }
            }

            if (FoundCnt > 0)
            {
                // Hits were found but none qualified, so the pair goes to SBL_MUKOU_KO_LC instead
                // of SBL_YUKOU_KO_LC_REIS.
                if (Cnt == 0)
                {
                    SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOUWL992_MUSHI_REC);
                }
                else
                {
                    SBL_YUKOU_KO_LC_REIS(rec, oya_logic, oya_logic + 1u, new uint[] { 5895u, 0u }, 5, 0, 0, 0, 0, HokenDefined.R_MUKOUWL992_MUSHI_REC);
                }
            }
            else if (logic == oya_logic + 1u)
            {
                // レセプトのロジック状態を設定
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);
            }
            else
            {
                // No hits while the parent code runs takes the same valid path as when qualifying
                // hits exist.
                SBL_YUKOU_KO_LC_REIS(rec, oya_logic, oya_logic + 1u, new uint[] { 5895u, 0u }, 5, 0, 0, 0, 0, HokenDefined.R_MUKOUWL992_MUSHI_REC);
            }

            rec1 = SBL_SEARCH_1_BY_LC(rec, 4007u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The status is masked with HO_YUMU_MA before comparing, so other flag bits do not
            // block the redirect.
            if (HOKEN_EXIST(rec1) && (CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_YUMU_MA) == HokenDefined.HO_MUKOU)
            {
                RedirectLogicHP(PHALGO_STRUCT(), rec1, (int)logic, 4007);
            }
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
