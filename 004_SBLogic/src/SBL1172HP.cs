/*
 * Handles logic code "0-1172". The class reports that code, an empty past-read list and the
 * default phase, and passes Init, the date bounds and CalcHP straight to the base. CalcHP_Core
 * sets the record's state only when the calculation date lies in the range from 0 to
 * H8_START_DATE. Inside that range the record is marked HO_YUKOU when the search for LC 6012 finds
 * a record, and HO_MUKOU when it does not.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// The fixed Guid and ClassInterfaceType.None make COM clients see this class only through
    /// ISBLogicHP, under a stable class id.
    /// </summary>
    [Guid("9b867841-95ae-46b1-83d3-002d72744b27")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    
    public class SBL1172HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 担当するレセプト電算処理コード
        /// </summary>
        string[] MyLogic = {"0-1172"};
        /// <summary>
        ///  過去検索用分
        /// </summary>
        string[] MyReadPast = new string[] {};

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
            // ParseMyLogic converts the code strings in MyLogic into the uint array returned here.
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
        /// 新型インフルエンザに関する例外を制御
        /// ▼こちらのロジックは、[XB_新型_ADD]が無効な場合にのみ動作します。
        /// ▼Old Algorithm : func_1172
        /// </summary>
        protected override void CalcHP_Core()
        {
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        0,
                                        HokenDefined.H8_START_DATE
                    ));
            #region 特別措置が発生するか

            // The search is for LC 6012 with 6 as its second argument and R_MUKOU_MUSHI_REC among
            // its options. HOKEN_EXIST of the result chooses between the HO_YUKOU and HO_MUKOU
            // state set on rec for this logic.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();




            #endregion
            // Closes the date-range condition opened before the region, so the state is decided
            // only for dates in that range; removing it would leave the HOKEN_IF nesting
            // unbalanced.
            HOKEN_END_IF();

        }



    }

}
