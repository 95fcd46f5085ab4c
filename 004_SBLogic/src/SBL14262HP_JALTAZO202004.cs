/*
 * Decides the charge for logic 14262 on top of SBLBaseHP_JALTAZO202004. It searches logic 14261
 * for the current record. When a global setting is 1, it drops the match under an inpatient
 * filter. It runs the santei check only if a match remains. The public overrides forward to the
 * base or return fields, and CalcHP_Core uses rec, logic and hoken from the base.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ClassInterfaceType.None means COM clients reach this class only through interfaces such as
	/// ISBLogicHP, not through a generated class interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)  , AutomationProxy(false)]
	public  class SBL14262HP_JALTAZO202004 : SBLBase.SBLBaseHP_JALTAZO202004, SBLBase.ISBLogicHP
	{
        /// <summary>
        ///  算定ロジック番号を定義する
        ///  Logicに未定義であればコンパイルしない
        /// </summary>
        private string[] MyLogic = new string[]{
													  "0-14262",
												  };
        /// <summary>
        ///  遡及算定する場合はここに定義する
        ///  算定対象期間の遡及しない場合は削除可能
        /// </summary>
        private string[] MyReadPast = new string[]{
														   "14262,月,1,1,14261,0,0,0,1",
														   "14262,月,1,1,14262,0,0,0,1"
												  };
        /// <summary>
        ///  主病名フラグ -1:指定なし 0:主病名フラグ除外
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 診査ロジック名を返す変数の初期化処理
        /// </summary>
        public SBL14262HP_JALTAZO202004() 
		{
		}

		/// <summary>
		/// 診査ロジック名を返す
		/// </summary>
		/// <returns></returns>
		override public UInt32[] GetLogicsHP()
        {
			return base.ParseMyLogic(MyLogic);
		}

        /// <summary>
        /// 遡及算定日を返す
        /// </summary>
        /// <returns></returns>
        override public String[] ReadPast()
        {
            // Returns the field array itself. Its entries name 14261, the code searched in
            // CalcHP_Core, and 14262, this class's own logic number.
            return MyReadPast;
        }

        /// <summary>
        /// 算出ロジック初期化
        /// </summary>
        /// <param name="oVT"></param>
        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }


        /// <summary>
        /// 診療行為の有効終了日
        /// </summary>
        /// <returns>日付（西暦))</returns>
        override public long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 主病名除外フラグを返す
        /// </summary>
        /// <returns>-1:該当事項なし 0:主病名をサーチ文に使わない 1:主病名以外、 2:入院最終日、3:主病名に対してのみ演算が行われる</returns>
        override public short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 判定開始ロジック
        /// </summary>
        /// <param name="AlgoHandle">renewFetで取得した算定ロジック</param>
        /// <param name="AlgoRec">算定対象の検索で使用</param>
        /// <param name="Algologic">判定ロジック番号</param>
        /// <param name="Algo_Hoken_if_buf">診療行為のネストを表現するためのワーク用変数</param>
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 算定処理本体
		/// </summary>
		override protected void CalcHP_Core()
		{
            int nSetRec = SBL_SEARCH_1_BY_LC(rec, 14261, (SailBoatLib.SearchPeriod)2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            // The filter runs only when the global setting equals 1.
            if (HokenDefined.GS.SBL_FUKUMAKU_GAIRAINYUIN == 1)
            {
                if (HOKEN_EXIST(nSetRec))
                {
                    // Trace of the filter: if the current record is inpatient, the next line drops
                    // the match. If only the match is inpatient, this line drops it. If both are
                    // outpatient, the match survives.
                    if (hoken[nSetRec].IS_NYUIN() != hoken[rec].IS_NYUIN()) nSetRec = HokenDefined.NOT_EXIST;
                    if (hoken[rec].IS_NYUIN()) nSetRec = HokenDefined.NOT_EXIST;
                }
            }

            // A NOT_EXIST set by the filter makes this test fail, so no check is run.
            HOKEN_IF(HOKEN_EXIST(nSetRec));
            {
                SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, 0);
            }
            HOKEN_END_IF();
        }
    }
}
