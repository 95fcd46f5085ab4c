/*
 * Decides logic 14408 with two levels of checks. The outer test passes GET_KEISAN_DATE(),
 * H2004_START_DATE and KEISAN_END_DATE to CHECK_KEISAN_HANNI. The inner tests search for records
 * with codes 6187 and 6182. Each path ends either in SBL_SANTEI_CK with the master value or in
 * SBL_JYOUTAI_KETUSTEI with HO_MUKOU. The other members return fixed fields or hand off to
 * SBLBaseHP. The COM interop attributes give the class a fixed Guid and no generated class
 * interface.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 自動で作ったSBHealthPointロジックです
    /// </summary>
    [System.Runtime.InteropServices.Guid("196A59E0-516E-420e-8B03-3EFFC8C62BFB")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14408HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14408" };
        /// <summary>
        /// One entry, with 14408 in both the first and fifth fields and 12 in the third. ReadPast
        /// hands it back as is.
        /// </summary>
        private string[] MyReadPast = new string[] { "14408,月,12,1,14408,0,0,0,1"  };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        #region ロジック固有ＨＰ計算ロジックではない部分

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //前レコードチェックする場合はこうしてください
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        //SBLogicインターフェイスのInit()をオーバーライドして自分の
        //ロジックで初期化したいメンバ変数等あったら初期化してください
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        //ＨＰのスタート日取得ロジックです。
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //ＨＰのエンド日取得ロジックです。
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //どのフェイズでその計算結果が使われるかを返すメソッドです。
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //実際のＨＰ計算呼び出しメソッドです。ロジックID戻したり外来起点で計算したり
        //その計算結果を保存したりします。
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion


        #region ロジック固有ＨＰ計算ロジック部分

        protected override void CalcHP_Core()
        {

            // Nesting is expressed only by call order, so every HOKEN_IF is followed by its own
            // HOKEN_ELSE and HOKEN_END_IF. Because these are plain calls, C# evaluates the
            // searches in both outer branches on every call.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE));
                // In this branch either a 6187 or a 6182 record qualifies, and C# || skips the
                // 6182 search whenever the 6187 check is true. Each search passes
                // R_MUKOU_MUSHI_REC in the eighth position.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6187, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                            HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6182, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                    // Both outer branches use the same SBL_SANTEI_CK arguments (2, 0, 0, 11, 96,
                    // 1), so only the set of qualifying records differs.
                    SBL_SANTEI_CK(rec, 2, 0, 0, 11, 96, 1, logic, (int)hoken[rec].MASTER_TEN());
                HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                HOKEN_END_IF();
            HOKEN_ELSE();
                // In this outer branch only a 6187 record qualifies, and 6182 is not searched.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6187, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                    SBL_SANTEI_CK(rec, 2, 0, 0, 11, 96, 1, logic, (int)hoken[rec].MASTER_TEN());
                HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
        #endregion
    }
}
