/*
 * Defines the scoring rule for logic "0-14023": it declares one logic code, no past logics and the
 * default billing phase, and leaves setup, date range and the CalcHP entry to the base class.
 * CalcHP_Core reduces the master points through several steps and checks the result once per day.
 * It then applies a date-ranged sequence setting and a group of add-on calls that sit behind the
 * cm_Gaihaku check.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 14023：難聴特定施設（病棟群で保険医療機関毎に判定）
    /// </summary>
    [Guid("930622FA-DBFD-424F-B278-30E283B9BFB1")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14023HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 対象ロジック群を定義します。
        /// </summary>
        string[] MyLogic = { "0-14023" };

        /// <summary>
        /// 判定上遡る必要があるロジックを定義します。
        /// </summary>
        string[] MyReadPast = new string[] { };

        /// <summary>
        /// 対象の請求フェーズを定義します。
        /// デフォルトは暫定レセプト用です。
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 難聴特定施設（病棟群で保険医療機関毎に判定）
        /// </summary>
        public SBL14023HP()
        {
        }

        /// <summary>
        /// ロジック番号を設定します。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP() 
        {
            // ParseMyLogic turns the string entries of MyLogic into the numeric codes returned
            // here, so the two lists stay in step.
            return (ParseMyLogic(MyLogic));
        }

        /// <summary>
        /// 過去に遡る必要のあるロジックを指定します。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // An empty array means this rule asks for no earlier records.
            return (MyReadPast);
        }

        /// <summary>
        /// Listを受けて、値の初期化を行います。継承先で必要な仮引数を追加してください。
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

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 請求フェーズを設定します。
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        ///  仮想関数を上書きします。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // din_ten_b keeps a baseline value for the later cm_Gaihaku check, while num carries
            // the running reduced value.
            int din_ten_b;  //改定前の点数
            int num;

            num = MASTER_TEN(this.rec);//改定前点数
            din_ten_b = num;//改定前点数
            // num is passed by ref, so it may come back lowered, while din_ten_b still holds the
            // master value.
            SBL_NYUIN_GENGAKU( this.rec, ref num, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE,  HokenDefined.FALSE );
            // The baseline follows the reduced value only when the flag is 1 and the reduction
            // changed it: for master 1000 reduced to 900, din_ten_b becomes 900 with the flag at 1
            // and stays 1000 otherwise.
            HOKEN_IF( HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && din_ten_b != num );
            SET_NUM( ref din_ten_b, num );
            HOKEN_END_IF();
            cm_H14TokuteiNyuinGensan( rec, ref num );
            // This call gets the unreduced master points again, not din_ten_b.
            cm_H14TokuteiNyuinRyouTouGensan( rec, HO_FLAG(), ref num, MASTER_TEN(rec)  );

            // The per-day check uses num after all three reduction steps.
            SANTEI_CK( (int)HokenDefined.R_1DAY, 1, new uint[] { logic, 0 }, num );

            // H24改訂対応
            int shinsa_yvf = SBL_SEARCH_1_BY_LC( rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0 ); //医療機器材料評価
            // HOKEN_IF and HOKEN_END_IF are paired calls nested two deep here, so an edit must
            // keep each pair matched.
            HOKEN_IF( CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),  HokenDefined.H2404_START_DATE,  HokenDefined.H2604_START_DATE  ) );
                HOKEN_IF( HOKEN_EXIST( shinsa_yvf ) );
                    SET_HOKEN_SEQ3( rec, 21 ); //特別の料金を算定した患者に使用した場合
                HOKEN_END_IF();
            HOKEN_END_IF();

            // The add-ons run inside the negated cm_Gaihaku call, which is given the baseline
            // din_ten_b rather than the reduced num.
            HOKEN_IF( !cm_Gaihaku( rec, logic, HO_FLAG(), din_ten_b ) );
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                cm_Ritou_Kasan(rec, logic, HO_FLAG()); //離島加算
                cm_Chiiki_Kasan( rec, logic, HO_FLAG() );
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG()); //栄養管理実施加算
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG()); //医療安全対策加算
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
                cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
                cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());

            HOKEN_END_IF();
        }
    }
}
