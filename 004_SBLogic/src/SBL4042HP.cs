/*
 * Applies SBL_MUKOU_KO_LC_SHOHOU_ID3 to the current record using an id list built by GetMukouArr.
 * If that call moved the hoken location, it re-points the algorithm record and reloads rec. It
 * then makes a MUKOU_KO_LC_ID3_REI_REIS call whose first id list depends on whether the date is on
 * or after H1804_START_DATE. The other members pass their calls to SBLBase.SBLBaseHP or return
 * fields.
 */
using System.Collections;

namespace SBLogic {
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("0e9628ff-ff90-4082-89f3-3d3c1aa7518d"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	/// <summary>
	/// SBL4042HP の概要の説明です。
	/// </summary>
	public class SBL4042HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-4042"};
		private string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4042HP() {
		}

		public override uint[] GetLogicsHP() {
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast() {
			return MyReadPast;
		}

		public override void Init(object[] oVT) {
			base.Init(oVT);
		}


		public override long STARTDATE() {
			return base.STARTDATE();
		}

		public override long ENDDATE() {
			return base.ENDDATE();
		}

		public override short SBPhase() {
			return MySBPhase;
		}



		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			// 引数の設定
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Builds the values 1 to 255 as boxed uints, removes each value of reigai once, then
		/// appends 0. Values outside 1 to 255, and repeated values, remove nothing. Because 0 is
		/// never in the scan, it appears exactly once, at the end. The (uint) cast keeps every
		/// element a boxed uint, as ToArray(typeof(uint)) expects. For example, reigai {3, 7}
		/// yields 254 entries: 1, 2, 4, 5, 6, 8 … 255, 0.
		/// </summary>
		private uint[] GetMukouArr(uint[] reigai)
		{
			ArrayList lst = new ArrayList();
			
			//フルスキャン
			for (uint i=1; i<256; i++) {
				lst.Add(i);
			}

			//指定法別を除去
			foreach (uint r in reigai) {
				lst.Remove(r);
			}

			//0は必ず含める
			lst.Add((uint)0);
			
			return (uint[])lst.ToArray(typeof(uint));
		}
		
		protected override void CalcHP_Core() {

			//[2008ACAA002] 選定＆診療行為特殊算定の限度額表示について　SCRifの変更漏れ対応
			//1:診療報酬明細書共通レセプトコンピュータ則ﾚﾃﾞｽｺﾝﾋﾟｭｰﾀ則・ｲﾝﾀｰ･ｲﾝﾀｰｼｽﾃﾑ間電子情報交換準則(厚労省告示第422号)
			SET_ALGO_HOKEN_LOC( GET_HOKEN_REC(rec) );
			
			// GetMukouArr is evaluated first as an argument, so the list passed holds every value
			// from 1 to 255 except the six HokenDefined values, followed by 0.
			SBL_MUKOU_KO_LC_SHOHOU_ID3(rec, logic,          //負担金          法別番号
										  992, 					//ﾚｾﾌﾟﾄ情報 
										  (new uint[]{5894, 0}), //公費ID                        //本人
										  GetMukouArr(new uint[]{(uint)SBLBase.HokenDefined.TOUSHI,(uint)SBLBase.HokenDefined.TAN_TOU,(uint)SBLBase.HokenDefined.TAN_SONOTA,(uint)SBLBase.HokenDefined.ZOU_SHO,(uint)SBLBase.HokenDefined.ZOU_NOU,(uint)SBLBase.HokenDefined.ZOU_KETU}),
										  5,                          //点数種別1110診療報酬明細
										  0,0,0,0,0);
								//0:検査            0:法別番号        0:公費ＩＤ            0:本人除く負担割合          0:労災公災を除く
									//0:年齢加算対象外
			if (HOKEN_LOC() != GET_HOKEN_REC(rec)) {
				SET_ALGO_REC( SRCH_HOKEN_LOC(rec) );
				rec = REC();
			}

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));

				MUKOU_KO_LC_ID3_REI_REIS(SBLBase.HokenDefined.R_1RAIIN,logic,  //負担金          法別番号
									 992, 					//ﾚｾﾌﾟﾄ情報 
									 (new uint[]{189, 0}), //公費ID                       //全年齢
									 (new uint[]{146, 0}), //公費ID                       //せん妄患者対策加算
									 (new uint[]{5893, 0}));

			// In this branch the first list puts the six excluded HokenDefined values ahead of
			// 189, whereas the other branch passes 189 alone. The 146 and 5893 lists are the same
			// in both branches.
			HOKEN_ELSE();

				MUKOU_KO_LC_ID3_REI_REIS(SBLBase.HokenDefined.R_1RAIIN,logic,  //負担金          法別番号
									 992, 					//ﾚｾﾌﾟﾄ情報 
									 (new uint[]{
											(uint)SBLBase.HokenDefined.TOUSHI,(uint)SBLBase.HokenDefined.TAN_TOU,(uint)SBLBase.HokenDefined.TAN_SONOTA,
											(uint)SBLBase.HokenDefined.ZOU_SHO,(uint)SBLBase.HokenDefined.ZOU_NOU,(uint)SBLBase.HokenDefined.ZOU_KETU,
											189, 0,
											}), //公費ID                       //照射加算
									 (new uint[]{146, 0}), //公費ID                       //せん妄患者対策加算
									 (new uint[]{5893, 0}));

			HOKEN_END_IF();
		}//public override void CalcHP()
	}
}
