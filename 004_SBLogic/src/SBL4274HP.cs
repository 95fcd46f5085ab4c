/*
 * Books one logic number and keeps three past-read strings. When the prescription differs from the
 * previous record, the item is checked and booked through SBL_SANTEI_CK. Otherwise the class
 * searches for LC 16502 and LC 16503 and asks CheckGazouShindan whether each may be accepted. If
 * either passes it books master points; if neither does it marks the item HO_HYOUKA | HO_MUKOU.
 * CheckGazouShindan walks earlier records found for the logic and rejects when any of them has the
 * target LC.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿Ｂ型肝炎母子感染防止対策処置（１歳に満たない乳幼児）
    //oya4274
    [Guid("683B2382-14A5-4568-9643-DBCD3F993760")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4274HP : SBLBaseHP, ISBLogicHP
    {
        //oya4274
        string[] MyLogic = new string[] { "0-4274" };
        //oya4274
        string[] MyReadPast = new string[] { "4274,月,0,1,4274,0,0,0,1", "4274,月,0,1,16502,0,0,0,1", "4274,月,0,1,16503,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL4274HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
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

		/// <summary>
		/// 対応する指標を認める場合:true, それ以外:false
		/// </summary>
		/// <param name="logic">対象ロジックNo</param>
		/// <param name="targetlc">認める対象の指標LC</param>
		/// <param name="visit">来院</param>
		/// <returns></returns>
		bool CheckGazouShindan(uint logic, uint targetlc, uint visit)
		{
			// 依頼票が出力されない場合、false
			if (HO_FLAG() == false)
			{
				return false;
			}

			// mucheck starts at 1 and can only drop to 0, and the method returns true exactly when
			// it is still 1.
			int mucheck = 1;
			int cnt = 0;
			System.Array search_rec = new int[20];
			// 来院同一の相当ロジック(4274)存在チェック（カナ追加以前）
			cnt = SBL_SEARCH_BY_LC(REC(), logic, 2, 0, 80, 0, 160, 0, 0, 0, 0, 0, ref search_rec);
			if (cnt > 0)
			{
				System.Array target_rec;
				// The 20-entry search_rec is walked in order, and the loop stops at the first
				// entry of 0 or below; this local rec hides the rec field inside the loop.
				foreach (int rec in search_rec)
				{
					if (rec <= 0)
					{
						break;
					}

					// 来院同一の対象ロジック(HBs抗原LC:y16502)存在チェック
					if (rec < REC())
					{
						// Reached only for entries below REC(); for example, with REC() at 7,
						// found records 3 and 5 are searched from and 7 and 9 are skipped.
						target_rec = new int[10];
						cnt = SBL_SEARCH_BY_LC(rec, targetlc, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref target_rec);
						if (cnt > 0)
						{
							// HBs抗原がある場合、対象外
							mucheck = 0;
						}
						target_rec = null;
					}
				}
			}
			search_rec = null;

			if (mucheck != 1)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// 対応する指標を認める場合:true, それ以外:false
		/// </summary>
		/// <param name="logic"></param>
		/// <param name="targetlc"></param>
		/// <param name="visit"></param>
		/// <param name="targetlc2"></param>
		/// <returns></returns>
		bool CheckGazouShindan2(uint logic, uint targetlc, uint visit, uint targetlc2)
		{
			// 依頼票が出力されない場合、false
			if (HO_FLAG() == false)
			{
				return false;
			}

			// Because of &&, the second check runs only when the first passes, and it walks the
			// records of targetlc2 instead of logic.
			return CheckGazouShindan(logic, targetlc, visit) // HBs抗原
				&& CheckGazouShindan(targetlc2, targetlc, visit); // HBc抗体
		}

        protected override void CalcHP_Core()
        {
			int mucheck = 0;
			int mucheck2 = 0;

			// 医療券２＿Ｂ型肝炎母子感染防止対策処置（１歳に満たない乳幼児）
			HOKEN_IF(hoken[rec].IS_NOT_SAME_SHOHOU(rec - 1));

            // oya4274
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
			HOKEN_ELSE();

			uint visit = 0;
			SET_NUM(ref visit, hoken[rec].comeh_no); //同一来院番号を取得

			int cnt = 0;
			System.Array search_rec = new int[10];
			SET_NUM(ref cnt, SBL_SEARCH_BY_LC(rec, 16502, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref search_rec));
			search_rec = null;
			HOKEN_IF(cnt > 0);
			// This C# if runs whatever cnt is; cnt > 0 is seen only by the HOKEN_IF bracket around
			// it.
			if (CheckGazouShindan(logic, 16502, visit))
			{
				// HBs抗原がある場合、対象
				mucheck = 1;
			}
			HOKEN_END_IF();

			search_rec = new int[10];
			SET_NUM(ref cnt, SBL_SEARCH_BY_LC(rec, 16503, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref search_rec));
			search_rec = null;
			HOKEN_IF(cnt > 0);
			if (CheckGazouShindan(logic, 16503, visit))
			{
				// HBs抗原がある場合、対象
				mucheck2 = 1;
			}
			HOKEN_END_IF();

			// One passing LC is enough: mucheck 1 and mucheck2 0 sum to 1 and book the points,
			// while 0 and 0 lead to the HO_HYOUKA | HO_MUKOU call.
			if (mucheck + mucheck2 > 0)
			{
                // oya4274
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			}
			else
			{
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
        }
    }
}
