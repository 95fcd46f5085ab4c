/*
 * Builds the points for logic 4715 in iten, starting from MASTER_TEN(rec). iten is passed by
 * reference through SBL_NYUIN_GENGAKU and three cm_ reduction helpers, and the result is recorded
 * with SANTEI_CK. cm_H14_Over180DaysNyuinGengaku takes rec as an out argument, so all later code
 * works on the rec it writes. before_ten keeps the unreduced value, or the SBL_NYUIN_GENGAKU
 * result when SBL_NYUIN_GAIHAKU is 1. cm_Gaihaku uses before_ten to decide whether five cm_ add-on
 * helpers run.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    [Guid("bd210211-c417-4a63-9f74-3db18bc0055e"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4715HP : SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = { "0-4715" };

        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        // constructor
        public SBL4715HP()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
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
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            int before_ten = 0;
            int iten = 0;
            int iwaku = 0;
            iten = MASTER_TEN(rec);
            // Kept so the gaihaku test below can tell whether SBL_NYUIN_GENGAKU changed iten.
            before_ten = iten;
            SBL_NYUIN_GENGAKU(rec, ref iten, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE);

            //入院外で短期滞在療養（H18.10.1） 外泊時投薬料は減算しない
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(before_ten == iten));
            // Example: a master value of 500 reduced to 450 with the flag at 1 makes before_ten
            // 450, the value cm_Gaihaku later gets.
            SET_NUM(ref before_ten, iten);
            HOKEN_END_IF();

            // 特定入院料の減算（14年改定）
            cm_H14TokuteiNyuinGensan(rec, ref iten);
            // 特定入院料等の減算
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref iten, MASTER_TEN(rec));
            // 180日超入院の減算
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref iten, MASTER_TEN(rec)); //20070301

            // ●レセプトの算定日(診療年月日)が平14年10月01日以降の場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, HokenDefined.KEISAN_END_DATE));
            // 「５４７２」がある場合は伝票コード５をセットする。
            iwaku = LOCATE_LC(HokenDefined.R_1SHOHOU, 5472);
            // iwaku comes from LOCATE_LC on R_1SHOHOU, not from a search on rec. The inner test
            // calls SETDENCD_LOC only when GETDENCD_LOC(rec, 5) does not return 0.
            HOKEN_IF(HOKEN_EXIST(iwaku));
            HOKEN_IF(!(GETDENCD_LOC(rec, 5) == 0));
            SETDENCD_LOC(rec, 5);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Records iten after every reduction, with R_1DAY and a list holding only logic.
            // MASTER_TEN(rec) in the out-rec call above was read with the old rec, since the out
            // value is assigned inside that call.
            SANTEI_CK(HokenDefined.R_1DAY, 1, new uint[] { logic, 0 }, iten);

            //外泊時投薬料は薬剤管理指導料等は減算しない

            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), before_ten, HokenDefined.TRUE));

            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
        }
    }
}
