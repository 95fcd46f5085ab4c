/*
 * Scores code 1557 from SUM_SHOTEI_TEN(1) and adds an extra amount at a multiplier of 2 or 1.5.
 * The multiplier is 2 only when the calculation date is in range, code 5997 is found and
 * SHOCHI_ID3 equals SHUJYUTUMIN. After SBL_SANTEI, wten times (wbai minus 1) is added through
 * SBL_KASAN_AND_SETLOC, its sequence is set from the multiplier, and APPENDBAIRITSUINSHOCHIMEI
 * records the pair.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ Guid("a4c80182-48d3-4ccc-b4aa-d99a8274cab4"),ClassInterface(ClassInterfaceType.None),AutomationProxy(false)]
	public class SBL1557HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = {"0-1557"};
		string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; 

		public SBL1557HP()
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

        public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            double wbai = 0;
            int wten = 0;
            int rec_chiiki = 0;
            int rec_kasan = 0;
            int wKASAN_REC = HokenDefined.NOT_EXIST;

            SET_NUM(ref wten, SUM_SHOTEI_TEN(1));

            //地域歯科診療支援病院共同利用加算
            rec_chiiki = SBL_SEARCH_1_BY_LC(rec, 5997, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //診療報酬改定対応
            HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20000501, HokenDefined.KEISAN_END_DATE))
                     && (HOKEN_EXIST(rec_chiiki))
                     && (hoken[rec].SHOCHI_ID3() == HokenDefined.SHUJYUTUMIN));
            {
                SET_NUM(ref wbai, 2);
            }
            HOKEN_ELSE();
            {
                SET_NUM(ref wbai, 1.5);
            }
            HOKEN_END_IF();

            //標準範囲外に入っていてもいけないので今イチ
            SBL_SANTEI(rec, rec, logic, wten, 1);

            // For records flagged IS_JIKANGAI, IS_SHINYA or IS_KYUJITU, DeferCall for 14896 is
            // made only when 14896 is missing and 16719 is present; rec_chiiki is reused here
            // because its 5997 result was needed only for wbai.
            if (hoken[rec].IS_JIKANGAI() || hoken[rec].IS_SHINYA() || hoken[rec].IS_KYUJITU())
            {
                rec_kasan = SBL_SEARCH_1_BY_LC(rec, 14896, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                rec_chiiki = SBL_SEARCH_1_BY_LC(rec, 16719, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                if (HOKEN_NOT_EXIST(rec_kasan) && HOKEN_EXIST(rec_chiiki))
                {
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14896, 3);
               }
            }

            //診療区分に入るのでﾅﾝｶにさかせとくか
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_ROUSAI_SISI, KIRIAGE(wten * (wbai - 1)), ref wKASAN_REC, ref rec);//１点以下切り上げ
            // wKASAN_REC comes from the SBL_KASAN_AND_SETLOC call above, whose amount is
            // KIRIAGE(wten * (wbai - 1)); with wten 123, KIRIAGE receives 61.5 at 1.5 or 123 at 2.
            // SET_HOKEN_SEQ2 then marks that record 1 for multiplier 2 and 2 otherwise.
            HOKEN_IF(wbai == 2);
            {
                SET_HOKEN_SEQ2(wKASAN_REC, 1);
            }
            HOKEN_ELSE();
            {
                SET_HOKEN_SEQ2(wKASAN_REC, 2);
            }
            HOKEN_END_IF();

            //再診回数計算中の点数単味はカウントしないでほしいとの要望を受けて
            //              対応不可となっているが、地域歯科診療支援病院診療は利用状況を知りたいとの要望があるため
            //              ここのみ再診回数計算対象とする
            APPENDBAIRITSUINSHOCHIMEI(wten, wbai);

            //表通共用ＨＰ（内科・小児科外来診療料の看護加算が上位にならないため）
            uint[] logic2 = { logic, 0 };
            // The array holds this logic followed by 0, the same two-element shape that the other
            // checks in these classes pass.
            SET_PRITY_LC_INSHOHU(logic2, 3); //点数種優先度(5→3)に変更したため
        }
	}
}
