/*
 * Computes the points for the current row from its treatment time. Rows counted by the hour get
 * either a GETTEN lookup or a per-hour product, and every other row gets a different GETTEN
 * lookup. CalcHP forwards to the base class, and MyReadPast is empty, so no past-data reference
 * strings are reported.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ロジック master.SBL1094_SBLogic
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("1F109384-3C02-46BA-B376-8F51E02B91FE")]
    public class SBL1094HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        // 算定マスタに登録する保険者番号
        private static string[] MyLogic = new string[1] { "0-1094" };
        // 日医DBマスタ・甲陽DBマスタの過去データ参照番号(※複数指定化)用
        private static string[] MyReadPast = new String[0];
        private static short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1094HP()
        {
        }

        /// <summary>
        /// ロジック群を返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 日医DBマスタ・甲陽DBマスタの過去データ参照番号(※複数指定化)用
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }


        /// <summary>
        /// 引数ベースの各メンバー変数への値格納処理
        /// ※#として仮スタートが走るときがあります。
        /// HokenClass と設定しているので#で記載をしていない場合、
        /// メモリーHOKENを参照できる点ご注意ください。
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 有効開始日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 有効終了日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実行フェーズ
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// ロジックエントリ
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジックエントリ(本体)
        /// </summary>
        protected override void CalcHP_Core()
        {

            // Rows whose unit is hours take the time-based branch; all other rows are charged from
            // GETTEN with selector 2 and default 0. The braces after each HOKEN_* call are plain
            // blocks, so the helpers decide which SBL_SANTEI call takes effect.
            HOKEN_IF(hoken[rec].TANI_HOUR());
            {
                // 3時間を超える場合はその他の加算でだす
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() > 3);
                {
                    SBL_SANTEI(rec, rec, logic, (Int32)(GETTEN(rec, 1094, 73, 5800, 1, 400)), 1);
                    SET_HOKEN_SEQ2(rec, 1);

                }
                HOKEN_ELSE();
                {
                    // Up to three hours, the amount is KIRIAGE of the time times a per-hour rate.
                    // The rate is the row's master points inside the range from H2404_START_DATE
                    // and a fixed 100 outside it. For example, if KIRIAGE returns 2 and MASTER_TEN
                    // is 150, the row gets 300 in range and 200 outside.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
                    {
                        SBL_SANTEI(rec, rec, logic, KIRIAGE(hoken[rec].SHOCHI_JIKAN()) * hoken[rec].MASTER_TEN(), 1);
                    }
                    HOKEN_ELSE();
                    {
                        SBL_SANTEI(rec, rec, logic, KIRIAGE(hoken[rec].SHOCHI_JIKAN()) * 100, 1);
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();

            }
            HOKEN_ELSE();
            {
                SBL_SANTEI(rec, rec, logic, (Int32)(GETTEN(rec, 1094, 73, 5800, 2, 0)), 1);
            }
            HOKEN_END_IF();

        }

    }
}
