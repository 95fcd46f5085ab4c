/*
 * Computes logic "0-18240". It first counts inpatient days, then requires code 6314 on the record
 * and a knseq3 of 60 or less. On that path it takes the record's master points, applies the
 * inpatient reductions and the special-admission reductions by reference, and registers the result
 * with SBL_SANTEI_CK. It then checks related codes 6327, 18032 and 6284. Finally it runs a fixed
 * series of add-on helpers, unless cm_Gaihaku returns true. If the first condition fails, the
 * logic's state is set to HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.OleDb;
using SBLBase;

namespace SBLogic
{
    // ---- ロジックコード生成防止コメント ---- Start ----
    // **** 以下の１行は削除しないでください ****
    // ---- ロジックコード生成防止コメント ---- End ----
	[ClassInterface(ClassInterfaceType.None),
	Guid("0F6A7FE9-3B7A-4601-B6AE-81E7CE6ECCF2"),
	AutomationProxy(false)]
    public class SBL18240HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
        private String[] MyLogic = new String[] { "0-18240" };
        private String[] MyReadPast = new String[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		

        public SBL18240HP()
        {
        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

	    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
	    }


        /// <summary>
        /// ロジック計算本体
        /// </summary>
        override protected void CalcHP_Core()
        {
	        //<<<<0-18240>>>>//有床診療所入院基本料（２０２に対し３０日以内に退院）

            int ret = -1;
            // Holds the 6284 search result alongside ret, which is reused for two different
            // searches below.
            int ret2;

            int nNissu = 0;
            // Both counters are filled by COUNT_NYUIN_KIKAN_NISUU through out parameters. Only
            // knseq3 is tested afterwards, in the first condition.
            int knseq, knseq3;
            knseq = knseq3 = 0;


            //入院日数’をｶｳﾝﾄ
            COUNT_NYUIN_KIKAN_NISUU(out nNissu, out knseq, out knseq3);

            // Both parts must hold for the main branch. For example, knseq3 = 61 fails the second
            // part even when 6314 is present, and control goes to HOKEN_ELSE.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(
                             rec,                   //  対象レコード
                             6314u,                 //  文字コード
                             8, 0, 0, 0, 0,         //  科別識別コード（８桁）＋病棟略称１～４
                             HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0	            //	非ゼロ指定オプション
                         )) && !(knseq3 > 60));

                // nMasTen starts at the record's master points and is changed in place by each
                // reduction call. nGengaku keeps the value from before SBL_NYUIN_GENGAKU.
                int nMasTen = MASTER_TEN(rec);
                int nGengaku = nMasTen;

                //入院減額
                SBL_NYUIN_GENGAKU(rec, ref nMasTen, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
    		
                // Copies the reduced points into nGengaku only when the GS flag SBL_NYUIN_GAIHAKU
                // is 1 and the reduction actually changed the value.
                HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && nGengaku != nMasTen);

                    SET_NUM(ref nGengaku, nMasTen);

                HOKEN_END_IF();


                //特定入院基本料
                cm_H14TokuteiNyuinGensan(rec, ref nMasTen);

                // nMasTen is passed both by reference and by value. The by-value copy is the
                // amount as it stood after cm_H14TokuteiNyuinGensan.
                cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref nMasTen, nMasTen);


                // SBL_MAIN_MASTER のｾｯﾄ
                SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

                // 算定ﾏｽﾀ作成
                SBL_SANTEI_CK(rec, HokenDefined.ID_4, 0, 0, 0, 0,
                            HokenDefined.R_YUKOU_HI_ARI_SHOFIN,
                            logic, nMasTen);



                // ret now holds the result for code 6327, used only in the date-range block just
                // below, before ret is overwritten.
                ret = SBL_SEARCH_1_BY_LC(
                        rec,			     //	対象レコード
                        6327u,               //	文字コード
                        5, 0, 0, 0, 0,											 //	科別識別コード＋病棟略称１～４
                        0, 0, 0, 0, 0
                    );
            
                // The seq3 setting applies only when CHECK_KEISAN_HANNI places the calculation
                // date between H2404_START_DATE and H2604_START_DATE.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
       	
	    	        HOKEN_IF(HOKEN_EXIST(ret));
                        // Sets the HOKEN seq3 of the current record to 21 when code 6327 was
                        // found.
                        SET_HOKEN_SEQ3( rec, 21 );
	    	        HOKEN_END_IF();

                HOKEN_END_IF();

                // ret is reused here for code 18032, replacing the 6327 result.
                ret = SBL_SEARCH_1_BY_LC(rec,
                               18032u,
                               6, 0, 0, 0, 0, 
                               0, 0, 0, 0, 0);

                ret2 = SBL_SEARCH_1_BY_LC(rec,
                               6284u,
                               5, 0, 0, 0, 0,
                               0, 0, 0, 0, 0);

                // When 18032 exists, it is calculated with its own master points only if 6284 is
                // also present. Otherwise the 18032 entry is set to HO_MUKOU.
                HOKEN_IF(HOKEN_EXIST(ret));
                    HOKEN_IF(HOKEN_EXIST(ret2));
                        SBL_SANTEI(ret, rec, 18032u, MASTER_TEN(ret), 1);
                    HOKEN_ELSE();
                        SBL_JYOUTAI_KETUSTEI(ret, 18032u, HokenDefined.HO_MUKOU);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                // The add-on helpers run only when cm_Gaihaku, given the final reduced points,
                // returns false.
                HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), nMasTen));

                    cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                    cm_Ritou_Kasan(rec, logic, HO_FLAG());

                    //6064 医療安全対策実施加算
                    cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

                    //6068 医師事務作業補助体制加算
                    cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

                HOKEN_END_IF();

            // Reached when 6314 is absent or knseq3 exceeds 60; the logic is then marked HO_MUKOU.
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

        }
    }
}
