/*
 * Decides the charge for logic 1336. It counts two kinds of records linked to the current record.
 * If both counts are within their limits, the base class's santei check gets the GETTEN point
 * value plus 140; otherwise it gets the plain value. The public overrides only forward to
 * SBLBaseHP or return fields, so the class's own rule is in CalcHP_Core, which uses the base
 * fields rec and logic.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// The fixed GUID gives COM clients a stable class identity. ClassInterfaceType.None means no
    /// class interface is generated, so COM callers go through the implemented interfaces such as
    /// ISBLogicHP.
    /// </summary>
    [Guid("d3e55e74-ea8c-458e-8e98-ec3fd8498dac")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1336HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        ///  算定ロジック番号を定義する
        ///  Logicに未定義であればコンパイルしない
        /// </summary>
        private string[] MyLogic = new string[]{
													  "0-1336",
												  };
        /// <summary>
        ///  遡及算定する場合はここに定義する
        ///  算定対象期間の遡及しない場合は削除可能
        /// </summary>
        private string[] MyReadPast = new string[]{
														   "1336,月,1,0,1336,0,0,0,1",
												  };
        /// <summary>
        ///  主病名フラグ -1:指定なし 0:主病名フラグ除外
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 診査ロジック名を返す変数の初期化処理
        /// </summary>
        public SBL1336HP()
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
            // Returns the field array itself, not a copy. Its single entry starts with 1336, the
            // same logic number as in MyLogic.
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
        /// 診療行為の有効開始日
        /// </summary>
        /// <returns>日付（西暦))</returns>
        override public long STARTDATE()
        {
            return base.STARTDATE();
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

            int nIpsCount;
            int nYakuzaiCount;
            float nBuf;

            nIpsCount = 0;
            nYakuzaiCount = 0;
            nBuf = 0;

            // Both counts use the same logic key {logic, 0}. nBuf receives a sum from each call,
            // and the second call overwrites the first.
            SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 1, 2, 0, 80, 0, 208, 0, out nIpsCount, out nBuf);
            SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 1, 4, -3, 1, 0, 0, 0, out nYakuzaiCount, out nBuf);
            
            // Both limits must hold. Counts of 6 and 3 take the first block; counts of 7 and 0, or
            // 2 and 4, take the ELSE block.
            HOKEN_IF((nIpsCount <=6 && nYakuzaiCount <=3));
            {
                // The braces are plain C# blocks, not the body of an if, so the choice between the
                // two checks rests on the HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF sequence. Here a
                // GETTEN result of 500 is passed as 640.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (int)GETTEN(rec, 1336, 110, 1000, 0, HokenDefined.TEN_NYU_SITURYO()) + 140);
            }
            HOKEN_ELSE();
            {
                // The same check without the 140 addition, so a GETTEN result of 500 is passed as
                // 500.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (int)GETTEN(rec, 1336, 110, 1000, 0, HokenDefined.TEN_NYU_SITURYO()));
            }
            HOKEN_END_IF();
        }
    }
}
