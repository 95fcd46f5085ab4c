/*
 * Exposes 24 numeric status values for one element as uint properties, each backed directly by a
 * call on the IMCINF07 object returned by HokenDefined.GetHC07(). The static Init must run first
 * to store the shared HokenDefined, whose PHALGO_STRUCT() and HO_FLAG() results go into every
 * call. Each instance is bound to one CHokenElement through its constructor. A getter passes the
 * structure, the element's GetIndex() and a fixed slot number from 0 to 23 to
 * FI_GET_NUM_HOKEN_STATUS. The matching setter passes the same values, plus HO_FLAG() as 1 or 0
 * and the new value, to FI_SET_NUM_HOKEN_STATUS. The class stores no status values itself, so
 * every read goes back to that object.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
namespace SBLBase
{
    /// <summary>
    /// Keeps the type out of COM type information even when the assembly is COM-visible, so it is
    /// reached only from .NET code.
    /// </summary>
    [ComVisible(false)]
    public class CHokenStatus
    {
        /// <summary>
        /// Shared by every instance and set only by Init; until Init runs it is null, and any
        /// property access throws NullReferenceException when hd.PHALGO_STRUCT() is evaluated.
        /// </summary>
        static HokenDefined hd ;
        /// <summary>
        /// Supplies the row through GetIndex() on every access; the index is not cached, so each
        /// call uses whatever the element reports at that moment.
        /// </summary>
        CHokenElement he;
        /// <summary>
        /// Must run before any property is used; because the field is static, a later call switches
        /// all existing instances to the new HokenDefined at once.
        /// </summary>
        public static void Init(HokenDefined in_hd)
        {
            hd = in_hd;
        }
        /// <summary>
        /// The element is stored without a check; a null element is accepted here and fails only on
        /// the first property access, when GetIndex() is called.
        /// </summary>
        public CHokenStatus(CHokenElement hein)
        {
            he = hein;
        }
        /// <summary>
        /// Slot 0; every property below follows the same pattern with its own slot number, and the
        /// getter and setter must use the same number so that a written value is read back from the
        /// same slot.
        /// </summary>
        public uint make_de_tukurareta
        {
            get
            {
                // GetHC07() is called and cast to IMCINF07 on every access; if the returned object
                // does not implement that interface, the cast throws InvalidCastException. The
                // call's result is returned with no further cast.
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    0);
            }
            // The argument order differs from the getter: the HO_FLAG() result, mapped to 1 for
            // true and 0 for false, sits between the structure and the element index, and the slot
            // number and value follow.
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    0,
                    value);
            }
        }
        /// <summary>
        /// Slot 1, read and written through the same pair of calls as slot 0.
        /// </summary>
        public uint total_de_tukurareta
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    1);
            }
            // HO_FLAG() is evaluated again on each write, so two writes can pass different flag
            // values if the shared HokenDefined changes between them.
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    1,
                    value);
            }
        }
        /// <summary>
        /// Slot 2; like every property here, each read makes a fresh call, so two reads in a row
        /// can differ if something writes in between.
        /// </summary>
        public uint total_no_taishou
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    2);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    2,
                    value);
            }
        }
        /// <summary>
        /// Slot 3.
        /// </summary>
        public uint tensuu_ga_keisansareta
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    3);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    3,
                    value);
            }
        }
        /// <summary>
        /// Slot 4; the setter only writes the number and triggers no other action in this class.
        /// </summary>
        public uint delete_sareta
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    4);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    4,
                    value);
            }
        }
        /// <summary>
        /// Slot 5.
        /// </summary>
        public uint okikae_no_taishou
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    5);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    5,
                    value);
            }
        }
        /// <summary>
        /// Slot 6.
        /// </summary>
        public uint okikae_de_tukurareta
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    6);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    6,
                    value);
            }
        }
        /// <summary>
        /// Slot 7.
        /// </summary>
        public uint query_make
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    7);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    7,
                    value);
            }
        }
        /// <summary>
        /// Slot 8.
        /// </summary>
        public uint ten_ga_kingaku
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    8);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    8,
                    value);
            }
        }

        /// <summary>
        /// Slot 9.
        /// </summary>
        public uint sample_yaku
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    9);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    9,
                    value);
            }
        }
        /// <summary>
        /// Slot 10; from here on the slot numbers reach two digits, but they are still passed as
        /// plain literals in the same argument position.
        /// </summary>
        public uint new_make
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    10);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    10,
                    value);
            }
        }
        /// <summary>
        /// Slot 11.
        /// </summary>
        public uint bunjou_uchizei
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    11);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    11,
                    value);
            }
        }
        /// <summary>
        /// Slot 12.
        /// </summary>
        public uint gekiyaku
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    12);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    12,
                    value);
            }
        }
        /// <summary>
        /// Slot 13.
        /// </summary>
        public uint tekizai
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    13);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    13,
                    value);
            }
        }
        /// <summary>
        /// Slot 14.
        /// </summary>
        public uint keiryou_kongou
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    14);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    14,
                    value);
            }
        }
        /// <summary>
        /// Slot 15.
        /// </summary>
        public uint jikaseizai
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    15);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    15,
                    value);
            }
        }
        /// <summary>
        /// Slot 16.
        /// </summary>
        public uint yoseizai
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    16);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    16,
                    value);
            }
        }
        /// <summary>
        /// Slot 17, the slot right after yoseizai.
        /// </summary>
        public uint yoseizai_keiryou
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    17);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    17,
                    value);
            }
        }
        /// <summary>
        /// Slot 18.
        /// </summary>
        public uint user_check
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    18);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    18,
                    value);
            }
        }
        /// <summary>
        /// Slot 19.
        /// </summary>
        public uint zaikei
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    19);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    19,
                    value);
            }
        }
        /// <summary>
        /// Slot 20.
        /// </summary>
        public uint genten_sareta
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    20);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    20,
                    value);
            }
        }
        /// <summary>
        /// Slot 21.
        /// </summary>
        public uint hdl_shouhizei
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    21);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    21,
                    value);
            }
        }
        /// <summary>
        /// Slot 22.
        /// </summary>
        public uint sashikaerareta
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    22);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    22,
                    value);
            }
        }
        /// <summary>
        /// Slot 23, the highest slot this class uses; each number from 0 to 23 appears in exactly
        /// one property.
        /// </summary>
        public uint daitaika
        {
            get
            {
                return ((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    he.GetIndex(),
                    23);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_HOKEN_STATUS(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    he.GetIndex(),
                    23,
                    value);
            }
        }

    }
}
