/*
 * Base class for the point-calculation servers. The constructor loads the global settings once per
 * process. CalcHP pushes a PackObj of its call parameters onto ParamStack and rebinds
 * CHokenElement and CPerson to this server. It then caches the record, logic and pair fields,
 * optionally logs the call, and runs the derived CalcHP_Core. The finally block checks that the
 * HOKEN_IF brackets balanced, pops the stack and restores the previous binding, so nested calls
 * unwind in order. The virtual methods return empty or zero defaults for derived servers to
 * override.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLBase
{
    [ComVisible(false)]
    public abstract class SBLBaseHP : HokenMacroCall
    {
        /// <summary>
        /// GS is static, so only the first instance reads the INI file. Later instances reuse the
        /// same settings.
        /// </summary>
        public SBLBaseHP()
        {
            //他から使用されるインスタンスは設定読み込みを行わない
            //前提条件：他アプリでINIファイルは更新しない
            if (SBLBase.HokenDefined.GS == null)
            {
                SBLBase.HokenDefined.GS = new GlobalSettings();
                SBLBase.HokenDefined.GS.ReadDrsIni();
            }
        }

        /// <summary>
        /// サーバへのログアウトログ
        /// </summary>
        public void LogOutServer(uint logic, uint cvisit)
        {
            CPerson per = new CPerson();

            int year, month, day;
            re_cvisit(cvisit, out year, out month, out day);

            // The dllName label gets the assembly's file name, and the serverName label gets the
            // runtime type name.
            string assemblyname = Path.GetFileName(this.GetType().Assembly.Location);
            string dllname = this.GetType().Name;

            // The year is offset from 1900 and the month and day are zero-padded. For example,
            // 121/4/1 prints as 2021/04/01.
            string raiin = string.Format("pidnum={0} raiin={1}/{2:D2}/{3:D2}(comeh={4}) dllName={5} serverName={6}",
                                  per.k_no, year + 1900, month, day, cvisit, assemblyname, dllname);

            DgLLogPrinter.OutputMsg(raiin, DgLLogLvl.CER);
        }

        /// <summary>
        /// このサーバのロジックで使用しているサーバロジックリストすべて
        /// </summary>
        /// <returns></returns>
        public virtual uint[] GetLogicsHP()
        {
            return new uint[] {  };
        }

        public virtual string[] ReadPast()
        {
            return new string[] { };
        }

        /// <summary>
        /// 開始：0(デフォ)、完了：1、ロジック：2 指定
        /// </summary>
        /// <returns></returns>
        public virtual short SBPhase()
        {
            return SBPHASE_DEFAULT;
        }

        /// <summary>
        /// 点数計算実行
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public virtual void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            try
            {
                // The PackObj keeps the current CHokenElement.hd, so the finally block can restore
                // it after this call.
                PackObj tmp = new PackObj(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf, 1, 0, CHokenElement.hd);
                ParamStack.Push(tmp);
                CHokenElement.Init(this);
                CPerson.Init(this);

                // These fields are refreshed on every call for CalcHP_Core to use, and hoken is
                // recreated again in finally.
                hoken = new CHokenPtr();
                rec = REC();
                logic = GetChildLogic();
                oya_logic = GetParentLogic();

                pair = GetLogicPair();
                oya_pair = GetParentPair();

                if (GS.SBL_SERVER_LOGOUT == 1)
                {
                    LogOutServer(logic, hoken[rec].comeh_no);
                }

                CalcHP_Core();
            }
            catch (Exception ex)
            {
                string serverName = ToString();
                // Every exception is logged and then swallowed, so the caller sees a normal
                // return. Only MissingMethodException also shows a dialog.
                DgLLogPrinter.OutputMsg(hoken[REC()].person_no + " " + hoken[REC()].year + "/" + hoken[REC()].month + "/" + hoken[REC()].day + " " + serverName + ex.Message + "\r\n" + ex.StackTrace, DgLLogLvl.CER);

                //サーバーの変更が必要なインターフェース忘れ対応
                if (ex is System.MissingMethodException)
                {
                    int year = this.hoken[this.REC()].year + 1900;
                    string msg2 = "患者番号:" + this.hoken[this.REC()].person_no.ToString() + " " + year.ToString() + "/" +
                                  this.hoken[this.REC()].month.ToString() + "/" + this.hoken[this.REC()].day.ToString() + "(" + this.hoken[this.REC()].comeh_no.ToString() + ") " +
                                  serverName + "\r\nでエラーが発生しました。必要なインターフェースが足りません。\r\n正しく点数計算が行われない可能性があります。\r\n" +
                                  ex.ToString();

                    MessageBox.Show(msg2);
                }
            }
            finally
            {
                PackObj tmppack = (PackObj)ParamStack.Peek();
                // A nonzero hoken_if_counter means unbalanced HOKEN_IF brackets. It is only
                // logged.
                if (tmppack.hoken_if_counter != 0)
                {
                    DgLLogPrinter.OutputMsg(hoken[REC()].person_no + " " + hoken[REC()].year + "/" + hoken[REC()].month + "/" + hoken[REC()].day + " " + ToString() + "HOKEN_IF bracket is not correct:" + tmppack.hoken_if_counter, DgLLogLvl.CER);
                }
                // Popping before rebinding returns CHokenElement and CPerson to the caller's hd.
                // Then hoken is recreated against that binding.
                PackObj tmp = (PackObj)ParamStack.Pop();
                CHokenElement.Init(tmp.hd);
                CPerson.Init(tmp.hd);

                hoken = new CHokenPtr();
            }
        }

        public virtual void Init(object[] oVT)
        {
            INIT(oVT);
        }

        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns></returns>
        public virtual long STARTDATE()
        {
            return 0L;
        }

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns></returns>
        public virtual long ENDDATE()
        {
            return 0L;
        }

        /// <summary>
        /// INIT用の配列を取得する
        /// </summary>
        /// <returns></returns>
        public object[] GetInitObjects()
        {
            // The nine static handles are returned in a fixed order, HC01 to HC07, then GB01, then
            // SBLF.
            return new object[] {
                SBLBase.HokenDefined.HC01,
                SBLBase.HokenDefined.HC02,
                SBLBase.HokenDefined.HC03,
                SBLBase.HokenDefined.HC04,
                SBLBase.HokenDefined.HC05,
                SBLBase.HokenDefined.HC06,
                SBLBase.HokenDefined.HC07,
                SBLBase.HokenDefined.GB01,
                SBLBase.HokenDefined.SBLF
                 };
        }

        /// <summary>
        /// 点数計算
        /// </summary>
        protected abstract void CalcHP_Core();

        /// <summary>
        /// Set on each CalcHP call before CalcHP_Core runs.
        /// </summary>
        protected CHokenPtr hoken;
        protected int rec;
        protected uint logic;
        protected uint oya_logic;
        protected LogicPair pair;
        protected LogicPair oya_pair;
    }
}
