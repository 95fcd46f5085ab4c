/*
 * Runs in the error-check phase for logic "0-18054" and reports a message when a record carries an
 * item code that must be replaced. CalcHP_Core stops early unless the record's HOKEN_HOUBETSU is
 * 226 and the calculation date lies between H2504_START_DATE and KEISAN_END_DATE. It then looks up
 * the record's SHOCHI_NCODE in JDS_NGSP_TBL and, on a match, emits one message naming both the
 * current item and its replacement. Code 2057, which is not in the table, gets a separate message
 * asking for an NGSP item instead.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// NGSPを使用してください
    /// </summary>
    [Guid("918661F3-9E97-41de-8494-3411CA4832CE")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18054ErrCheck : SBLBaseHP, ISBLogicHP
    {

        // ロジックの定義
        string[] MyLogic = { "0-18054"};
        // ロジックの過去読み定義
        string[] MyReadPast = new string[] { };



        /// <summary>
        /// ロジックの存在する
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        /// <summary>
        /// ２-６.  JLAC9(NSGP) を記録ミスしている
        /// </summary>
        readonly int[,] JDS_NGSP_TBL = new int[,] {
	        { 2188, 11201 },  //JDS150008   2188 NGSP(JLAC9)    11201  NGSP    判定コメント１
            { 2115, 2196 },   //JDS210002   2115 HbA1c(NGSP)     2196 HbA1c(NGSP_C) 検査項目コード21
            { 2167, 2197 } ,  //JDS230002   2167  共450_01(NGSP) 2197 共450_01(NGSP_C)  検査項目コード23
            { 2168, 2198 }  ,  //JDS230002A  2168  共450_02(NGSP) 2198 共450_02(NGSP_C)  検査項目コード24
            { 2169, 2199 },   //JDS230002B  2169  共450_03(NGSP) 2199 共450_03(NGSP_C)  検査項目コード25
            { 2170, 10811 }   //JDS230002C  2170  共450_04(NGSP) 10811 共450_04(NGSP_C) 検査項目コード26
        };


        /// <summary>
        /// テーブル番号を返す
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        /// <summary>
        /// 過去読み
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }


        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// このロジックが実行されるフェーズ
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// 相手先保険者が「肺炎球菌の点数識明磁気テープ」のときに実行されます
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// 検査項目が特定の場所に記録されていることをチェックします。
        /// ２-６.  JLAC9(NSGP) を記録ミスしている
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 肺炎球菌
            if(HOKEN_HOUBETSU(rec) != 226)
            {
                return;
            }

            // ２５年４月から
            if (!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 
                HokenDefined.H2504_START_DATE,
                HokenDefined.KEISAN_END_DATE)) return;

            // The current record's item code is the lookup key into the first column of
            // JDS_NGSP_TBL.
            int KEY_NSGP = hoken[rec].SHOCHI_NCODE();

            // 検査項目は、NGSPコードを使用してください
            int RECORD_NSGP = 0;
            // Linear scan over the six rows given by GetLength(0). The first row whose first
            // column equals the key supplies the replacement code (key 2115 gives 2196), and the
            // break stops at that row.
            for (int i = 0; i < this.JDS_NGSP_TBL.GetLength(0); i++)
            {
                if (this.JDS_NGSP_TBL[i, 0] == KEY_NSGP)
                {
                    RECORD_NSGP = this.JDS_NGSP_TBL[i, 1];
                    break;
                }
            }
            // Every replacement code in the table is positive, so a value above 0 means a row
            // matched and 0 means none did.
            if (RECORD_NSGP > 0)
            {

               // msg_1 names the item currently on rec; msg_2 below names the replacement code,
               // looked up under the same SHOCHI_ID3.
               string msg_1 = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);

                //「$1」は2013年4月以降特定健診では請求出来ません。$2を代わりに入力しなおして下さい。
               string msg_2 = ((IMCINF07)HokenDefined.HC07).GetKUName((short)hoken[rec].SHOCHI_ID3(), RECORD_NSGP);


               string msgDetail = string.Format("{0}は2013年4月以降特定健診では請求出来ません。{1}を代わりに入力しなおして下さい。"
                                                        , msg_1, msg_2);

               this.OUT_ERRMSG(msgDetail);

               // Returning here keeps a record from getting both messages; a table hit never needs
               // the 2057 check below.
               return;
            }

            // Reached only when no table row matched.
            if (KEY_NSGP == 2057)
            {
                string msg_1 = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);

                //「$1」は2013年4月以降特定健診では請求出来ません。NGSP項目に置き換えてください。
              string msgDetail = string.Format("{0}は2013年4月以降特定健診では請求出来ません。NGSP項目に置き換えてください。"
                                                        , msg_1);
              this.OUT_ERRMSG(msgDetail);
            }
        }

    }
}
