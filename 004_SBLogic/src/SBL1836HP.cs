/*
 * Computes the points for logic 0-1836 from the record's master points and passes the total to
 * SBL_SANTEI for the same record. When TANNI() is 50 and VOLUME() exceeds 10, 500 points are added
 * per step of 10 beyond the first, and the result is then capped. Which cap applies depends on the
 * calculation date. From H2804_START_DATE the method returns right after its own cap. For earlier
 * dates SETDENCD_LOC(rec, 1) sits inside each cap block.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    ///  外来管理加算（ヒフ・ウロ・歯専算定）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("32e86a8a-208e-42d2-ae5b-622541866511")]
    public class SBL1836HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
            "0-1836"
        };
        //このロジックが読む過去データを点数コードで指定
        private string[] MyReadPast = new string[0];

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        //例：public sbl01280 : SBL010101,ISBLogic
        //Compileオプションに"/register"も必要
        public SBL1836HP()
        {
        }

        //このロジックが扱う点数一覧を返す
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // このロジックのEXEが読む過去データの点数コードを返す
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        // 『0-OOOO』から情報をとりだす。
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        //有効開始日(yyyymmdd)を返す
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //有効終了日(yyyymmdd)を返す
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        // 対応するSBフェーズ番号を返す
        public override short SBPhase()
        {
            return MySBPhase;
        }

        // 保険判定実施
        public override void CalcHP(int AlgoHandle
                , int AlgoRec
                , int Algologic
                , int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //SBLogic.DLL内部から叩かれる
        //CalcHPからアセンブルやオブジェクトを削除した物に相当する内容
        protected override void CalcHP_Core()
        {
            //hokenが更新されるので、宣言は関数の頭でなければならない
            //すでに行われている場合は省くこと
            int santei = 0;

            //平成28年４月より評価表B 001 注３に読み替え
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        SBLBase.HokenDefined.H2804_START_DATE,
                                        SBLBase.HokenDefined.KEISAN_END_DATE))
            {
                SET_NUM(ref santei, hoken[rec].MASTER_TEN());

                //[10]単位について
                HOKEN_IF(hoken[rec].TANNI() == 50);
                //患者体重が１０ｋｇを超えた場合１００ｋｇまで１０ｋｇあたり500点を加算する
                HOKEN_IF(hoken[rec].VOLUME() > 10);
                // Example: with VOLUME() 30 and KIRIAGE(3) returning 3, the addition is (3-1)*500
                // = 1000 points.
                ADD(ref santei, (KIRIAGE(hoken[rec].VOLUME() / 10)-1)*500);
                HOKEN_END_IF();
                // Only the part above MASTER_TEN() is compared with TEN_HIFULAZER_MAX(). For
                // instance, master 200, santei 1700 and a max of 1000 would reset santei to 1200.
                HOKEN_IF(santei-hoken[rec].MASTER_TEN() > SBLBase.HokenDefined.TEN_HIFULAZER_MAX());
                SET_NUM(ref santei, hoken[rec].MASTER_TEN() + SBLBase.HokenDefined.TEN_HIFULAZER_MAX());
                HOKEN_END_IF();
                // Closes the TANNI block, so both the addition and the cap apply only inside it.
                HOKEN_END_IF();

                // SBL_SANTEI receives rec for both record arguments and a count of 1.
                SBL_SANTEI(rec, rec, logic, santei, 1);
                return;
            }

            SET_NUM(ref santei, hoken[rec].MASTER_TEN());

            HOKEN_IF(hoken[rec].TANNI() == 50);
            //患者体重が１０ｋｇを超えた場合１００ｋｇまで１０ｋｇあたり500点を加算する
            HOKEN_IF(hoken[rec].VOLUME() > 10);
            ADD(ref santei, (KIRIAGE(hoken[rec].VOLUME() / 10)-1)*500);
            HOKEN_END_IF();

            //平成16年4月1日以降診療分は、評価表に「レーザ冷凍凝固装置」追加
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                        SBLBase.HokenDefined.H2004_START_DATE,
                                        SBLBase.HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(santei-hoken[rec].MASTER_TEN() > SBLBase.HokenDefined.TEN_HIFULAZER_MAX());
            SET_NUM(ref santei, hoken[rec].MASTER_TEN() + SBLBase.HokenDefined.TEN_HIFULAZER_MAX());
            //検査施行日に算定
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // Before H2004_START_DATE the whole total is limited, not just the addition, to five
            // times the master points. A master of 200 caps santei at 1000.
            HOKEN_IF(santei > hoken[rec].MASTER_TEN()*5);
            SET_NUM(ref santei, hoken[rec].MASTER_TEN()*5);
            //検査施行日に算定
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();
            // These two calls close the date test and then the TANNI block, so the date-dependent
            // caps are checked only when TANNI() is 50.
            HOKEN_END_IF();
            HOKEN_END_IF();

            SBL_SANTEI(rec, rec, logic, santei, 1);
        }
    }
}
