/*
 * Handles logic codes "0-18297" and "0-18298". CalcHP_Core does work only when the current pair's
 * ActionLC is 18298, so an 18297 call leaves the record untouched here. For 18298 it calls OYA_REC
 * on rec, then looks for an 18297 entry in the same group (pair.GroupLC). If one exists, the
 * record is scored with its master points through SBL_SANTEI; otherwise its state is set to
 * HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{

    /// <summary>
    /// 陸も用N4
    /// </summary>
    [Guid("A04969FE-7A94-41a3-94BA-ED7B00AD712E")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18297HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 担当するレセプト電算処理コード
        /// </summary>
        string[] MyLogic = { "0-18297", "0-18298" };
        /// <summary>
        ///  過去検索用分
        /// </summary>
        string[] MyReadPast = new string[] { };

        /// <summary>
        /// 1次チェックかエラーチェックか
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 担当レセプト電算処理コードを返します
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // Both strings are parsed, so this class is registered for two codes, and its core
            // branches on ActionLC.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去検索用
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
      
        /// <summary>
        /// 適用終了日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// このロジックの存在するフェーズ
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// 外部プログラムからのコール
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }

        /// <summary>
        /// LG18298：グループごとの定義（微生物検査料（血清反応）１つのみ算定可等）
        /// Old Algorithm : SBL_504LG_18298
        /// </summary>
        protected override void CalcHP_Core()
        {

            #region 18298

            // グループを指定してあるとき
            if (pair.ActionLC == 18298)
            {
                // OYA_REC(rec) runs before the group search, ahead of both the scoring branch and
                // the clearing branch.
                OYA_REC(rec);


                // 同じグループの18297があって 吸収されている(1)　
                // =＞　無効にしないと残っている(1)のが 間違って処方料として入力される
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec,
                             new LogicPair(pair.GroupLC, 18297),
                             6,
                             0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

                //点数設定
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);

                // HOKEN_ELSE and HOKEN_END_IF have no braces here. The SBL_JYOUTAI_KETUSTEI call
                // between them is the else branch, and the SBL_SANTEI call above belongs to the
                // HOKEN_IF branch.
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);  //クリア
   
                // Closes the group-search condition; the 18298 if-block ends right after it.
                HOKEN_END_IF();


            }
  

            #endregion

        }


    }
}
