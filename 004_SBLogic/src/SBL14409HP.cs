/*
 * A COM-exposed SBLBaseHP subclass for "0-14409" with one ReadPast entry. Its rule branches on
 * whether a code-6182 record is found. If one is, it applies SBL_SANTEI_CK to the current record;
 * otherwise it writes HO_MUKOU for the record through SBL_JYOUTAI_KETUSTEI.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("0F3B093A-3DE4-48ef-B6F7-AD56DF84B33C")]
    public class SBL14409HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14409" };
        /// <summary>
        /// ReadPast returns this array itself, not a copy, so a caller writing into it changes what
        /// later calls see.
        /// </summary>
        private string[] MyReadPast = { "14409,月,12,1,14409,0,0,0,1" };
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

            // The eighth argument is R_MUKOU_MUSHI_REC, unlike the short three-argument searches
            // in the other classes.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6182, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))); //前提
            SBL_SANTEI_CK(rec, 2, 0, 0, 11, 96, 1, logic, hoken[rec].MASTER_TEN());

            HOKEN_ELSE();
            // Else branch: reached when the prerequisite search finds nothing.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();


        }


    }


}
