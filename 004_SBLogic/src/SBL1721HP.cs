/*
 * Holds one COM-visible restriction logic that inspects the current record of the hoken array and
 * decides how it is settled. CalcHP_Core first runs a long sequence of HOKEN_IF brackets. Each one
 * searches the record through SBL_SEARCH_1_BY_LC for one code and, through SET_NUM, records three
 * working values: e_p, l_p (a TEN_JIDOUHOUGOU_KI value or a literal) and i_p. A final section then
 * chooses one settlement call from those values, the calculation date from GET_KEISAN_DATE, and
 * the current logic number. The other members either return fixed per-class data (the logic list,
 * an empty read-past list, the phase) or pass straight through to SBLBaseHP.
 */
namespace SBLogic
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using SBLBase;

    /// <summary>
    /// COM registration. The fixed Guid gives the class a stable identity for interop.
    /// ClassInterfaceType.None means no class interface is generated, so clients reach the object
    /// through the interfaces it implements, such as ISBLogicHP. AutomationProxy(false) asks that
    /// the automation marshaler not be used for it.
    /// </summary>
    [Guid("0b05039b-d873-47c0-86c6-14b9134f2341"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1721HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic identifiers in text form. GetLogicsHP converts them to numbers through
        /// ParseMyLogic on each call, so within this class this array is where a handled logic is
        /// added or dropped.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1721", "0-4970" };
        /// <summary>
        /// A zero-length array that ReadPast returns as is, so every caller receives this same
        /// empty instance.
        /// </summary>
        private string[] MyReadPast = new string[0];
        /// <summary>
        /// Phase reported by SBPhase; it stays at the shared default taken from HokenDefined.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1721HP()
        {
            // Empty constructor required for Interop assembly registration
        }
        #region ISBLogicHP メンバ

        /// <summary>
        /// Parses MyLogic again on every call instead of caching the result; the conversion itself
        /// is done by the inherited ParseMyLogic.
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
        }
        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        /// <summary>
        /// Passes oVT straight to SBLBaseHP.Init and adds no setup of its own.
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// The start and end of the validity window are whatever the base class reports; this class
        /// does not narrow them.
        /// </summary>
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
            return this.MySBPhase;
        }

        /// <summary>
        /// All four handles go to the base unchanged; the part specific to this class is
        /// CalcHP_Core below.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        #region ISBLogicメンバ
        /// <summary>
        /// 制限計算用論理です。
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Working values filled in by the brackets below. e_p either becomes an argument of
            // SBL_SANTEI_CK or is OR'd into the YUKOU_HI_TEN_LC_PRITY flags. l_p is the value
            // handed to SBL_SANTEI or SBL_SANTEI_CK and is also the test for the HO_MUKOU
            // fallback. i_p chooses between SBL_SANTEI_CODE_CK and YUKOU_HI_TEN_LC_PRITY.
            int e_p = 0;
            int i_p  = 0;
            int l_p = 0;
            // Holds the search code that is chosen by date further down, before the search that
            // uses it.
            UInt32 math = 0;
            
            
            // Starting values (e_p 32767, i_p and l_p 0). These are what the final section reads
            // if no bracket below writes the variables.
            this.SET_NUM(ref e_p, 32767);
            this.SET_NUM(ref i_p, 0);
            this.SET_NUM(ref l_p, 0);

            // Every bracket from here on has the same shape. SBL_SEARCH_1_BY_LC looks up one code
            // for this.rec with 6 as the next argument, HOKEN_EXIST turns the result into the
            // condition, and the SET_NUM calls inside write e_p, l_p and i_p. Because each bracket
            // writes the same three variables, the order of the brackets decides which values
            // reach the final section when several codes are found.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1852u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 4);
                // This nested search for 5907 passes 26 as its last two arguments, where the outer
                // searches pass 0. Inside it e_p moves from 4 to 10, and to 15 when the date also
                // lies between H1604_START_DATE and KEISAN_END_DATE.
                this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 5907u, 6, 0, 0, 0, 0, 0, 0, 0, 26, 26)));
                {
                    this.SET_NUM(ref e_p, 10);
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                    {
                        this.SET_NUM(ref e_p, 15);
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
                // l_p takes the KI2500 value and is then cleared to 0 for a record whose
                // SHOCHI_NCODE equals NCODE_JIDOUFUNGOUKI. On the final paths that test l_p, that
                // 0 leads to HO_MUKOU.
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // Same pattern for 1722, without the 5907 step: e_p is 4, raised to 6 inside the H1604
            // date range.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1722u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 4);
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.SET_NUM(ref e_p, 6);
                }
                this.HOKEN_END_IF();
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // 4971 repeats the 1852 bracket exactly, including the nested 5907 search and the 4,
            // 10, 15 progression of e_p.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 4971u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 4);
                this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 5907u, 6, 0, 0, 0, 0, 0, 0, 0, 26, 26)));
                {
                    this.SET_NUM(ref e_p, 10);
                    this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                    {
                        this.SET_NUM(ref e_p, 15);
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();

                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // For 1731, inside the H1604 range the NCODE_JIDOUFUNGOUKI test does not clear l_p. A
            // matching record keeps KI5500 with i_p 1, and any other record drops to KI2500 with
            // i_p 3. Outside that range l_p stays KI5500 and i_p is not written here.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1731u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 2);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                        this.SET_NUM(ref i_p, 1);//旧国保・任意継続
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 3);//国保
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // 1732 is handled exactly as 1731.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1732u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 2);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                        this.SET_NUM(ref i_p, 1);//旧国保・任意継続
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 3);//国保
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // 1853 sets e_p to 1 and switches l_p between KI5500 and KI2500 like 1731, but it
            // leaves i_p untouched, so i_p keeps whatever an earlier bracket wrote.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1853u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 1);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // Chooses the code for the next search. With the date in the range 0 to H8_START_DATE,
            // math becomes 1855; otherwise it becomes 4168. For example, a date inside that range
            // makes the following search look for 1855.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H8_START_DATE));
            {
                this.SET_NUM(ref math, 1855u);
            }
            this.HOKEN_ELSE();
            {
                this.SET_NUM(ref math, 4168u);
            }
            this.HOKEN_END_IF();

            // Searches with the code chosen by date. Its body follows the 1852 handling of l_p,
            // with e_p 1.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, math, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 1);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();
            // 1854 writes the literal 2700 into l_p instead of a TEN_JIDOUHOUGOU_KI value, and it
            // does not look at SHOCHI_NCODE.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1854u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 2);
                this.SET_NUM(ref l_p, 2700);
            }
            this.HOKEN_END_IF();
            // 1725 follows the 1731 pattern and then refines i_p from the parent record. OYA_REC()
            // gives the index of this record's parent in hoken, and a parent SHOCHI_NCODE of 3517,
            // 3518 or 4521 changes i_p.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1725u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 2);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                        this.SET_NUM(ref i_p, 1);//旧国保・任意継続
                        // A parent match on the NCODE_JIDOUFUNGOUKI side turns i_p from 1 into 2.
                        this.HOKEN_IF(this.hoken[this.hoken[this.rec].OYA_REC()].SHOCHI_NCODE() == 3517 || this.hoken[this.hoken[this.rec].OYA_REC()].SHOCHI_NCODE() == 3518 || this.hoken[this.hoken[this.rec].OYA_REC()].SHOCHI_NCODE() == 4521);
                        {
                            this.SET_NUM(ref i_p, 2);//旧国保・任意継続（出向）
                        }
                        this.HOKEN_END_IF();
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 3);//国保
                        // A parent match on the other side picks i_p by date, using a plain C# if
                        // rather than HOKEN_IF.
                        this.HOKEN_IF(this.hoken[this.hoken[this.rec].OYA_REC()].SHOCHI_NCODE() == 3517 || this.hoken[this.hoken[this.rec].OYA_REC()].SHOCHI_NCODE() == 3518 || this.hoken[this.hoken[this.rec].OYA_REC()].SHOCHI_NCODE() == 4521);
                        {
                            // The H2404 range is tested first, so a date that both ranges accept
                            // gets 5. A date outside both makes no SET_NUM call here, so i_p keeps
                            // the 3 written just above.
                            if (this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE))
                                this.SET_NUM(ref i_p, 5);//国保（出向）後期高齢者
                            else if (this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
                                this.SET_NUM(ref i_p, 4);//国保（出向）
                        }
                        this.HOKEN_END_IF();
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();
            // 4973 and the 1734 bracket after it use the 1852 handling of l_p with no date check,
            // with e_p 3 and 4 respectively.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 4973u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 3);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1734u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 4);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();
            // 1724 sets e_p to 3, raised to 4 inside the H1604 range. It writes KI2500 into l_p
            // without checking SHOCHI_NCODE, so l_p is not cleared to 0 here.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1724u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 3);
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 
                    HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.SET_NUM(ref e_p, 4);
                }
                this.HOKEN_END_IF();
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
            }
            this.HOKEN_END_IF();

            // 1723 is the 1731 pattern with e_p 3 and with i_p 4 on the non-matching side.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1723u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 3);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(),
                    HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                        this.SET_NUM(ref i_p, 1);//旧国保・任意継続
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 4);//国保
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // 1726, and 1727 after it, start l_p at KI2500 instead of KI5500 and use i_p 5 on the
            // non-matching side. Outside the H1604 range l_p stays KI2500.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1726u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 6);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                        this.SET_NUM(ref i_p, 1);//旧国保・任意継続
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 5);//国保
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 1727u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 6);
                this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                        this.SET_NUM(ref i_p, 1);//旧国保・任意継続
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 5);//国保
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

            // 14206, 14211 and 14232 set e_p and i_p to 100 with no date check. Only l_p depends
            // on SHOCHI_NCODE: KI5500 for a NCODE_JIDOUFUNGOUKI record and KI2500 otherwise.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14206u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//子の名称２
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14211u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//子の名称２
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14232u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//子の名称２
            // 14233 differs from its neighbours: e_p is 4, and i_p is 2 for a NCODE_JIDOUFUNGOUKI
            // record or 4 for any other record.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14233u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 4);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 2);//後期高齢者
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 4);//後期高齢者
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//子の名称２

            // Code 18000 is searched in both branches, but what a NCODE_JIDOUFUNGOUKI record
            // receives depends on the date. From H2204_START_DATE on it gets KI5500 and i_p 100;
            // before that, l_p and i_p are both 0. Other records get KI2500 and 100 either way.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                #region 2022/12月施行
                this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 18000u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    this.SET_NUM(ref e_p, 100);
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                        this.SET_NUM(ref i_p, 100);
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 100);
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
                #endregion
            }
            this.HOKEN_ELSE();
            {
                #region 2022/11月まで取れていた（子の名称１）
                this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 18000u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    this.SET_NUM(ref e_p, 100);
                    this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                    {
                        this.SET_NUM(ref l_p, 0);
                        this.SET_NUM(ref i_p, 0);
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                        this.SET_NUM(ref i_p, 100);
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
                #endregion
            }
            this.HOKEN_END_IF();
            #region 2023/09月取得
            // 18001, like 14830 and 14845 further down, gives a NCODE_JIDOUFUNGOUKI record 0 for
            // both l_p and i_p, and any other record KI2500 with 100. There is no date check.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 18001u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                    this.SET_NUM(ref i_p, 0);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();
            #endregion

            // 18020, 14828, 14829 and 14832 follow the 14206 pattern: e_p and i_p are 100, and l_p
            // is split by SHOCHI_NCODE.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 18020u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//任意継続子
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14828u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//任意継続子
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14829u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//任意継続子
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14830u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                    this.SET_NUM(ref i_p, 0);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14832u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14845u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, 0);
                    this.SET_NUM(ref i_p, 0);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//任意継続子
            // 14581 reverses the usual split. The NCODE_JIDOUFUNGOUKI record gets KI5500 and 100,
            // and any other record gets 0 for both l_p and i_p.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 14581u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, 0);
                    this.SET_NUM(ref i_p, 0);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//被保険者以外の者
            // 16696 again follows the 14206 pattern. As the last bracket, it is the one whose
            // writes come last before the final section.
            this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 16696u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                this.SET_NUM(ref e_p, 100);
                this.HOKEN_IF(this.hoken[this.rec].SHOCHI_NCODE() == HokenDefined.NCODE_JIDOUFUNGOUKI);
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI5500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_ELSE();
                {
                    this.SET_NUM(ref l_p, HokenDefined.TEN_JIDOUHOUGOU_KI2500());
                    this.SET_NUM(ref i_p, 100);
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();//第二子以降

            // Settlement. Within the H1604 range, logic 1721 is judged by l_p alone, while any
            // other logic number is routed by i_p either to a code check or to
            // YUKOU_HI_TEN_LC_PRITY. Outside that range every logic goes to SBL_SANTEI_CK. e_p is
            // read only by YUKOU_HI_TEN_LC_PRITY and SBL_SANTEI_CK.
            this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));//自動更新期間
            {
                this.HOKEN_IF(this.logic == 1721u);
                {
                    this.HOKEN_IF(l_p);
                    {
                        // this.rec is passed twice, together with the logic number, l_p and 1.
                        SBL_SANTEI(this.rec, this.rec, this.logic, l_p, 1);//金額によって判定
                    }
                    this.HOKEN_ELSE();
                    {
                        this.SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);//すべて無効
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_ELSE();
                {
                    // i_p is forwarded as an argument to SBL_SANTEI_CODE_CK along with the
                    // record's SHOCHI_ID3 and SHOCHI_NCODE. The values set above (1 to 5, or 100)
                    // therefore reach it unchanged.
                    this.HOKEN_IF(i_p);//併用でない
                    {
                        this.SBL_SANTEI_CODE_CK(this.rec, 6, 0, 0, 0, 0, i_p, this.logic, this.hoken[this.rec].SHOCHI_ID3(), this.hoken[this.rec].SHOCHI_NCODE(), 0);
                    }
                    this.HOKEN_ELSE();
                    {
                        // The branch taken when the HOKEN_IF(i_p) test fails. e_p is OR'd into the
                        // same int as the three HALGO flags, so its bits travel alongside them;
                        // with e_p 4, the argument is the three flags combined with 4.
                        this.YUKOU_HI_TEN_LC_PRITY(HokenDefined.R_1SHOHOU, this.logic, HokenDefined.HALGO_BY_ID_SUM | HokenDefined.HALGO_NO_HOKEN_CHECK | HokenDefined.HALGO_NO_ID_CHECK | e_p, 0);
                    }
                    this.HOKEN_END_IF();
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_ELSE();
            {
                // Outside the H1604 range i_p is not read. e_p and l_p go to SBL_SANTEI_CK, and
                // l_p also decides whether the HO_MUKOU fallback is taken.
                this.HOKEN_IF(l_p);
                {
                    //総合判定条件判定
                    this.SBL_SANTEI_CK(this.rec, 6, 0, 0, 0, 0, e_p, this.logic, l_p);
                }
                this.HOKEN_ELSE();
                {
                    this.SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);//すべて無効
                }
                this.HOKEN_END_IF();
            }
            this.HOKEN_END_IF();

        }
        #endregion
    }
}
