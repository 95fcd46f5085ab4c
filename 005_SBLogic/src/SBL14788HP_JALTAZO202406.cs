/*
 * Computes logic 0-14788 for the current record. It takes the master points and lets
 * SBL_NYUIN_GENGAKU, the two cm_H14Tokutei reductions and H30_NYUUIN_GENSAN adjust them in turn.
 * It then registers the result with SBL_SANTEI and applies a set of cm_ add-ons while cm_Gaihaku
 * returns false. GetLogicsHP, ReadPast and SBPhase return the fields, and Init, ENDDATE and CalcHP
 * pass straight to the base class.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL14788HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		private String[] MyLogic = { "0-14788" };
		private String[] MyReadPast = { "" };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// Ｌｏｇｉｃコードテーブル
		/// </summary>
		/// <returns>計算対象とするロジックのロジックコード</returns>
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照   3003経由で取得する
		/// </summary>
		/// <returns>sphaseが格納される変数の配列  空はのもあり</returns>
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 呼び出し時に一度だけ呼ばれます
		/// </summary>
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 計算処理の本体。corebonly()は未対応
		/// </summary>
		/// <param name="AlgoHandle">カレントのアルゴのハンドル</param>
		/// <param name="AlgoRec">カレントレコード</param>
		/// <param name="Algologic">何のロジック化</param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        protected override void CalcHP_Core()
        {
            Int32 mast, kyuusei;

            mast = MASTER_TEN(rec);
            // kyuusei keeps the master points from before the reduction. It takes the reduced mast
            // only when GS.SBL_NYUIN_GAIHAKU is 1 and SBL_NYUIN_GENGAKU actually changed the
            // value, and it is later passed to H30_NYUUIN_GENSAN as the last argument.
            kyuusei = mast;
            SBL_NYUIN_GENGAKU(rec, ref mast, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && kyuusei != mast);
            SET_NUM(ref kyuusei, mast);
            HOKEN_END_IF();

            // 特定入院基本料減算
            cm_H14TokuteiNyuinGensan(rec, ref mast);

            // 特定入院基本料注２の減算{注９準用}
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref mast, mast);
            // This runs after both cm_H14Tokutei steps, so it sees mast with their changes, while
            // kyuusei still holds the earlier value.
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref mast, kyuusei);
            // サンテイ登録
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // Registers mast after every reduction; a reduction moved below this line would be
            // left out of the registered points.
            SBL_SANTEI(rec, rec, logic, mast, 1);

            // The add-ons up to the matching HOKEN_END_IF are guarded by cm_Gaihaku returning
            // false for the final mast.
            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), mast) == false);
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());
            // 安全対策加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());
            HOKEN_END_IF();
        }
    }
}
