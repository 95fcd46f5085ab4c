/*
 * Mirrors SBLBasePH step for step under Kowake names. The constructor loads the shared
 * HokenDefined.GS only while it is null. CalcPHKowake saves the host parameters and the current
 * CHokenElement handle on ParamStack, repoints CHokenElement and CPerson at this object and runs
 * CalcPHKowake_Core. Its finally block then pops the pack, restores the saved handle, recreates
 * hoken and logs a non-zero HOKEN_IF counter. A change to this call sequence in one class has no
 * effect on the other.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using SBLBase;

namespace SBLBase
{
    [ComVisible(false)]
    public abstract class SBLBasePHKowake : HokenMacroCall
    {
        protected CHokenPtr hoken;
        /// <summary>
        /// 処理
        /// </summary>
        protected abstract void CalcPHKowake_Core();

        public SBLBasePHKowake()
        {
            // The same static check-then-set as in the other bases: the first constructor to see
            // GS as null loads the settings for all of them.
            if (HokenDefined.GS == null)
            {
                HokenDefined.GS = new GlobalSettings();
                HokenDefined.GS.ReadDrsIni();
            }
        }

        public virtual void Init(object[] oVT)
        {
            INIT(oVT);
        }

        public virtual UInt32[] GetLogicsPHKowake()
        {
            UInt32[] temp = new UInt32[0];
            return temp;
        }

        public virtual System.String[] ReadPast()
        {
            System.String[] temp = new System.String[0];
            return temp;
        }
        
        public virtual Int16 SBPhase()
        {
            return HokenDefined.SBPHASE_DEFAULT;
        }

        /// <summary>
        /// SBLogicから呼ばれる
        /// 以後の保健マクロ呼び出し用の下準備
        /// GetLogicsPHKowake()でロジックを取得できた場合に呼ばれ、hokenが使えるようになる
        /// </summary>
        public virtual void CalcPHKowake(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            try
            {
                // The last argument saves the current CHokenElement.hd, which is read back as
                // obj.hd in finally. Push must succeed before the core runs.
                ParamStack.Push(new PackObj(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf, 1, 0, CHokenElement.hd));
                CHokenElement.Init(this);
                CPerson.Init(this);

                hoken = new CHokenPtr();

                CalcPHKowake_Core();
            }
            catch (Exception e)
            {
                // Exceptions are logged with their stack trace and swallowed, so the finally block
                // still restores state and the caller returns normally.
                DgLLogPrinter.OutputMsg(ToString() + e.Message +"\r\n"
                    + e.StackTrace, DgLLogLvl.CER);
            }
            finally
            {
                PackObj obj;
                // This pop pairs with the push at the start of try and runs on both the normal and
                // the exception path.
                obj = (PackObj)base.ParamStack.Pop();
                CHokenElement.Init(obj.hd);
                CPerson.Init(obj.hd);

                // hoken is rebuilt only after CHokenElement and CPerson have been reset to the
                // saved handle.
                hoken = new CHokenPtr();

                // Unlike SBLBasePH, this message has no space before HOKEN_IF, so it runs straight
                // on from ToString().
                if (obj.hoken_if_counter != 0)
                    DgLLogPrinter.OutputMsg(ToString()
                        + "HOKEN_IF bracket is not correct:" 
                        + obj.hoken_if_counter.ToString(),
                        DgLLogLvl.CER);
            }
        }

        /// <summary>
        /// Both date methods return 0 unless a subclass overrides them.
        /// </summary>
        public virtual Int64 STARTDATE()
        {
            return 0;
        }

        public virtual Int64 ENDDATE()
        {
            return 0;
        }
    }
}
