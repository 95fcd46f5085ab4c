/*
 * Declares a COM-visible logic class that reports one logic pattern, one past-read entry and the
 * default phase, and leaves most of the work to SBLBaseHP. Init, STARTDATE, ENDDATE and CalcHP
 * only forward to the base class. The class-specific work is in the CalcHP_Core override, which
 * makes a single SBL_SANTEI_CK call for the current record. GetLogicsHP converts the MyLogic
 * strings into numeric logic codes through the inherited ParseMyLogic.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{
    /// <summary>
    ///  SBL1378HP の概要の説明です。
    /// </summary>
    [Guid("fa7eb672-4bc8-4dae-af60-5a0a7d764c9a")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1378HP : SBLBaseHP, ISBLogicHP
            {
        //-Defined Data Area---------------------------------

        //ＣＨ処理パターン
        private string[] MyLogic = { "0-1378" };

        /// <summary>
        /// ReadPast returns this single comma-separated entry as it is, and it is not parsed
        /// anywhere in this class.
        /// </summary>
        private string[] MyReadPast = { "1378,週,0,1,1378,0,0,0,1" };

        /// <summary>
        /// This is fixed at the shared default phase constant, and SBPhase returns it unchanged.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //ここまで-Defined Data Area---------------------------------


        /// <summary>
        /// ロジック読み出し
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {//有効なロジックを読み出す为のもの
            // The base ParseMyLogic decides how the pattern is parsed and what the resulting array
            // looks like; this class only supplies the pattern string.
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
        {
            // This returns the field's own array rather than a copy, so a caller that writes into
            // it changes what later calls return.
            return MyReadPast;
        }




        //  *************************************************************************************************
        //  *                                                                                               *
        //  *            Ｓｕｂ　Ｉｎｉｔ                                                                   *
        //  *                                                                                               *
        //  *************************************************************************************************
        /*!
        ********************************************************************************
        *  @brief     Inti処理
        *  @param[in]   IN  void           : none          
        *  @note  
        ********************************************************************************
        */
        public override void Init(object[] oVT)
        {
            // The base class handles all initialization from oVT, because every field in this
            // class has a fixed value.
            base.Init(oVT);
            return;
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



        /// <summary>
        /// This uses the inherited rec and logic members and the MASTER_TEN value of hoken[rec],
        /// together with the fixed numbers noted inside. A rec outside the bounds of hoken would
        /// throw at the index.
        /// </summary>
        protected override void CalcHP_Core()
        {

            //左脚"３，１１２"右脚"３，１２８"
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN());

        }



    }//ここまでＳＢＬ１３７８ＨＰクラス


}//ここまで名前空間SBLogic
