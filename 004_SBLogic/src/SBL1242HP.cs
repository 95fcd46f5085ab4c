/*
 * Computes the value for logic 1242 on the current record, bills it, and then bills linked add-on
 * logics found on the same record, each scaled from or priced like that value. CalcHP only passes
 * its arguments to the base class, and the work is in CalcHP_Core. The core first sets `ten` from
 * SHOCHI_JIKAN and bills 1242. It then bills at most one of 5108, 5107, 5106 or 5359, then 5109,
 * then the date-limited logics 5034, 5296 and 5307. Because `ten` is shared across these steps,
 * their order matters.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL1242HP の概要の説明です。
	/// </summary>
	[Guid("f5043639-16a5-4b3b-ab3a-62bf25ab48e8")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1242HP : SBLBase.SBLBaseHP,ISBLogicHP
	{
	//	提供ロジック定義
    private string[] MyLogic = new string[]{"0-1242"};
        /// <summary>
        /// Only logic 1242 is served; ReadPast is empty, so no earlier billing is requested, and
        /// the default phase is used.
        /// </summary>
        public override UInt32[] GetLogicsHP(){  return this.ParseMyLogic(MyLogic); }

	//	過去の算定状況読み込みを要求するロジック定義
	    private string[] MyReadPast = {};
	    public override string[] ReadPast() { return MyReadPast; }

	// フェーズ定義
	    private Int16 MySBPhase = (Int16)HokenDefined.SBPHASE_DEFAULT;
		public override Int16 SBPhase() { return MySBPhase; }

		public override void Init(Object[] oVT)
		{
            base.Init(oVT);
        }
		public override long STARTDATE() { return base.STARTDATE();}
		public override long ENDDATE() { return base.ENDDATE();}

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

		//****************************
		//	HP1用算定ロジック
		//****************************
		protected override void CalcHP_Core(){
			Int32 some = 0;
			Int32 some2 =0;
			Int32 ten = 0;
			Int32 otherlogic = 0;

			// Up to 2, MASTER_TEN is used as it is. Above 2, a GETTEN value is added, multiplied
			// by KIRIAGE of the excess doubled; SHOCHI_JIKAN 3 passes (3 - 2) * 2 = 2.
			HOKEN_IF( hoken[rec].SHOCHI_JIKAN () <= 2 );
				SET_NUM(ref ten,hoken[rec].MASTER_TEN() );
			HOKEN_ELSE();
				SET_NUM(ref ten,(Int32)(hoken[rec].MASTER_TEN() + GETTEN(rec,1242,0x3C,1021,1,HokenDefined.TEN_HIESA_MASUI()) * KIRIAGE((hoken[rec].SHOCHI_JIKAN() - 2) * 2)));
			HOKEN_END_IF();
			SBL_SANTEI(rec,rec,logic,ten,1);
			otherlogic = SBL_SEARCH_1_BY_LC(rec,5106,6,0,0,0,0,0,0,0,0,0);
			some = SBL_SEARCH_1_BY_LC(rec,5107,6,0,0,0,0,0,0,0,0,0);
			some2 = SBL_SEARCH_1_BY_LC(rec,5108,6,0,0,0,0,0,0,0,0,0);
			// The add-ons are tried in this order and only the first one present is billed: 5108
			// at twice `ten`, 5107 at `ten`, 5106 at half, each scaled value going through
			// R4SHA5NYU. With `ten` 300 these pass 600, 300 or 150.
			HOKEN_IF(HOKEN_EXIST(some2));
				SBL_SANTEI(some2,rec,5108,R4SHA5NYU(ten*2d),1);
			HOKEN_ELSE_IF(HOKEN_EXIST(some));
				SBL_SANTEI(some,rec,5107,ten,1);
			HOKEN_ELSE_IF(HOKEN_EXIST(otherlogic));
				SBL_SANTEI(otherlogic,rec,5106,R4SHA5NYU(ten*0.5),1);
			HOKEN_ELSE();
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H8_START_DATE,HokenDefined.H14_START_DATE));
					// ２．１ｇ以下　注　８　２歳未満の乳児又は体重が２.１ｇ以下の新生児に対して療養を行い、在宅医療が実施されている場合に加算  2002年4月から削除
					otherlogic = SBL_SEARCH_1_BY_LC(rec,5359,6,0,0,0,0,0,0,0,0,0);
					HOKEN_IF(HOKEN_EXIST(otherlogic));
						SBL_SANTEI(otherlogic,rec,5359, R4SHA5NYU(ten*0.1),1);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// 2005.04.05 着替え加算（A D）
			otherlogic = SBL_SEARCH_1_BY_LC(rec,5109,6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(otherlogic));
				// From here on `ten` holds the 5109 record's own MASTER_TEN, not the 1242 value.
				SET_NUM(ref ten,hoken[otherlogic].MASTER_TEN());
				SBL_SANTEI(otherlogic,rec,5109,ten,1);
			HOKEN_END_IF();


			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0, HokenDefined.H14_START_DATE));
				// 加算４国保者に対する病床外訪問診療の加算
				otherlogic = SBL_SEARCH_1_BY_LC(rec,5034,6,0,0,0,0,0,0,0,0,0);
				SBL_SANTEI(otherlogic,rec,5034,(Int32)GETTEN(otherlogic,5034,0x3C ,1047, 1,HokenDefined.TEN_HOWADOKANSI_KASAN()),1);
			HOKEN_END_IF();
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0, HokenDefined.H14_START_DATE));
				otherlogic = SBL_SEARCH_1_BY_LC(rec,5296,6,0,0,0,0,0,0,0,0,0);
				SBL_SANTEI(otherlogic,rec,5296,hoken[otherlogic].MASTER_TEN(),1);

			HOKEN_END_IF();
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0, HokenDefined.H1804_START_DATE));
				otherlogic = SBL_SEARCH_1_BY_LC(rec,5307,6,0,0,0,0,0,0,0,0,0);
				SBL_SANTEI(otherlogic,rec,5307,hoken[otherlogic].MASTER_TEN(),2);
			HOKEN_END_IF();
		}
	}
}
