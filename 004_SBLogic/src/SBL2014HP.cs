/*
 * Handles codes 2014 and 2015 in one of two ways, chosen by the flag HokenDefined.KENSA_MARUME.
 * With the flag off, only a call for the second code does any work. It first looks for a
 * parent-code entry and then for a 5895 entry. If the parent entry exists, no 5895 entry is found
 * and the record is not its own OYA_REC, the record's state is set to HO_MUKOU. With the flag on,
 * the whole check is handed to SBL_MUKOU_KO_LC_ID1_REI_REIS, with 5895 as the only code in its
 * zero-terminated array.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2d917bb8-f6df-4cfe-9f16-b6f957ba0bc8")]
    [AutomationProxy(false)]
    public class SBL2014HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2014", "0-2015" };
        private string[] MyReadPast = { "2015,月,0,1,2014,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        // ﾚｾﾌﾟ電算 to C#  1.101007 訳す
        public SBL2014HP()
        {
	   
        }
        // ｺﾝﾊﾟｲﾙ用にC#から呼び出すIF:ｺﾞﾐ処理
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // ﾚｾﾌﾟ電算 to C#  1.101007 訳す
        protected override void CalcHP_Core()
        {
            int idxMarume = 0;
            if (!SBLBase.HokenDefined.KENSA_MARUME)
            {
                // A call for the first code changes nothing. For example, with logic 2014 and
                // oya_logic 2014, the test is 2014 == 2015, which is false.
                if (logic == oya_logic + 1)
                {
                    // These are the same 2, 0, 80, 0, 96 arguments that SBL2004HP passes to
                    // SBL_MUKOU_KO_LC.
                    idxMarume = SBL_SEARCH_1_BY_LC(rec, oya_logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                    if (HOKEN_EXIST(idxMarume))
                    {
                        int idx5895 = HokenDefined.NOT_EXIST;
                        idx5895 = SBL_SEARCH_1_BY_LC(
                      rec,
                      5895,
                      6,
                      0, 
                      0,
                      0,
                      0,
                      HokenDefined.R_MUKOU_MUSHI_REC,
                      0,
                      0,
                      0,
                      0);
                        // Both conditions must hold. A record that is its own OYA_REC keeps its
                        // state even when no 5895 entry is found.
                        if (HOKEN_NOT_EXIST(idx5895)
                            && (OYA_REC(rec) != rec))
                        {
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                            return;
                        }
                    }
                }
            }
            else
            {
                SBL_MUKOU_KO_LC_ID1_REI_REIS(
                  rec,
                  oya_logic,
                  (uint)(oya_logic + 1),
                  null,
                  new uint[] { 5895, 0 },
                  null,
                  2,
                  0,
                  80,
                  0,
                  96,
                  0);
            }  
        }
    }
}
