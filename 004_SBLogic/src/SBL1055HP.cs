/*
 * Prices a charge under logic 1055, 1056 or 1057 for the current record, with one path for
 * outpatient records and another for the rest. The branches are written as calls to the base
 * class's HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF rather than C# if statements. As a
 * result, every line between them runs and every argument expression, including each GETTEN call,
 * is evaluated whichever branch the base class treats as taken. On the outpatient path, two dated
 * exclusions can mark the record HO_MUKOU before the per-logic pricing. The other path prices the
 * whole group once with a multiplier, then resets the billing code on each record of this logic
 * that is not HO_MUKOU.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Exposed to COM with no automatic class interface and a fixed GUID, so COM clients reach it
    /// through the interfaces it implements, such as ISBLogicHP.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.Guid("f474fd56-8d4e-41e0-af45-f097c4ab3f25")]
    public class SBL1055HP : SBLBaseHP,ISBLogicHP
    {
        /// <summary>
        /// The outpatient branches compare logic with exactly these three numbers, so a number
        /// added here without a matching HOKEN_ELSE_IF gets no outpatient pricing.
        /// </summary>
        private string[] MyLogic = new string[3] { "0-1055", "0-1056", "0-1057" };	//開始日、終了日、ロジックGUID
        /// <summary>
        /// Each of the three logic numbers appears twice, once with 98 and once with 14111 in the
        /// fifth field; ReadPast returns this same array.
        /// </summary>
        private string[] MyReadPast = new string[6] { "1055,月,0,1,98,0,0,0,1", "1056,月,0,1,98,0,0,0,1", "1057,月,0,1,98,0,0,0,1",
                                                     "1055,月,0,1,14111,0,0,0,1", "1056,月,0,1,14111,0,0,0,1", "1057,月,0,1,14111,0,0,0,1"}; //すでに当月算定済みチェック用
        //旧1139,1112
        //2012/10から同月の月、日数以外不明で実装
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        /// <summary>
        /// ここは絶対に書き換えないでください
        /// </summary>
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override Int16 SBPhase() { return this.MySBPhase; }
        /// <summary>
        /// 保険判定方法に１を追加しました。保険の配列を引数としてロジックに渡します。以後、本関数を使用すること。
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }

        /// <summary>
        /// C#で書くソースはここから！
        /// </summary>
        protected override void CalcHP_Core()
        {
            int i = 0, RecCnt = 0, dummyrec = 0;
            System.Array Recno = new int[5];

            double dValue;

            // The same-doctor and same-department conditions join the outpatient mask only while
            // their global settings are 0; a nonzero setting makes the flag 0, which adds nothing
            // to the OR.
            int sameDoctorFlg     = HokenDefined.GS.SBL_TYOUZAI_NODOC == 0 ? HokenDefined.R_SAME_DOCTOR : 0;
            int sameShinryoukaFlg = HokenDefined.GS.SBL_TOUYAKU_NOSHINRYO == 0 ? HokenDefined.R_SAME_SHINRYOUKA : 0;
            
            HOKEN_IF(hoken[rec].IS_GAIRAI());	
                //診察料のみの場合
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && UGAI_ONLY(rec));
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                // Tested only when the consultation-fee-only check above fails, and only from the
                // H2804 start date.
                HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && IsShippu70Over_CalcOverTen(rec, out dValue));
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_ELSE_IF(logic == 1055);												//脳血管疾患等（II）
                    SANTEI_CK_HOKEN_CHIGAI_MUSHI(HokenDefined.R_1RAIIN | sameDoctorFlg | sameShinryoukaFlg, 1, new uint[] { logic, 0 }, GETTEN(rec, 1057, 42, 0, 1, HokenDefined.TEN_NAI_CHO()));
                HOKEN_ELSE_IF(logic == 1056);												//高次脳機能障害（II）
                    SANTEI_CK_HOKEN_CHIGAI_MUSHI(HokenDefined.R_1RAIIN | sameDoctorFlg | sameShinryoukaFlg, 1, new uint[] { logic, 0 }, GETTEN(rec, 1057, 42, 0, 2, HokenDefined.TEN_TON_CHO()));
                HOKEN_ELSE_IF(logic == 1057);												//廃用症候群(II)  
                    SANTEI_CK_HOKEN_CHIGAI_MUSHI(HokenDefined.R_1RAIIN | sameDoctorFlg | sameShinryoukaFlg, 1, new uint[] { logic, 0 }, GETTEN(rec, 1057, 42, 0, 4, HokenDefined.TEN_GAI_CHO()));
                HOKEN_END_IF();
            HOKEN_ELSE();
                // i is the multiplier for the group price; it stays 1 when a 5907 record with 66
                // in its last two search fields is found.
                i = 1;
                HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 66, 66))); //人工腎臓
                    //透析以外の場合
                    SET_NUM(ref i, COUNT_KUSURI_KAISUU());
                HOKEN_END_IF();

                // Prices all three logics in one call, with points scaled by i. For example, a
                // multiplier of 3 triples the GETTEN result.
                SANTEI_CK_HOKEN_CHIGAI_MUSHI(HokenDefined.R_1RAIIN, 1, new uint[] { 1055, 1056, 1057, 0 }, GETTEN(rec, 1057, 42, 0, 5, HokenDefined.TEN_NAI_N_CHO()) * i);

                //入院判定で異なる出来高の設定
                RecCnt = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref Recno);  //計算結果(end SBL_SEARCH_BY_LC)
                // i is reused as the loop counter from here, so any further use of the multiplier
                // has to stay above this point.
                if (HO_FLAG())
                {
                    for (i = 0; i < RecCnt; i++)
                    {
                        dummyrec = (int)Recno.GetValue(i);

                        // Records already carrying HO_MUKOU keep their billing code; only the
                        // others get the code from GETDENCD_CODE(42, 1, 6).
                        if ((CK_HOKEN_REC_STATUS(dummyrec) & HokenDefined.HO_MUKOU) == 0)
                        {
                            SET_HOKEN_KU_DENCD(dummyrec, GETDENCD_CODE(42, 1, 6));
                        }
                    }
                }
            HOKEN_END_IF();
            return;

        }
        /// <summary>
        /// 回数より多く算定できるかチェックして、何回算定できるか調べる
        /// 多く算定できない場合は１を返す。
        /// つまり多く算定できる場合のみ回数を返します
        /// </summary>
        private int          COUNT_KUSURI_KAISUU()
        {
            // Returns 0 before any search when HO_FLAG is false.
            if (!HO_FLAG())
            {
                return 0;
            }

            // The trailing 0 ends the list, as in every logic list this class passes to the base
            // search and pricing calls.
            uint[] giArray = {134, 135, //高カロリー輸液
                                137, 
                                139,                                       //連続持続麻酔＋
                                140, 
                                144,                                           //手術・検査を目的として投与する場合の使用料？
                                145, 
                                0};

            //点数テーブルの回数を取得
            int         targetRec = SBL_SEARCH_1_BY_LC_ARRAY(rec, giArray, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // With no matching record the multiplier falls back to 1, leaving the group price
            // unscaled.
            if (HOKEN_NOT_EXIST(targetRec))
            {
                return 1;
            }

            // The found record's id_13, cast to int, becomes the multiplier; an id_13 of 2 doubles
            // the group price in CalcHP_Core.
            return (int)hoken[targetRec].id_13;
        }
    }
}
