/*
 * Computes the charge for logic 1221 and records it for the current record. When the computation
 * date falls within the configured range, the unit points come from the master; otherwise they
 * come from a points lookup. The unit points are then multiplied by a factor built from CC_KANSAN
 * and YUKETU_RYOU. Afterwards, the presence of a related record picks a YUKETUMAX item, which is
 * passed to QUERYMAKE2.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("9cce8097-e5a0-4add-a4ff-5e63599539ff")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1221HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = { "0-1221" };

        //このロジックが依頼している過去データ
        string[] MyReadPast = { "1221,月,0,1,14214,0,0,0,1" };

        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        // constructor
        public SBL1221HP() { }

        /// <summary>
        /// ロジック番号のｱｰﾗｲで戻してください
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// CAL_1M処理部 1回のみ実行
        /// </summary>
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

        protected override void CalcHP_Core()
        {
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H10_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
            // The factor is KIRIAGE of CC_KANSAN times YUKETU_RYOU over 200; for example, 2 and
            // 300 give KIRIAGE(3.0), which multiplies MASTER_TEN.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() * KIRIAGE(hoken[rec].CC_KANSAN() * (float)hoken[rec].YUKETU_RYOU() / 200.0), 1);
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, (int)(GETTEN_CODE(66, 1000, 1, SBLBase.HokenDefined.TEN_JIKASAIKETSU_YUKETSU()) * KIRIAGE(hoken[rec].CC_KANSAN() * (float)hoken[rec].YUKETU_RYOU() / 200.0)), 1);
            HOKEN_END_IF();

            // The value -1 means neither search matched, so no query is made below.
            int koumokuid = -1;
            int findtenkan = 0;

            // The 6233 record is checked first, so when both 6233 and 6234 exist, item 1018 with
            // 200 wins.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6233u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref koumokuid, 1018);
            SET_NUM(ref findtenkan, 200);

            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6234u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref koumokuid, 1019);
            SET_NUM(ref findtenkan, 70);

            HOKEN_END_IF();

            HOKEN_IF(koumokuid != -1);
            // The query takes the chosen item id, its name from HC07, and its points under
            // findtenkan.
            QUERYMAKE2(SBLBase.HokenDefined.R_CAL_1M, SBLBase.HokenDefined.YUKETUMAX, koumokuid,
                    ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).GetKUName((short)SBLBase.HokenDefined.YUKETUMAX, koumokuid),
                    (double)GETTEN_CODE(SBLBase.HokenDefined.YUKETUMAX, koumokuid, 0, findtenkan));
            HOKEN_END_IF();
        }
    }
}
