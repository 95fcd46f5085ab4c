/*
 * For records whose NENREI() is under 15, scales id_sum by a percentage, passes it through
 * R4SHA5NYU, and hands it to KASAN under one of three CM_HOUSHASEN codes. The bands are tested in
 * order: IsSHINSEIJI records first, then NENREI under 3, under 6, and the rest. Each band uses a
 * higher percentage when the calculation date lies between H2804_START_DATE and KEISAN_END_DATE,
 * and a lower one otherwise.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("2AAE1A91-5AA4-4358-9CE8-C7E5532641A5")]
    public class SBL14848HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14848" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        //共通情報を初期化する
        public override uint[] GetLogicsHP()
        {

            return ParseMyLogic(MyLogic);

        }


        //前期取得情報を定義する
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

            HOKEN_IF(hoken[rec].NENREI() < 15); //15歳未満
            // Every branch scales this one variable. HOKEN_IF is a method call and cannot skip C#
            // statements, so each multiplication sits behind HO_FLAG(); without that guard the
            // rates would compound.
            double fee_kokuho = hoken[rec].id_sum;

            HOKEN_IF(hoken[rec].IsSHINSEIJI());

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            if (HO_FLAG())
            {
                // Example: an id_sum of 1000 gives 800 here, and 600 in the older-date branch
                // below.
                fee_kokuho = fee_kokuho * 80.0 / 100.0;
            }
            // KASAN receives the value after R4SHA5NYU, not the raw double.
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_SHINSEIJI, R4SHA5NYU(fee_kokuho));
            HOKEN_ELSE();
            if (HO_FLAG())
            {
                fee_kokuho = fee_kokuho * 60.0 / 100.0;
            }
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_SHINSEIJI, R4SHA5NYU(fee_kokuho));
            HOKEN_END_IF();

            // This test sits at the IsSHINSEIJI level inside the under-15 block. For 1000, this
            // band yields 500 in range or 300 before it.
            HOKEN_ELSE_IF(hoken[rec].NENREI() < 3);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            if (HO_FLAG())
            {
                fee_kokuho = fee_kokuho * 50.0 / 100.0;
            }
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_NYUYOJI, R4SHA5NYU(fee_kokuho));
            HOKEN_ELSE();
            if (HO_FLAG())
            {
                fee_kokuho = fee_kokuho * 30.0 / 100.0;
            }
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_NYUYOJI, R4SHA5NYU(fee_kokuho));
            HOKEN_END_IF();

            // For 1000 this band yields 300 in range, or 150 before it.
            HOKEN_ELSE_IF(hoken[rec].NENREI() < 6);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            if (HO_FLAG())
            {
                fee_kokuho = fee_kokuho * 30.0 / 100.0;
            }
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_YOJI, R4SHA5NYU(fee_kokuho));
            HOKEN_ELSE();
            if (HO_FLAG())
            {
                fee_kokuho = fee_kokuho * 15.0 / 100.0;
            }
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_YOJI, R4SHA5NYU(fee_kokuho));
            HOKEN_END_IF();

            // Remaining under-15 records: for 1000, 200 in range or 100 before it.
            HOKEN_ELSE();

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            if (HO_FLAG())
            {
                fee_kokuho = fee_kokuho * 20.0 / 100.0;
            }
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_SHONI, R4SHA5NYU(fee_kokuho));
            HOKEN_ELSE();
            if (HO_FLAG())
            {
                fee_kokuho = fee_kokuho * 10.0 / 100.0;
            }
            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_HOUSHASEN_SHONI, R4SHA5NYU(fee_kokuho));
            HOKEN_END_IF();

            // These two closes end the IsSHINSEIJI chain and then the under-15 block; opens and
            // closes must stay balanced.
            HOKEN_END_IF();
            HOKEN_END_IF();

        }


    }


}
