/*
 * An abstract base for PH rule classes built on HokenMacroCall. The constructor creates and loads
 * the shared HokenDefined.GS settings when they are still null. CalcPH pushes the host's
 * parameters onto ParamStack, points CHokenElement and CPerson at this object, builds a new hoken
 * and runs the subclass's CalcPH_Core. Whether or not that succeeds, the finally block pops the
 * pack, restores both to the saved handle and checks the HOKEN_IF counter. The other virtual
 * members return empty arrays, the default phase and zero dates.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using SBLBase;

namespace SBLBase
{
    [ComVisible(false)]
    public abstract class SBLBasePH : HokenMacroCall
    {
        protected CHokenPtr hoken;
        /// <summary>
        /// 処理
        /// </summary>
        protected abstract void CalcPH_Core();

        public SBLBasePH()
        {
            // GS is static and shared. Whichever base constructor first finds it null creates and
            // loads it, and every later instance reuses it without reading settings again.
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

        public virtual UInt32[] GetLogicsPH()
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
        /// GetLogicsPH()でロジックを取得できた場合に呼ばれ、hokenが使えるようになる
        /// </summary>
        public virtual void CalcPH(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            try
            {
                // The pack stores CHokenElement.hd before the repointing that follows, and the
                // finally block restores from that stored value. The 1 and 0 arguments are fixed.
                ParamStack.Push(new PackObj(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf, 1, 0, CHokenElement.hd));
                CHokenElement.Init(this);
                CPerson.Init(this);

                hoken = new CHokenPtr();

                CalcPH_Core();
            }
            catch (Exception e)
            {
                DgLLogPrinter.OutputMsg(ToString() + e.Message + "\r\n"
                    + e.StackTrace, DgLLogLvl.CER);
            }
            finally
            {
                PackObj obj;
                // This pop pairs with the push at the start of try. Because it runs in finally,
                // the restore also happens after an exception in the core.
                obj = (PackObj)base.ParamStack.Pop();
                CHokenElement.Init(obj.hd);
                CPerson.Init(obj.hd);

                // hoken is recreated after CHokenElement and CPerson are reset to the saved
                // handle.
                hoken = new CHokenPtr();

                // The message reports unbalanced HOKEN_IF brackets when the pack's counter is not
                // zero after the core; this is logged only, with no other effect.
                if (obj.hoken_if_counter != 0)
                    DgLLogPrinter.OutputMsg(ToString()
                        +" HOKEN_IF bracket is not correct:"
                        +obj.hoken_if_counter.ToString(),
                        DgLLogLvl.CER);
            }
        }

        /// <summary>
        /// Both date methods default to 0 unless a subclass overrides them.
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
