/*
 * Reports logic 5594 and, for the record at rec, looks up a 4136 record with SBL_SEARCH_1_BY_LC.
 * When that record exists and rec IS_GAIRAI, SBL_SANTEI is called with MASTER_TEN if the
 * calculation date lies between H2204_START_DATE and KEISAN_END_DATE. Outside that range, the same
 * call happens only when ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC also holds. Every other case is
 * marked HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBDef = SBLBase.HokenDefined;
using SBLBase;



namespace SBLogic
{
    /// <summary>
    /// Fixed COM identity; callers reach the class only through its implemented interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("58F411D3-5414-4242-9DA9-F68B9C8C266B")]
    public class SBL5594HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this entry into the single number GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-5594" };

        //  後ろ参照設定
        private string[] MyReadPast = new string[] {  };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;


        public SBL5594HP()
        {
            // ロジック単位では処理する必要を感じませんが、不要でも作る慣わしにしています。

        }



        /// <summary>
        /// このファイルのロジック番号を返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            // ロジック番号をuint配列で返す
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 施行に必要なロジック・他施設研修に必要なロジック。
        /// </summary>
        public override string[] ReadPast()
        {

            return MyReadPast;

        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
            // ロジック単位では処理する必要を感じませんが、不要でも作る慣わしにしています。

            return;
        }

        public override long STARTDATE()
        {
            // 施行年月日を返す。
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            // 適用終了年月日を返す
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            // 0:必ず施行 1:Phase1 2:Phase2...の実行フェーズを返す
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// このファイル内で使われる関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Assigned by the search below before any use, and only tested with HOKEN_EXIST.
            int kekka1;

            // 該当する重度者在宅療養管理指導基本点数算定
            kekka1 = SBL_SEARCH_1_BY_LC(rec, 4136, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            
            //２２年改定
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2204_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(kekka1) && hoken[rec].IS_GAIRAI());
            {
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
            // Reached when any first-branch test fails. It repeats the 4136 and IS_GAIRAI tests,
            // adds the ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC requirement, and makes the same
            // SBL_SANTEI call.
            HOKEN_ELSE_IF(HOKEN_EXIST(kekka1) && (ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && hoken[rec].IS_GAIRAI());
            {
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
            HOKEN_ELSE();
            {
                // A missing 4136 record, or a record that is not IS_GAIRAI, always ends here
                // whatever the date.
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();

        }

    }
}
