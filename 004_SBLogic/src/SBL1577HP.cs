/*
 * Bills logic 1577 for the current record and warns when it has been counted more than three
 * times. Only the record that is last in the logic search list raises the warning, so when several
 * records match, at most one of them prints it.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

//**************************
//	感染対策向上加算２の注
//**************************
namespace SBLogic
{
	//********************
	//	1577 感染対策向上加算２のHPSB
	//********************
	[Guid("5B0F7FA1-4987-4d2e-8FE1-A39C7A1124A6")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL1577HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
        //	提供ロジック定義
        private string[] MyLogic = { "0-1577"};

        public override UInt32[] GetLogicsHP() {return  ParseMyLogic(MyLogic);}

		//	過去の算定状況読み込みを要求するロジック定義
		private string[] MyReadPast = new string[]{ "1577,年,1,0,1577,0,0,0,1" };
		public override string[] ReadPast() { return MyReadPast; }

		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE(){ return base.STARTDATE();}
		public override long ENDDATE(){ return base.ENDDATE();}

		// フェーズ定義
		private Int16 MySBPhase = (Int16)HokenDefined.SBPHASE_DEFAULT;
		public override Int16 SBPhase(){  return  MySBPhase; }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//****************************
		//	HP1用算定ロジック
		//****************************
		protected override void CalcHP_Core()
		{
			Int32 cnt;
			Single sum;
			Int32 kbn;
			Array kbnlist = new int[10];

			SBL_SANTEI_CK( rec,
				4,					// Logic番号で判定
				0,					// モード設定無
				0,					// 上位Logic番号無
				0,					// 加算番号無
				0,					// 取消番号無
				1,					// Logic番号
				logic,				// 入力Logic番号
				hoken[rec].MASTER_TEN());		// HP1アルゴリズム用 HP2アルゴリズム使用時と統一化できない //20060315 共通

			// 同日加算を検索 自医療機関分のみ
			kbn= rec;
			// cnt receives the count for `logic` starting from the record in kbn; sum is not used
			// afterward.
			SBL_COUNT_SUM_LC(kbn, new UInt32[]{ logic, 0 },7,1, -1, 0, 0,0,0,out cnt, out  sum);
			kbn = SBL_SEARCH_BY_LC(rec,logic,1,0,0,1,0,0,0,0,0,0,ref kbnlist);
			// A warning needs cnt above 3, so it starts at the fourth billing. It also needs rec
			// to equal kbnlist[kbn - 1], the last of up to 10 search results.
			if (cnt > 3 && kbn > 0 && (int)kbnlist.GetValue(kbn - 1) == rec)
				OUT_WARNINGMSG("職業復帰訪問指導料が1年以内に"+  cnt + "回算定されています。算定回数が正しいかどうか確認してください。");
		}
	}
}
