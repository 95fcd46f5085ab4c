/*
 * Declares a logic class registered under the single code 18571, with no past logics to read and
 * the default phase. GetLogicsHP, ReadPast and SBPhase report that setup to the caller.
 * CalcHP_Core then runs several searches on the record from REC() and turns each result into a
 * flag. Depending on how those flags combine, it marks the running child logic with HO_MUKOU.
 */
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL18571HP
    /// 異常値結果
    /// </summary>
    public class SBL18571HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// 内部ロジック
        /// </summary>
        private string[] MyLogic = { "0-18571" }; //親ロジック、子ロジック

        /// <summary>
        /// 参照過去ロジック
        /// </summary>
        private string[] MyReadPast = {};   //参照する過去のロジックを設定する

        /// <summary>
        /// 内部ロジック実施フェーズ
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 内部ロジック実施フェーズの取得
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// logicの取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // Passes the single "0-18571" entry to the base parser, which returns the uint codes.
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 参照過去ロジックの取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // The array is empty, so no past logic is read for this class.
            return MyReadPast;
        }

        /// <summary>
        /// コアロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
            //内部ロジック変数の宣言はここに記述する
            int rec = REC();

            uint childLogic = GetChildLogic(); //実施中のロジック（CalcHP/GetReadPastHPでセットしている）

            // Each search takes the record, a code and one more number, with all other arguments
            // zero; HOKEN_EXIST turns its result into a flag.
            bool shidou = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1000, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            bool kensa = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1001, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            bool shidou_touyo = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 3025, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));

            // A hit in the first search clears shidou_touyo, so the shidou_touyo checks below only
            // matter when that search finds nothing.
            if (shidou) { shidou_touyo = false; }

            bool nk2021nendo = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16370, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0));

            bool n1627 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            bool n4113 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16369, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            // n4102 holds only when the 1631 search finds nothing and n4113 is false.
            bool n4102 = HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 1631, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && !n4113;
            HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1024, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));

            // && binds tighter than ||, so this reads n1627 || (n4102 && kensa && !shidou_touyo).
            if (n1627 || n4102 && kensa != false && !shidou_touyo)
            {
                SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
            }
            else if (!nk2021nendo)
            {
                if (shidou_touyo)
                {
                    SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
                }
            }
            // This block runs even after one of the marks above. For example, with shidou and
            // kensa false, shidou_touyo true and nk2021nendo false, the mark at the else-if and
            // the mark here both happen.
            if (!nk2021nendo)
            {
                if (shidou)
                {
                    return;
                }
                if (kensa)
                {
                    return;
                }
                SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
            }

        }

    }

}
