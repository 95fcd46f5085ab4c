/*
 * Declares a COM-visible logic class that has one logic pattern and one past-read entry, and whose
 * calculation step is empty. Init, STARTDATE, ENDDATE and CalcHP forward straight to SBLBaseHP,
 * and SBPhase reports the default phase constant. Because CalcHP_Core is blank, this class adds
 * nothing to the base beyond the values that GetLogicsHP and ReadPast hand back.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms; 
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL6414 の概要の説明です。
    /// </summary>
	[Guid("8E4A49E8-D000-4328-9B2C-F453B27BE1E2")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL6414 : SBLBaseHP, ISBLogicHP
    {
        //-Defined Data Area---------------------------------

        //ＣＨ処理パターン
        private string[] MyLogic = { "0-6414" };
		
		/// <summary>
		/// ReadPast returns this entry without parsing it, and it returns the same array instance
		/// on every call.
		/// </summary>
		private string[] MyReadPast = { "6414,日,0,1,14793,0,0,0,1" };

        /// <summary>
        /// This is the default phase constant, and SBPhase returns it unchanged.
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
            // All initialization from oVT is left to the base class, because this class holds only
            // fixed values.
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
            // The inherited ParseMyLogic converts the single-entry pattern list.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// This is left empty, so the class adds no record check or calculation of its own.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
		
		public override String[] ReadPast()
		{
			// This hands back the field itself, so any change a caller makes to the array shows up
			// in later calls.
			return MyReadPast;
		}





    }//ここまでＳＢＬ６４１４クラス


}//ここまで名前空間SBLogic
