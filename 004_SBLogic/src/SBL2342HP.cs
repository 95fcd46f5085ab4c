/*
 * Covers logic numbers 0-2342 and 0-2343 with one SBL_MUKOU_KO_LC call on the current record,
 * oya_logic and oya_logic + 1, whose remaining arguments depend on the calculation date. ReadPast
 * registers one entry naming 2343 and 2342. The other overrides return fixed settings or defer to
 * SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>
    /// 血尿,尿潜血４＋＋＋＋（上）減点（等級越え）
    /// </summary>
    [Guid("5ae1bf4b-2829-4c31-8a5d-a74126ccfa0a") /*uuidgen.exe で GUID を生成可能*/]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2342HP : SBLBaseHP, ISBLogicHP
    {
        // 実施したロジック番号
        private string[] MyLogic = { "0-2342", "0-2343" };
        // Past引数を使用する親ロジックを登録
        private string[] MyReadPast = { "2343,週,0,1,2342,0,0,0,1" };
        // １か月イベントの実施ステージを登録
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL2342HP()
        {
        }

        /// <summary>
        /// ロジック番号取得
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Past 引数使用の親ロジック取得
        /// </summary>
        /// <returns>親ロジックの登録</returns>
        public override string[] ReadPast()
        {
            // The single entry starts with 2343 and names 2342 in its fifth comma-separated field.
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 計算範囲の開始日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 計算範囲の終了日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実施ステージ取得
        /// </summary>
        /// <returns>実施ステージ</returns>
        public override short SBPhase()
        {
            // Always returns SBPHASE_DEFAULT, because MySBPhase is never reassigned.
            return MySBPhase;
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The arguments reach SBLBaseHP unchanged.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected override void CalcHP_Core()
        {
                
                    // Dates from H12_START_DATE to KEISAN_END_DATE use the argument 4 with zeros.
                    // The HOKEN_IF calls are ordinary statements, so both SBL_MUKOU_KO_LC lines
                    // run in C#, and the choice between them rests with HOKEN_IF and HOKEN_ELSE.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
                    SBL_MUKOU_KO_LC(rec,oya_logic,(oya_logic + 1),4, 0, 0, 0, 0, 0);
                    HOKEN_ELSE();
                    // Dates before that range pass 3, with the hex values 0x70 and 0x80 in place
                    // of two of the zeros.
                    SBL_MUKOU_KO_LC(rec,oya_logic,(oya_logic + 1),3, 0, 0x70, 0, 0x80, 0);
                    HOKEN_END_IF();
               

        }

    }
}
