/*
 * Calls SBL_MUKOU_KO_LC_ID1_REI_REIS for the current logic against 7110. It chooses between two
 * code lists by whether a 17005 record exists for rec. The two calls are identical except that the
 * list used when 17005 exists also holds LogicPair.GetLogic(1425, 17000).
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [Guid("e06fe7cc-3a26-45b5-9c55-c6ca9ac1d17d"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4081HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic in GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-4081" };

        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        // constructor
        public SBL4081HP_JALTAZO201804()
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
        protected override void CalcHP_Core()
        {
            // The 0 start and the -1 below are both replaced by the search result before
            // kijun_irai is read.
            int kijun_irai = 0;
            // 基準時刻外の診療
            kijun_irai = -1;
            // Searched with 8 and no flag bits.
            kijun_irai = SBL_SEARCH_1_BY_LC(rec, 17005, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0); // 要先見連携加算１
            HOKEN_IF(HOKEN_EXIST(kijun_irai));
            // Both lists include logic itself, the second one after 5895, 1925 and 4702 to 4708.
            // Both branches pass the same flags, R_NYUIN_REC and R_REIS_KO_YUKOU.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic, 7110, // 時間外緊急院内画像等加算
                                      new uint[] { logic, 5469, 5400, 981, 989, 997, 5507, 1925, 4702, 4704, 4705, 4708, 4881, 5503, 5508, 5509, 5510, 5512, 5505, 5525, 5529, 5793,
                                                   LogicPair.GetLogic(1419, 17000), LogicPair.GetLogic(1425, 17000), LogicPair.GetLogic(1938, 16715), 0 },
                                      new uint[] { 5895, 1925, 4702, 4704, 4705, 4708, logic, 0 },
                                      null, 4, 0, 0, 0, 0, HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU);
            HOKEN_ELSE();
            // Reached when no 17005 record is found; this list lacks LogicPair.GetLogic(1425,
            // 17000) and still ends with 0.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic, 7110, // 時間外緊急院内画像等加算
                                      new uint[] { logic, 5469, 5400, 981, 989, 997, 5507, 1925, 4702, 4704, 4705, 4708, 4881, 5503, 5508, 5509, 5510, 5512, 5505, 5525, 5529, 5793,
                                                   LogicPair.GetLogic(1419, 17000), LogicPair.GetLogic(1938, 16715), 0 },
                                      new uint[] { 5895, 1925, 4702, 4704, 4705, 4708, logic, 0 },
                                      null, 4, 0, 0, 0, 0, HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU);
            HOKEN_END_IF();
        }
    }
}
