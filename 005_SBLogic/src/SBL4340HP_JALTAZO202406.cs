/*
 * Checks logic 4340 on one record. Inside the supported date range, it requires code 1510 and code
 * 6083 to be found and the item to be outpatient. When they are, it warns if the parent item lies
 * outside the NAIYAKU to GAIYAKU range, and then runs the point check with the master points. When
 * they are not, it sets the logic to HO_MUKOU. No past data is read, because MyReadPast is empty.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 4340)処方料（特定疾患処方管理加算）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4340HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406 , ISBLogicHP
    {
        #region ロジック構築
        // ロジック構築用配列
        // {"検索鍵語勘定コード-掛け、足し、引き算ロジック", "4567-34", ・・・}
        // 詳細なやり方はSBLBase.CalcHPコメント参照
        private string[] MyLogic = 
        {
            "0-4340",
        };

        // ロジック過去読込用配列
        // {"過去を読み込むロジック,過去データ評価方法", "4569,日,0,1", ・・・}
        // 詳細なやり方はSBLBase.CalcHPコメント参照
        private string[] MyReadPast =
        {
        };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4340HP_JALTAZO202406()
        {
            return;
        }

        /// <summary>
        /// 起動中にこのロジックで使用するロジックを設定する
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // MyLogic holds the single code 4340, so CalcHP_Core never branches on logic.
            return this.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 起動中にこのロジックで過去を参照するか設定する
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 起動時初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);

            return;
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        /// <summary>
        /// パラメータを渡された少ない情報から点数を計算します。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 実際の計算ロジックです。
        /// </summary>
        /// <returns></returns>
        protected override void CalcHP_Core()
        {
            int hyouka = 0;

            int i = 0;

            // hyouka takes the earlier logic result only while HO_FLAG() is true and is 0
            // otherwise; the warning condition below tests it against the HO_HYOUKA bit.
            SET_NUM(ref hyouka, HO_FLAG() ? (HokenDefined.SBLF as ISBLFunction).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);

            // This is the outermost block and is closed by the last HOKEN_END_IF, so every later
            // step sits inside this date range.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            i = SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Its HOKEN_ELSE marks the logic HO_MUKOU when either code is missing or the item is
            // not outpatient.
            HOKEN_IF(HOKEN_EXIST(i) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6083, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && hoken[rec].IS_GAIRAI());

            // The warning needs all three conditions: parent ID3 below NAIYAKU or above GAIYAKU,
            // the HO_HYOUKA bit clear in hyouka, and id_hogai equal to zero.
            HOKEN_IF((hoken[rec].GET_OYA_ID3() < HokenDefined.NAIYAKU || hoken[rec].GET_OYA_ID3() > HokenDefined.GAIYAKU) && ((hyouka & HokenDefined.HO_HYOUKA) == 0) && (hoken[rec].id_hogai == 0));

            // The numbered prefix is added only when SBL_NUM_MESSAGEBOX is set.
            string strMsg = (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:4340:01 " : "") + "「処方料(特定疾患処方管理加算)」は、「内服、屯服、外用薬投薬料」の下に入力してください。";
            OUT_WARNINGMSG(strMsg);

            HOKEN_END_IF();
            // This runs after the warning block has closed, so the point check happens whether or
            // not the warning was issued.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
