/*
 * Exposes fields of a single person as typed properties whose getters and setters call
 * FI_GET_NUM_PERSON and FI_SET_NUM_PERSON on the IMCINF07 object from HokenDefined.GetHC07().
 * Unlike CHokenStatus, it passes no element index: each call carries only the structure from the
 * shared static HokenDefined and a fixed field number. As a result, every instance passes
 * identical arguments and sees the same values. Init must be called before any access. Getters
 * cast the call's result to the property's type, while setters pass the typed value through along
 * with HO_FLAG() as 1 or 0.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;

namespace SBLBase
{
    /// <summary>
    /// Hidden from COM clients, so only .NET callers use these properties.
    /// </summary>
    [ComVisible(false)]
    public class CPerson
    {
        /// <summary>
        /// Static and null until Init runs; any property access before that throws
        /// NullReferenceException at hd.PHALGO_STRUCT().
        /// </summary>
        static HokenDefined hd;
        /// <summary>
        /// Replaces the HokenDefined for every CPerson at once, since nothing is held per instance.
        /// </summary>
        public static void Init(HokenDefined in_hd)
        {
            hd = in_hd;
        }
        /// <summary>
        /// Field 0. The setter argument order is structure, flag, field number, value, while the
        /// getter takes only structure and field number.
        /// </summary>
        public uint k_no
        {
            get
            {
                // Converted with a single cast to uint, whereas ptoa goes through int first; if
                // the result is boxed, C# unboxes it only to its exact stored type and throws
                // InvalidCastException otherwise.
                return (uint)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    0);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    0,
                   value
                );
            }
        }
        /// <summary>
        /// Field 1; a null result stays null through the (String) cast, so callers must allow for
        /// null rather than expect an empty string.
        /// </summary>
        public String userno
        {
            get
            {
                return (String)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    1);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    1,
                   value
                );
            }
        }
        /// <summary>
        /// Field 2, read and written as a string in the same way as userno.
        /// </summary>
        public String name
        {
            get
            {
                return (String)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    2);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    2,
                   value
                );
            }
        }
        /// <summary>
        /// Field 3.
        /// </summary>
        public String furigana
        {
            get
            {
                return (String)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    3);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    3,
                   value
                );
            }
        }
        /// <summary>
        /// Field 4; it is handled as a string, so any formatting is kept as the call returns it.
        /// </summary>
        public String tel
        {
            get
            {
                return (String)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    4);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    4,
                   value
                );
            }
        }
        /// <summary>
        /// Field 5.
        /// </summary>
        public String yuubinbangou
        {
            get
            {
                return (String)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    5);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    5,
                   value
                );
            }
        }
        /// <summary>
        /// Field 6.
        /// </summary>
        public String jusho
        {
            get
            {
                return (String)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    6);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    6,
                   value
                );
            }
        }
        /// <summary>
        /// Field 7; the getter casts to int and then to uint, so in the default unchecked context a
        /// negative int wraps, for example -1 becomes 4294967295.
        /// </summary>
        public uint ptoa
        {
            get
            {
                return (uint)(int)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    7);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    7,
                   value
                );
            }
        }
        /// <summary>
        /// Field 8, narrowed to byte on read.
        /// </summary>
        public byte sex
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    8);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    8,
                   value
                );
            }
        }
        /// <summary>
        /// Field 9.
        /// </summary>
        public byte fa_f
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    9);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    9,
                   value
                );
            }
        }
        /// <summary>
        /// Field 10.
        /// </summary>
        public byte fa
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    10);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    10,
                   value
                );
            }
        }
        /// <summary>
        /// Field 11; the getter casts to byte and then to SByte, so in the default unchecked
        /// context byte values above 127 come back negative, for example 200 becomes -56 and 255
        /// becomes -1. The setter passes the sbyte unchanged.
        /// </summary>
        public SByte bath_year
        {
            get
            {
                return (SByte)(byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    11);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    11,
                   value
                );
            }
        }
        /// <summary>
        /// Field 12.
        /// </summary>
        public byte bath_month
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    12);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    12,
                   value
                );
            }
        }
        /// <summary>
        /// Field 13.
        /// </summary>
        public byte bath_day
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    13);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    13,
                   value
                );
            }
        }
        /// <summary>
        /// Field 14.
        /// </summary>
        public byte sick_ct
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    14);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    14,
                   value
                );
            }
        }
        /// <summary>
        /// Field 16; the field numbers used here are not contiguous, so a new property's number
        /// must be checked against the ones already taken.
        /// </summary>
        public byte ho_ct
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    16);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    16,
                   value
                );
            }
        }
        /// <summary>
        /// Field 19.
        /// </summary>
        public byte koku
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    19);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    19,
                   value
                );
            }
        }
        /// <summary>
        /// Field 21.
        /// </summary>
        public byte nyuin_f
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    21);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    21,
                   value
                );
            }
        }
        /// <summary>
        /// Field 22, the only field read as a signed int; it is cast directly with no narrowing.
        /// </summary>
        public int year
        {
            get
            {
                return (int)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    22);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    22,
                   value
                );
            }
        }
        /// <summary>
        /// Field 23.
        /// </summary>
        public byte month
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    23);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    23,
                   value
                );
            }
        }
        /// <summary>
        /// Field 24, the highest field number this class uses.
        /// </summary>
        public byte days
        {
            get
            {
                return (byte)((IMCINF07)HokenDefined.GetHC07()).FI_GET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    24);
            }
            set
            {
                ((IMCINF07)HokenDefined.GetHC07()).FI_SET_NUM_PERSON(
                    hd.PHALGO_STRUCT(),
                    hd.HO_FLAG() ? 1 : 0,
                    24,
                   value
                );
            }
        }
    }

}
