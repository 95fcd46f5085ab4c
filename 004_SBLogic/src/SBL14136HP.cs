using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 破傷風トキソイド(第Ⅰ期初回)
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("E91505BD-D92D-4944-9422-B5407BA6F245"), AutomationProxy(false)]
    public class SBL14136HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Both codes go to the same CalcHP_Core, so 14137 is expected to be the code right after
        /// 14136.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14136", "0-14137" };
        /// <summary>
        /// There are no past records, so the either-or check covers only the current claim.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///--------------------------------------------------
        ///  @name   GetLogicsHP()
        ///  @brief
        ///  @note   sh/pg2/Algo.c:4798～4807
        ///          実装した論理はreturnで返す
        ///--------------------------------------------------
        /// <summary>実装した論理を返す</summary>
        /// <returns>実装した論理の配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic); //評価ロジックを記載
        }

        ///--------------------------------------------------
        ///  @name   ReadPast()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>実装論理で参照する過去点を定義</summary>
        /// <returns>実装論理で参照する過去点定義の配列
        /// 形式は以下の通り
        /// 基点ロジック,単位,参照単位,過去桁数,過去ロジック,参照method,年齢下限,年齢上限,性別
        /// 例: { "100,日,1,2,400,0,0,0,1" }</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        ///--------------------------------------------------
        ///  @name   Init()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>初期化</summary>
        /// <param name="oVT">引数に指定した配列に求点エレメントを返す(VB用)</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///--------------------------------------------------
        ///  @name   STARTDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行開始年月日</summary>
        /// <returns>施行開始年月日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        ///--------------------------------------------------
        ///  @name   ENDDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行終了年月日</summary>
        /// <returns>施行終了年月日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        ///--------------------------------------------------
        ///  @name   SBPhase()
        ///  @brief
        ///  @note   食事箋に渡す食事段階を返します
        ///                  Sb12Defined.SBPHASE_NOTSET      常温
        ///                  Sb12Defined.SBPHASE_UNDEF       不明
        ///                  Sb12Defined.SBPHASE_TEIONSIKI   軟菜食
        ///                  Sb12Defined.SBPHASE_TEIONLIQUID 常菜流動食
        ///                  Sb12Defined.SBPHASE_NANSOKU     軟菜極軟菜
        ///                  Sb12Defined.SBPHASE_KAYUGO      粥食軟菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN     粥食常菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2C 粥食常菜中間
        ///                  Sb12Defined.SBPHASE_KAYUGO_C2C  粥食軟菜中間
        ///                  Sb12Defined.SBPHASE_GOTAI       固体成分開始食
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2T 遷延常菜開始食
        ///--------------------------------------------------
        /// <summary>食事段階を返す</summary>
        /// <returns>食事段階</returns>
        public override short SBPhase()
        {
            return MySBPhase; //HokenDefined.vb でdefineされたPHASEを返す
        }

        ///--------------------------------------------------
        ///  @name   CalcHP()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>HPから直接呼ばれる一番外側の計算</summary>
        /// <param name="AlgoHandle">papam</param>
        /// <param name="AlgoRec">papam</param>
        /// <param name="Algologic">papam</param>
        /// <param name="Algo_Hoken_if_buf">papam</param>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        ///--------------------------------------------------
        ///  @name   CalcHP_Core
        ///  @brief  実際の計算ロジックを記載
        ///              1990-14136 破傷風トキソイド(第Ⅰ期初回)
        ///              1990-14137 破傷風トキソイド(第Ⅰ期追加)
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>
        /// 算定ロジック
        /// 14136と14137は片方のみ月4回算定
        /// </summary>
        /// <returns> </returns>
        protected override void CalcHP_Core()
        {
            // This call relies on oya_logic and oya_logic + 1 being the two vaccination codes,
            // 14136 and 14137. The value 5 is passed through as the search mode. The base then
            // keeps only one of the pair, as the summary notes.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
