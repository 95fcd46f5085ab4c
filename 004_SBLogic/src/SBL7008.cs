/*
 * Declares a COM-visible logic class that has one logic pattern, no past-read entries and an empty
 * calculation step. Init, STARTDATE, ENDDATE and CalcHP forward unchanged to SBLBaseHP, and
 * SBPhase returns the default phase constant. GetLogicsHP is the only method that supplies
 * class-specific data, which it does through the inherited ParseMyLogic.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms; 
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL7008 の概要の説明です。
    /// </summary>
	[Guid("840a68f2-b2b1-4526-b44d-9e2902101b7f")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL7008 : SBLBaseHP, ISBLogicHP
    {
        //-Defined Data Area---------------------------------

        //ＣＨ処理パターン
        private string[] MyLogic = { "0-7008" };
		
		/// <summary>
		/// This is an empty array rather than null, so ReadPast callers receive zero entries and
		/// can iterate over it without a null check.
		/// </summary>
		private string[] MyReadPast = {};

        /// <summary>
        /// This is the default phase constant, which SBPhase returns unchanged.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //ここまで-Defined Data Area---------------------------------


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
            // All initialization from oVT is done by the base class.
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
		/// ロジック読み出し
		/// </summary>
		/// <returns></returns>
        public override uint[] GetLogicsHP()
        {//有効なロジックを読み出す為のもの
            // The single pattern string is converted by the base ParseMyLogic.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// This body is empty, so no record is checked or scored here.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
		
		public override String[] ReadPast()
		{
			// This returns the same empty array instance on every call.
			return MyReadPast;
		}





    }//ここまでＳＢＬ７００８クラス


}//ここまで名前空間SBLogic
