/*
 * Registers logic 1005 with SBLBaseHP and supplies its settings: the logic list that ParseMyLogic
 * turns into GetLogicsHP's result, two past-read descriptor strings that ReadPast returns
 * unchanged, and the default phase. Init, STARTDATE, ENDDATE and CalcHP all defer to the base
 * class, and CalcHP_Core holds the per-record rule. Under a HOKEN_IF, that rule sets HO_MUKOU for
 * the logic when the record is an inpatient one or CK_INAI reports a match over one month.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
    [Guid("f05eae74-08ff-4659-8407-37af628d0089")]
	public class SBL1005HP : SBLBaseHP, ISBLogicHP
	{

        private string[] MyLogic = { "0-1005" };
        private string[] MyReadPast = { "1005,月,1,0,2201,0,0,0,1" , "1005,月,1,0,4592,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#region	サンプルロジック
		public SBL1005HP()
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
            // 自院／他院から入院総合医療管理加算をとっていたら算定しない
            HOKEN_IF(hoken[rec].IS_NYUIN() || CK_INAI(HokenDefined.R_1MONTH, HokenDefined.TAIIN_RAIIN_NO));
            {
                // C# does not skip this block, because the braces are an ordinary block and not
                // the body of the HOKEN_IF call. The condition is carried only by the surrounding
                // HOKEN_IF and HOKEN_END_IF calls, so those two must stay paired and in order.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
        #endregion

    }
}
