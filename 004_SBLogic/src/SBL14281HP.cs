/*
 * Computes logic numbers 14281 and 14282 in one class derived from SBLBaseHP. GetLogicsHP,
 * ReadPast and SBPhase return the fixed fields. Init, STARTDATE, ENDDATE and CalcHP hand off to
 * the base class. CalcHP_Core holds the specific rule: it searches for 14281 and 14282 records and
 * then either calls SBL_SANTEI with the master value or marks the logic with HO_MUKOU. Unlike the
 * other classes here, it is internal and carries no COM interop attributes.
 */
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 自動で作ったSBHealthPointロジックです
    /// </summary>
    internal class SBL14281HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these "0-number" entries into the uint array that GetLogicsHP
        /// returns, so listing both numbers makes this one class answer for the pair.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14281", "0-14282" };
        /// <summary>
        /// The four entries cover every pairing of 14281 and 14282 in the first and fifth fields.
        /// The third field is 14 when the fifth is 14282 and 7 when it is 14281.
        /// </summary>
        private string[] MyReadPast = new string[] { "14281,日,14,1,14282,0,0,0,1", 
                                                     "14282,日,14,1,14282,0,0,0,1", 
                                                     "14281,日,7,1,14281,0,0,0,1", 
                                                     "14282,日,7,1,14281,0,0,0,1"   };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        #region ロジック固有ＨＰ計算ロジックではない部分

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //前レコードチェックする場合はこうしてください
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        //SBLogicインターフェイスのInit()をオーバーライドして自分の
        //ロジックで初期化したいメンバ変数等あったら初期化してください
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        //ＨＰのスタート日取得ロジックです。
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //ＨＰのエンド日取得ロジックです。
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //どのフェイズでその計算結果が使われるかを返すメソッドです。
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //実際のＨＰ計算呼び出しメソッドです。ロジックID戻したり外来起点で計算したり
        //その計算結果を保存したりします。
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion


        #region ロジック固有ＨＰ計算ロジック部分

        protected override void CalcHP_Core()
        {
            // Both searches run before HOKEN_IF, so each runs on every call. They differ only in
            // the code and in the fourth argument: -6 for 14281 and -13 for 14282.
            int _1 = SBL_SEARCH_1_BY_LC(rec,14281,4,-6,0,0,208,0,0,0,0,0);
		    int _2 = SBL_SEARCH_1_BY_LC(rec,14282,4,-13,0,0,208,0,0,0,0,0);

		    // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls, so C# runs both branch
		    // statements, and the calls must stay in this order. The first branch applies only
		    // when neither search finds a record.
		    HOKEN_IF(HOKEN_NOT_EXIST(_1)&& HOKEN_NOT_EXIST(_2));
			    // SBL_SANTEI receives rec twice, the logic number, the master value cast to int,
			    // and 1.
			    SBL_SANTEI(rec,rec,logic,(int)hoken[rec].MASTER_TEN(),1);
		    HOKEN_ELSE();
			    SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
		    HOKEN_END_IF();

        }
        #endregion
    }
}
