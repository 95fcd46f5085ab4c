/*
 * Defines the rule for logic 5599 on top of SBLBaseHP by supplying its logic list, past-read
 * settings and phase flag, and by delegating setup, dates and CalcHP to the base. CalcHP_Core
 * searches the current record for three codes and, depending on whether one exists, either runs a
 * santei check or sets the state to HO_MUKOU.
 */
using System;
using System.Windows.Forms;

namespace SBLogic
    {
    using SBLBase;
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.Guid("4961C3B9-19B3-4675-9A56-0A13F963FB43")]
    public class SBL5599HP : SBLBaseHP, ISBLogicHP
        {
            // --------------------
            // 判定対象ロジック一覧
            // --------------------
            private string[] MyLogic = { "0-5599"};
            // --------------------
            // 基準日付取得情報
            // --------------------
            private string[] MyReadPast = { "5599,月,0,1,5599,0,0,0,1" };
            //リプレースフラグ
            private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

            public override uint[] GetLogicsHP()
            {
                return ParseMyLogic(MyLogic);
            }
            public override string[] ReadPast()
            {
                // Returns the field's array itself, so a caller that writes into it changes what
                // later calls see.
                return MyReadPast;
            }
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
            /// リプレースフラグ管理
            /// </summary>
            /// <returns></returns>
            public override short SBPhase()
                {
                    return MySBPhase;
                }

            /// <summary>
            /// 単一判定処理振り分け
            /// </summary>
            /// <param name="AlgoHandle"></param>
            /// <param name="AlgoRec"></param>
            /// <param name="Algologic"></param>
            /// <param name="Algo_Hoken_if_buf"></param>
            public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic,int Algo_Hoken_if_buf)
            {
                // Only delegates, so any change to how the single check is run belongs in the base
                // class.
                base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); 
            }

            /// <summary>
            /// 単一判定の実際の処理 
            /// </summary>
            protected override void CalcHP_Core()
            {
                int temp_if = 0;
                // The 4 passed matches the array length, the trailing 0u included.
                temp_if = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 14607u, 14608u, 14609u, 0u }, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF mark the two alternatives and must stay
                // paired and in this order.
                HOKEN_IF(HOKEN_EXIST(temp_if));
					// Passes the record's MASTER_TEN value along with fixed settings.
					SBL_SANTEI_CK( rec ,2  , 0 , 80  , 0  , 96, 2, logic , hoken[rec].MASTER_TEN() ) ;
                HOKEN_ELSE();
					SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU ) ;
                HOKEN_END_IF();
            }
            

        }
    }
