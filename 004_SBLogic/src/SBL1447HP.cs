/*
 * Decides whether the examination judgement fee of logic 1447 applies to the current receipt and,
 * if so, creates a totalled add-on entry for it. CalcHP passes its handles to the base class, and
 * CalcHP_Core holds the rule itself. The core first counts this logic's items, then branches on
 * whether the calculation date lies between H2804_START_DATE and KEISAN_END_DATE. Each branch
 * either builds the entry through MAKE_TOTAL_MARUME or marks the logic HO_MUKOU. The HOKEN_IF,
 * HOKEN_ELSE and HOKEN_END_IF calls form nested blocks and must stay paired.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	/// <summary>
	/// HP 初診料 -特定健診検査判断料
	/// </summary>
	[Guid("75495652-3f57-455e-a83f-829648620fab")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1447HP : SBLBaseHP,ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic in GetLogicsHP turns this name into the logic numbers the class reports.
		/// </summary>
		string[] MyLogic = new string[]{"0-1447"};			// 自論理式名
		/// <summary>
		/// Because this array is empty, ReadPast returns zero rows.
		/// </summary>
		string[] MyReadPast = new string[]{};			// TRC API CALL PATH 設定
		short MySBPhase = SBPHASE_DEFAULT;			// SB FSPhase 番号

		public SBL1447HP()
		{
		}
				
		///<summary>基本論理番号配列取得処理</summary>
		/// <returns>基本論理番号配列</returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		///<summary>ReadPast計算処理</summary>
		/// <returns>ReadPastコードの配列（件数　＝　行数）</returns>
		public override string[] ReadPast()
		{
			return(MyReadPast);
		}

		///<summary>計算共通引数の初期化</summary>
		/// <param name="oVT">各論理初期化型</param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		///<summary>計算の対象とする保険組合せの適用開始日取得関数</summary>
		/// <returns>適用開始日(YYYYMMDD)</returns>
		public override long STARTDATE()
		{
			return(base.STARTDATE());
		}
		///<summary>計算の対象とする保険組合せの適用終了日取得関数</summary>
		/// <returns>適用終了日(YYYYMMDD)</returns>
		public override long ENDDATE()
		{
			return(base.ENDDATE());
		}
		
		///<summary>SBL内部フェーズ番号取得処理</summary>
		/// <returns>SBL内部フェーズ番号</returns>
		public override short SBPhase()
		{
			return(MySBPhase);
		}

		/// <summary>計算処理</summary>
		/// <param name="AlgoHandle">計算データ全体のハンドル</param>
		/// <param name="AlgoRec">対象レセプトのハンドル</param>
		/// <param name="Algologic">自論理式のハンドル</param>
		/// <param name="Algo_Hoken_if_buf">算定ループ構文のスタック高(-1:非対象,0:if外を示す)</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			/**
			 * HP_CalcHP前の入力項目
			 *  変数名			    型				    説明
			 *  -------------------	---------			------------------
			 *  AlgoHandle	        int                 計算データ全体のハンドル
			 *  AlgoRec		        int                 対象レセプトのハンドル
			 *  Algologic	        int                 自論理式のハンドル
			 *  Algo_Hoken_if_buf	int                 算定ループ構文のスタック高(-1:非対象,0:if外を示す)
			 * 
			 *  dummy               VARIANT             引数のダミー引数
			 *
			 *  HP_CalcHP_Core関数内の入力項目
			 *  変数名			    型				    説明
			 *  -------------------	---------			------------------
			 *  rec			        int                 対象レセプトのハンドル
			 *  logic		        UInt32              自論理式
			 *  master		        CSdbOocBar	        マスター情報
			 *  entry		        CSdbHoken	        処理リスト情報
			 */
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		///<summary>初診料 -検査判断の算定数を取得し、初診料の算定条件に  </summary>
		protected override void CalcHP_Core()
		{
			// cnt receives the item count through the out parameter of the count call, and the
			// branches below rely on it.
			int cnt = 0, ret;
			float ten;

            // This is an early exit. When DPC data mode is 2 during a deferred-call phase, and
            // logic 992's result has the HO_MUKOU bit set, the method returns without counting or
            // creating anything.
            if ((((IGBINF01)GB01).GB_G_DPCDataMode == 2)
                && (((IMCINF07)HC07).CurrentPhaseInDeferCall == 1))
            {
                ret = GETRONRIKEKKA(rec, 992);
                if ((ret & HO_MUKOU) != 0)
                {
                    return;
                }
            }

			// The grouping argument is 6 when KENSA_MARUME2(rec) holds and 5 otherwise. The same
			// test later chooses between R_1SHOHOU and R_1RAIIN grouping.
			SBL_COUNT_SUM_LC_MARUME(rec,new uint[2]{logic,0},2,KENSA_MARUME2(rec) ? 6 : 5,0,0,0,0,R_SAME_HOKEN,out cnt,out ten);

            int keyvalue = 0;
            // Inside this date range one item is enough to create the entry. Outside it, at least
            // three items are needed.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE))
            {
                // keyvalue selects the point row: 1 item gives 2, 2 items give 3, and 3 or more
                // give 4. A count of 0 leaves keyvalue at 0, but that case takes the HO_MUKOU
                // branch.
                if (cnt == 1)
                {
                    keyvalue = 2;
                }
                else if (cnt == 2)
                {
                    keyvalue = 3;
                }
                else if (cnt >= 3)
                {
                    keyvalue = 4;
                }
                HOKEN_IF(cnt >= 1);
                int kensa_marume = (KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | R_SAME_HOKEN;

                // For example, with cnt 2, keyvalue is 3 and the points come from GETTEN(rec,
                // 1447, 171, 5437, 3, 94).
                ret = MAKE_TOTAL_MARUME(kensa_marume, new uint[2] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, cnt, GETTEN(rec, 1447, 171, 5437, keyvalue, 94));
                // This stores the same 171/5437/keyvalue code on the entry just created.
                SETDENCD_CODE(ret, 171, 5437, keyvalue);//fixed by 20170303

                // A count of one or two is written as the exact number. Three or more is written
                // through KENSAKOUMOKUNUMSTR_IJYOU with 3.
                if (cnt <= 2)
                {
					KENSAKOUMOKUNUMSTR_KOUMOKU(ret,cnt) ;					//検査項目数
                }
                else
                {
					KENSAKOUMOKUNUMSTR_IJYOU(ret,3);						//検査項目数
                }
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                HOKEN_END_IF();
            }
            else
            {
                // In this branch the key is fixed at 1, and the fallback point argument comes from
                // TEN_APORIPO() instead of a constant.
                HOKEN_IF(cnt >= 3);
                int kensa_marume = (KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | R_SAME_HOKEN;

                ret = MAKE_TOTAL_MARUME(kensa_marume, new uint[2] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, cnt, GETTEN(rec, 1447, 171, 5437, 1, TEN_APORIPO()));//fixed by 20170303
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                HOKEN_END_IF();				//初診料の算定
            }
		}
	}
}
