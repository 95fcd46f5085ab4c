/*
 * Computes a point amount for logic 1264 from the record's state and the calculation date, then
 * either adds it or sets HO_MUKOU. iMasterTen starts at zero and is filled in two passes. The
 * first pass covers records where IS_TAIIN_DAY holds and chooses by date range and NYUIN_GETU. The
 * second pass applies from H9_START_DATE on and uses MASTER_TEN whenever NYUIN_GETU is at least 1.
 * A positive amount goes to SBL_SANTEI_CK from H9_START_DATE on and to SBL_SANTEI before that;
 * zero ends at HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 小児保健指導
    /// ＨＰチェックロジック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("faf51eb4-2a1d-4e37-9c5b-e71f1a38b2af")]
    public class SBL1264HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-1264" };
        private string[] MyReadPast = { "1264,月,0,1,1264,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region サンプルロジック
        public SBL1264HP()
        {
        }
        #endregion


        #region ISBLogic 実装


        /// <summary>
        /// ロジック情報取得
        /// テーブル上で登録されているロジックに変更があった場合には
        /// 変更後でないと実行できないため登録してください。
        /// </summary>
        public override uint[] GetLogicsHP()
        {
			return ParseMyLogic(MyLogic);
        }

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">VT型の配列</param>
        public override void Init(Object[] oVT)
        {
            //外部変数の初期化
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


        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// マスタ点数計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion




        #region マスタ点数計算本体
        /// <summary>
        /// マスタ点数計算本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Zero means no points were found. Only the branches below set a value, and the final
            // HOKEN_IF treats zero as not calculable.
            int iMasterTen = 0;


            //点数情報の初期化
            SET_NUM(ref iMasterTen, 0);

            //入院中であるか
            HOKEN_IF(hoken[rec].IS_TAIIN_DAY());
            {
                // Between H8_START_DATE and H9_START_DATE, the record's own master points apply
                // once NYUIN_GETU is at least 1.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H9_START_DATE));
                {
                    HOKEN_IF(hoken[rec].NYUIN_GETU() >= 1);
                    {
                        SET_NUM(ref iMasterTen, hoken[rec].MASTER_TEN());
                    }
                    HOKEN_END_IF();
                }
                HOKEN_ELSE();
                {
                    //入院中点数設定（６か月以上２８０点、１か月以上２１０点）
                    HOKEN_IF(hoken[rec].NYUIN_GETU() >= 6);
                    {
                        SET_NUM(ref iMasterTen, HokenDefined.TAIIN_SHIDOU_6_GETU());
                    }
                    HOKEN_ELSE_IF(hoken[rec].NYUIN_GETU() >= 1);
                    {
                        SET_NUM(ref iMasterTen, HokenDefined.TAIIN_SHIDOU_1_6_GETU());
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            //Ｈ２４年４月以降の入院中点数設定（１か月算定）
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                HOKEN_IF(hoken[rec].NYUIN_GETU() >= 1);
                {
                    SET_NUM(ref iMasterTen, hoken[rec].MASTER_TEN());
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Example: a record with NYUIN_GETU 0 leaves iMasterTen at 0 in both passes and ends
            // at HO_MUKOU.
            HOKEN_IF(iMasterTen > 0);
            {
                //Ｈ２４年４月以降なら定期算定が入っているかを確認する
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, iMasterTen);
                }
                HOKEN_ELSE();
                {
                    SBL_SANTEI(rec, rec, logic, iMasterTen, 1);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
        #endregion

    }
}
