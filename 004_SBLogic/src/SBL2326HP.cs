/*
 * Handles codes 2326 and 2327 in three stages. First, SBL_MUKOU_KO_LC is applied to the code pair.
 * Second, for the second code and when GS.SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRI is 1, a 1839 entry
 * holding code 138, 142 or 143 sets the state to HO_MUKOU. Third, when
 * GS.SBL_SHOCHI_MUKOU_GAIRAIKANRI is 1, each 2326 entry whose id_3 equals SHOCHIMIN is checked for
 * ten listed codes. Each hit repeats the first call, this time with R_MUKOU_MUSHI_REC as its last
 * argument.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4b5d0e75-6107-4fe9-9846-44179d085b36")]
    [AutomationProxy(false)]
    public class SBL2326HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2326", "0-2327" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // ﾚｾﾌﾟ電算 to C#  1.101007 訳す
        public SBL2326HP()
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
            int idxJinkouJinzo = -1;
            int idxMukouMushi = -1;
            // The 2326 search fills this array through ref. The loop stops reading at the first
            // -1, so it visits at most five indexes.
            Array aoyaLogicCD = new int[5] { 0, 0, 0, 0, 0 };

            SBL_MUKOU_KO_LC(rec, oya_logic, (uint)(oya_logic + 1), 5, 0, 0, 0, 0, 0);
            // Each HOKEN_IF is paired with one HOKEN_END_IF. All three opened in this stage close
            // together before the second flag is tested, so a level added or removed here needs a
            // matching change below.
            HOKEN_IF(logic == (oya_logic + 1) && HokenDefined.GS.SBL_JINKOUJINZOU_MUKOU_GAIRAIKANRI == 1);
            idxJinkouJinzo = SBL_SEARCH_1_BY_LC(rec, 1839, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(idxJinkouJinzo));
            //ロボット用無効フラグのチェックを行う
            idxMukouMushi = SBL_SEARCH_1_BY_LC_ARRAY(
                idxJinkouJinzo,
                new uint[4] { 138, 142, 143, 0 },
                6,
                //  病名
                0,
                0,
                //  診療識別;
                0,
                0,
                //  限定フラグ;
                0,
                //  no_to;
                0,
                //  rec_no;
                0,
                0,
                //  開始日の演算子;
                0,
                0);
            //  終了日;
            HOKEN_IF(HOKEN_EXIST(idxMukouMushi));
            //要確認＝1839以下＝143(無効フラグ)が存在する
            //  無効状態の決定 
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_IF(HokenDefined.GS.SBL_SHOCHI_MUKOU_GAIRAIKANRI == 1);
            // 初診時の外来管理加算
            HOKEN_IF((SBL_SEARCH_BY_LC(rec, 2326, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref aoyaLogicCD) > 0));
            // The foreach is ordinary C#, so it is guarded by a plain if on HO_FLAG().
            if (HO_FLAG())
            {
                foreach (int iTemp in aoyaLogicCD)
                {
                    // For example, with {4, 9, -1, 0, 0}, only hoken[4] and hoken[9] are checked.
                    if (iTemp == -1)
                    {
                        break;
                    }
                    // 初診時が存在する場合は外来管理加算の存在をチェック
                    if (hoken[iTemp].id_3 == HokenDefined.SHOCHIMIN)
                    {
                        idxMukouMushi = SBL_SEARCH_1_BY_LC_ARRAY(
                           iTemp,
                            new uint[11] { 134, 135, 137, 138, 139, 140, 142, 143, 144, 145, 0 },
                            6,
                            //  病名
                            0,
                            0,
                            //  診療識別;
                            0,
                            0,
                            //  限定フラグ;
                            0,
                            //  no_to;
                            0,
                            //  rec_no;
                            0,
                            0,
                            //  開始日の演算子;
                            0,
                            0);
                        //  終了日;

                        // 無効対象の場合は、初診時に対して無効を設定
                        HOKEN_IF(HOKEN_EXIST(idxMukouMushi));
                        // This matches the call at the start of the method except for the final
                        // R_MUKOU_MUSHI_REC argument. It acts on rec and the code pair, not on
                        // iTemp.
                        SBL_MUKOU_KO_LC(
                          rec, 
                          oya_logic, 
                          (uint)(oya_logic + 1), 
                          5, 
                          0, 
                          0, 
                          0, 
                          0, 
                          HokenDefined.R_MUKOU_MUSHI_REC);
                        HOKEN_END_IF();
                    }
                }
            }
            // This closes the HOKEN_IF on the 2326 search, and the next line closes the one on
            // SBL_SHOCHI_MUKOU_GAIRAIKANRI.
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
