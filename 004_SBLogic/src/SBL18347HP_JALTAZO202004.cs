/*
 * Calculates 5999 next to the record with code 1/2009 for logic 0-18347, after two checks that can
 * end the work early. The first needs a nonzero count from GET_NUM_hoken_mode(0). The second
 * searches for logic 16365 records and, from each hit, for logic 18349; finding one leaves the
 * existing special handling alone. Only then does it call JidouSanteiNyuyoujiKansensho2, search
 * for 1/2009 and calculate 5999 at that record's MASTER_TEN. Init, ENDDATE and CalcHP only forward
 * to the base class.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using SailBoatLib;
    using SBLBase;

    /// <summary>
	/// 機能強化加算の際に自動的に5999を算定する。
	/// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18347HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        /// <summary>自ロジック反映対象</summary>
        string[] MyLogic = new string[] { "0-18347" };
        /// <summary>自ロジック読み込み対象日付</summary>
        string[] MyReadPast = new string[] { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

 
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast() {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override long ENDDATE() {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int checkrec = 0;

            // 入院外患者数
            byte utigai = (byte)GET_NUM_hoken_mode((byte)0);
            // A zero count stops the method before any search or calculation, so nothing is added
            // for this record.
            if (utigai == 0)
            {
                // 入院外が入外統合患者票でない時は処理をしない。
                return;
            }

            // 特例措置用ロジックあり？（特例措置だけ処理を残す）
            System.Array arrayRecs = new int[5];
            // checksu is the number of logic 16365 records found from rec, and the loop below
            // reads only that many entries of arrayRecs.
            int checksu = SBL_SEARCH_BY_LC2(rec, 16365, //　（地医総）書面掲示によるオンライン診療及び服薬指導の実施
                        5, 0, 0, 0,
                        0, HokenDefined.R_MUKOU_MUSHI_REC, 0,
                        0, 0, 0,
                        0,
                        ref arrayRecs
                        );
            if (checksu > 0)
            {
                for (int i = 0; i < checksu; i++)
                {
                    checkrec = (int)arrayRecs.GetValue(i);
                    // Each 16365 hit is the starting point of a second search for logic 18349. A
                    // hit on any of them returns at once, so the 2009 and 5999 steps below are
                    // skipped.
                    int tokureisochiLogRec = SBL_SEARCH_1_BY_LC2(checkrec, 18349, // （地医総）自動時算定用(ロジック来たら停止)
                        6, 0, 0, 0,
                        0, HokenDefined.R_MUKOU_MUSHI_REC, 0,
                        0, 0, 0,
                        0);
                    if (HOKEN_EXIST(tokureisochiLogRec))
                    {
                        // ロジックがあるので特例をそのまま使う
                        return;
                    }
                }
            }

            // Reached only when checksu was zero or no 18349 record was found from any 16365 hit.
            JidouSanteiNyuyoujiKansensho2(0, 1, 2009);  // 入院時感染対策加算1（感染対策向上加算３除く）

            checkrec = SBL_SEARCH_1_BY_CODE(rec, 1, 2009, -1,
                        6, 0, 0, 0,
                        0, 0, 0,
                        0, 0, 0);
            // 5999 is calculated only when the 1/2009 record exists and its id_sum is zero. A
            // nonzero id_sum leaves that record as it is.
            if (HOKEN_EXIST(checkrec) && hoken[checkrec].id_sum == 0)
            {
                // The point value is the 1/2009 record's own MASTER_TEN, and rec is passed as the
                // second record argument.
                SBL_SANTEI(checkrec, rec, 5999, MASTER_TEN(checkrec), 1);
            }
        }
    }
}
