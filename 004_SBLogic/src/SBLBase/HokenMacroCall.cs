/*
 * Exposes macro statements as instance methods that forward to the SailBoatLib interfaces IMCINF01
 * to IMCINF04, reached by casting HC01, HC02, HC03 or HC04. Most methods follow one path: they
 * read context through PHALGO_STRUCT(), REC() and, for some, LOGIC(), RET_HO_FLAG() or
 * HOKEN_LOC(). They pass array arguments through InsertZeroUint or InsertZeroSByte, then call the
 * matching MI_ method and return its result or out values. The KASAN methods pass the current
 * record by ref and store whatever comes back with SET_ALGO_REC. Write-style calls guarded by
 * HO_FLAG() do nothing when it is false, and overloads taking double, float, long or UInt64 narrow
 * their arguments to int and delegate.
 */
using System;
using System.Data.Odbc;

namespace SBLBase
{
    public abstract partial class HokenMacroCall : HokenDefined
    {
        /// <summary>
        /// Count and sum come back only through the out parameters PCOUNT and PSUM, which the
        /// library call assigns; the method itself returns nothing.
        /// </summary>
        public void COUNT_SUM_CODE_ALL_SHOHOU( int HANI,  uint[] ID3,  uint[] NCODE,  out int PCOUNT,  out int PSUM )
        {
            //マクロ文宣言  COUNT_SUM_CODE_ALL_SHOHOU( HANI, ID3, NCODE, PCOUNT, PSUM )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        // The context values are read on every call rather than cached, so each library call
	        // sees the handle, record and flag current at that moment.
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();


            // ID3 and NCODE are replaced by InsertZeroUint's results before the call; reassigning
            // a parameter changes only the local reference, so the caller's own variables still
            // point at the arrays they passed.
            ID3 = InsertZeroUint(ID3);
            NCODE = InsertZeroUint(NCODE);
	        ((SailBoatLib.IMCINF02)HC02).MI_COUNT_SUM_CODE_ALL_SHOHOU( PHALGO_STRUCT, iREC, ret_ho_flag, HANI, ID3, NCODE,  out PCOUNT, out PSUM );
        }
        /// <summary>
        /// Same flow as COUNT_SUM_CODE_ALL_SHOHOU but calls the COMEHCT variant, which fills a
        /// third out value, PCOMEHCT, alongside PCOUNT and PSUM.
        /// </summary>
        public void COUNT_SUM_CODE_COMEHCT(int HANI, uint[] ID3, uint[] NCODE,	 out int PCOUNT, out int PSUM, out int PCOMEHCT)
        {
            //マクロ文宣言 COUNT_SUM_CODE_COMEHCT( HANI, ID3, NCODE, PCOUNT, PSUM, PCOMEHCT )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            ID3 = InsertZeroUint(ID3);
            NCODE = InsertZeroUint(NCODE);
            ((SailBoatLib.IMCINF02)HC02).MI_COUNT_SUM_CODE_COMEHCT(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, ID3, NCODE, out PCOUNT, out PSUM, out PCOMEHCT);
        }
        /// <summary>
        /// Only the algorithm handle and the current record reach the library here; its int result
        /// is returned unchanged.
        /// </summary>
        public int COUNT_SHINRYOU_DAYS()
        {
            //マクロ文宣言  COUNT_SHINRYOU_DAYS()
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_COUNT_SHINRYOU_DAYS(PHALGO_STRUCT, iREC);
        }
        /// <summary>
        /// SICK_KIND and COMEHNO are passed straight through with the current record, and the
        /// library's int answer is returned as is.
        /// </summary>
        public int CK_SICK_KIND(int SICK_KIND,int COMEHNO )
        {
            //マクロ文宣言 CK_SICK_KIND( SICK_KIND , COMEHNO )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CK_SICK_KIND(PHALGO_STRUCT, iREC, SICK_KIND, COMEHNO );
        }
        /// <summary>
        /// Narrower form of the COUNT_SUM calls: only an ID3 list goes through InsertZeroUint, and
        /// count and sum arrive through PCOUNT and PSUM.
        /// </summary>
        public void COUNT_SUM_ID3( int HANI, uint[] ID3, out int PCOUNT, out int PSUM )
        {
            //マクロ文宣言 COUNT_SUM_ID3( HANI, ID3, PCOUNT, PSUM )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();

            ID3 = InsertZeroUint(ID3);
	        ((SailBoatLib.IMCINF02)HC02).MI_COUNT_SUM_ID3(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, ID3, out PCOUNT, out PSUM);
        }
        /// <summary>
        /// Returns the count while the library's other result, LOC, reaches the caller as an out
        /// parameter; PCOUNT starts at 0, but as an out argument its final value comes from the
        /// library call.
        /// </summary>
        public int COUNT_ZAIKEI( int HANI, uint[] ID3, uint[] ZAIKEI, out int LOC )
        {
//            マクロ文宣言   COUNT_ZAIKEI( HANI, ID3, ZAIKEI, LOC)	請求ID検索、件数心数カウント

	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
            int PCOUNT = 0;

            ID3 = InsertZeroUint(ID3);
            ZAIKEI = InsertZeroUint(ZAIKEI);
            ((SailBoatLib.IMCINF02)HC02).MI_COUNT_ZAIKEI(PHALGO_STRUCT, iREC, HANI, ID3, ZAIKEI, out LOC, out PCOUNT);
          
            return PCOUNT;
        }

        /// <summary>
        /// Extends COUNT_ZAIKEI with TANNI and KCODE4 lists; all four arrays go through
        /// InsertZeroUint and are passed in the order the library takes them, so adding a list
        /// means converting it here too.
        /// </summary>
        public int COUNT_ZAIKEI_TANNI_KCODE4( int HANI, uint[] ID3, uint[] ZAIKEI, uint[] TANNI, uint[] KCODE4, out int LOC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
            int PCOUNT = 0;

            ID3 = InsertZeroUint(ID3);
            ZAIKEI = InsertZeroUint(ZAIKEI);
            TANNI = InsertZeroUint(TANNI);
            KCODE4 = InsertZeroUint(KCODE4);
            ((SailBoatLib.IMCINF02)HC02).MI_COUNT_ZAIKEI_TANNI_KCODE4(PHALGO_STRUCT, iREC, HANI, ID3, ZAIKEI, TANNI, KCODE4, out LOC, out PCOUNT);
          
            return PCOUNT;
        }
        /// <summary>
        /// STR is passed unchanged with the record and the RET_HO_FLAG() value; the KIRIKAE, 2 and
        /// OR_FLAG variants below share this shape and differ only in the library method and, for
        /// OR_FLAG, an extra FLAG argument.
        /// </summary>
        public int CHECK_USER( string STR )
        {
            //マクロ文宣言 CHECK_USER( STR )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_USER(PHALGO_STRUCT, iREC, ret_ho_flag, STR );
        }
        public int CHECK_USER_KIRIKAE( string STR)
        {
            //マクロ文宣言  CHECK_USER_KIRIKAE( STR )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_USER_KIRIKAE(PHALGO_STRUCT, iREC, ret_ho_flag, STR );
        }
        public int CHECK_USER_KIRIKAE2( string STR )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_USER_KIRIKAE2(PHALGO_STRUCT, iREC, ret_ho_flag, STR );
        }
        public int CHECK_USER2( string STR )
        {
            //マクロ文宣言  CHECK_USER2( STR )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_USER2(PHALGO_STRUCT, iREC, ret_ho_flag, STR );
        }
        /// <summary>
        /// FLAG sits between the RET_HO_FLAG() value and STR in the library's argument order; keep
        /// that order when editing either OR_FLAG method.
        /// </summary>
        public int CHECK_USER_OR_FLAG( int FLAG,  string STR)
        {
            //マクロ文宣言  CHECK_USER_OR_FLAG( FLAG, STR )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_USER_OR_FLAG(PHALGO_STRUCT, iREC, ret_ho_flag, FLAG, STR );
        }
        public int CHECK_USER_OR_FLAG_KIRIKAE(int FLAG,  string STR)
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_USER_OR_FLAG_KIRIKAE(PHALGO_STRUCT, iREC, ret_ho_flag, FLAG, STR );
        }
        /// <summary>
        /// The parameter iREC is a record number chosen by the caller, while the current record
        /// from REC() is held in ALGOREC; the library receives ALGOREC second and the caller's iREC
        /// third, so swapping them changes which record is checked.
        /// </summary>
        public int CHECK_LAST_SHOHOU( int iREC, int HANI )
        {
            //マクロ文宣言 CHECK_LAST_SHOHOU( REC者, HANI )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int ALGOREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_LAST_SHOHOU(PHALGO_STRUCT, ALGOREC, iREC, HANI );
        }
        /// <summary>
        /// Takes no arguments, so the result depends only on the current algorithm handle and
        /// record.
        /// </summary>
        public int CHECK_KOWAKE_HOKEN()
        {
            //マクロ文宣言 CHECK_KOWAKE_HOKEN()
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            return ((SailBoatLib.IMCINF02)HC02).MI_CHECK_KOWAKE_HOKEN(PHALGO_STRUCT, iREC);
        }
        /// <summary>
        /// LOC follows the RET_HO_FLAG() value in the call, and the int returned is the library's
        /// answer for that location.
        /// </summary>
        public int GET_HOBETU( int LOC )
        {
            //マクロ文宣言 GET_HOBETU( LOC )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            return ((SailBoatLib.IMCINF02)HC02).MI_GET_HOBETU(PHALGO_STRUCT, iREC, ret_ho_flag, LOC );
        }
        /// <summary>
        /// YAKKOU is an sbyte array, so it goes through InsertZeroSByte rather than InsertZeroUint
        /// to match the element type the library call takes.
        /// </summary>
        public int COUNT_YAKKOU( int HANI, uint[] ID3,  sbyte[] YAKKOU )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            ID3 = InsertZeroUint(ID3);
            YAKKOU = InsertZeroSByte(YAKKOU);
        	
            return ((SailBoatLib.IMCINF02)HC02).MI_COUNT_YAKKOU(PHALGO_STRUCT, iREC, HANI, ID3, YAKKOU );
        }

        /// <summary>
        /// Goes through the IMCINF04 interface; as with every cast in this file, the cast throws
        /// InvalidCastException when the object does not implement that interface.
        /// </summary>
        public int CHECK_KIKANNAI( int HANI, int LOC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            return ((SailBoatLib.IMCINF04)HC04).MI_CHECK_KIKANNAI(PHALGO_STRUCT, iREC, HANI, LOC );
        }
        /// <summary>
        ///  マクロexcel追加関数
        /// </summary>
        public int cm_check_kikannai(int HANI, int LOC)
        { 
            // Pure alias: same arguments in, same result out as CHECK_KIKANNAI.
            return CHECK_KIKANNAI(HANI, LOC);

        }
        /// <summary>
        ///  マクロexcel追加関数
        /// </summary>
        public void SET_JIKOKU_SETNOWTIME(int LOC, string str)
        {
            //現在時間を設定
            DateTime dt = DateTime.Now;
            // DateTime.Now is local time, so hour and minute follow the machine's time zone; at
            // 14:05 this calls SET_JIKOKU_SETVAL(LOC, str, 14, 5).
            SET_JIKOKU_SETVAL(LOC, str, dt.Hour, dt.Minute);

        }
        public void SET_JIKOKU_SETVAL(int LOC, string str, int hour, int minute)
        {
            // A new 64-byte array is zero-filled by C#, so every byte except the two set below
            // stays 0.
            byte[] j = new byte[64];

            // Hour goes to index 3 and minute to index 4, so 14:05 gives the buffer
            // 0,0,0,14,5,0,...; the byte casts mean callers passing their own hour and minute must
            // keep them within 0–255.
            j[3] = (byte)hour;
            j[4] = (byte)minute;
            // The buffer is handed over with the TANNI_JIKOKU2 kind through
            // SET_SUUJI_SHUSHOKU_SETVAL, so it is stored only when HO_FLAG() is true.
            SET_SUUJI_SHUSHOKU_SETVAL(LOC, HokenDefined.TANNI_JIKOKU2,str, j);

        }

        /// <summary>
        /// When HO_FLAG() is false this returns before reading any context or calling the library,
        /// so nothing is stored; SET_JIKOKU_SETVAL and SET_JIKOKU_SETNOWTIME inherit that guard.
        /// </summary>
        public void SET_SUUJI_SHUSHOKU_SETVAL(int LOC, int KIND, string STR, byte[]  pData)
        {
            //マクロ文宣言 SET_SUUJI_SHUSHOKU_SETVAL( LOC, KIND, STR, DATA )

            if (!HO_FLAG()) { return; }
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
	        ((SailBoatLib.IMCINF04)HC04).MI_SET_SUUJI_SHUSHOKU_SETVAL(PHALGO_STRUCT, iREC, ret_ho_flag, LOC, KIND, STR, pData );
        }
        /// <summary>
        /// HANI and a single uint LOGIC value, not an array, go to the library as given with the
        /// current record.
        /// </summary>
        public int GET_NOMIKATA_DAYS( int HANI, uint LOGIC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF04)HC04).MI_GET_NOMIKATA_DAYS(PHALGO_STRUCT, iREC, HANI, LOGIC );
        }
        /// <summary>
        /// Only the REIGAI list is converted by InsertZeroUint; HANI and LOGIC are scalars and pass
        /// through unchanged.
        /// </summary>
        public int CHECK_HYOUKA_HANI( int HANI, uint LOGIC, uint[] REIGAI )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        		
            REIGAI = InsertZeroUint(REIGAI);
            return ((SailBoatLib.IMCINF04)HC04).MI_CHECK_HYOUKA_HANI(PHALGO_STRUCT, iREC, HANI, LOGIC, REIGAI );
        }
        /// <summary>
        /// The rec argument is a record chosen by the caller and travels alongside the current
        /// REC() value; the three GET_ methods below use the same pair.
        /// </summary>
        public int IS_SHINRYOU(int rec)
        {
               //マクロ文宣言  IS_SHINRYOU(i)
                int PHALGO_STRUCT = this.PHALGO_STRUCT();
                int iREC = REC();
                int ret_ho_flag = RET_HO_FLAG();

                return ((SailBoatLib.IMCINF04)HC04).MI_IS_SHINRYOU(PHALGO_STRUCT, iREC, rec);
        }

        /// <summary>
        /// Returns the library's float without rounding or conversion.
        /// </summary>
        public float GET_HO_KANSAN(int rec)
        {
            //マクロ文宣言  GET_HO_KANSAN(i)
            int PHALGO_STRUCT = this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();
			
            return ((SailBoatLib.IMCINF04)HC04).MI_GET_HO_KANSAN(PHALGO_STRUCT,iREC, rec );
        }

        public float GET_SHOUHIZEI_RITU(int rec)
        {
            //マクロ文宣言 GET_SHOUHIZEI_RITU(i)
            int PHALGO_STRUCT = this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_GET_SHOUHIZEI_RITU(PHALGO_STRUCT, iREC, rec);
        }

        /// <summary>
        /// Unlike GET_SHOUHIZEI_RITU, the result here is an int.
        /// </summary>
        public int GET_SHOUHIZEI_HASUU(int rec)
        {
            //マクロ文宣言 GET_SHOUHIZEI_HASUU(i)
            int PHALGO_STRUCT = this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_GET_SHOUHIZEI_HASUU(PHALGO_STRUCT, iREC, rec);
        }

        /// <summary>
        /// Returns without effect when HO_FLAG() is false; otherwise LOGIC() joins the usual
        /// context values and is placed before the RET_HO_FLAG() value in the library's argument
        /// list.
        /// </summary>
        public void KASAN_SHOUHIZEI()
        {
            if (!HO_FLAG()) { return; }
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        ((SailBoatLib.IMCINF04)HC04).MI_KASAN_SHOUHIZEI(PHALGO_STRUCT, iREC, ilogic, ret_ho_flag);

        }
        /// <summary>
        /// FLAG, LOC and the count all come from the library's out parameters; the count is
        /// returned, while FLAG and LOC reach the caller directly.
        /// </summary>
        public int COUNT_SEIZAI_FLAG( int HANI, uint[] ID3, int SEIZAI_FLAG, int ZAIKEI_FLAG, uint[] ZAIKEI, out int FLAG, out int LOC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
            int PCOUNT = 0;

            ID3 = InsertZeroUint(ID3);
            ZAIKEI = InsertZeroUint(ZAIKEI);
            ((SailBoatLib.IMCINF04)HC04).MI_COUNT_SEIZAI_FLAG(PHALGO_STRUCT, iREC, HANI, ID3, SEIZAI_FLAG, ZAIKEI_FLAG, ZAIKEI, out FLAG, out LOC, out PCOUNT);

            return PCOUNT;
        }
        /// <summary>
        /// Same inputs and outputs as COUNT_SEIZAI_FLAG, routed to the library's second variant.
        /// </summary>
        public int COUNT_SEIZAI_FLAG2( int HANI, uint[] ID3, int SEIZAI_FLAG, int ZAIKEI_FLAG, uint[] ZAIKEI, out int FLAG, out int LOC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
            int PCOUNT = 0;

            ID3 = InsertZeroUint(ID3);
            ZAIKEI = InsertZeroUint(ZAIKEI);
           	
            ((SailBoatLib.IMCINF04)HC04).MI_COUNT_SEIZAI_FLAG2(PHALGO_STRUCT, iREC, HANI, ID3, SEIZAI_FLAG, ZAIKEI_FLAG, ZAIKEI, out FLAG, out LOC, out PCOUNT);
          
            return PCOUNT;
        }
        /// <summary>
        /// BYOUIN is a ushort and is passed as is after the RET_HO_FLAG() value.
        /// </summary>
        public int CHECK_TUKI5KAI_BYOUIN( ushort BYOUIN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF04)HC04).MI_CHECK_TUKI5KAI_BYOUIN(PHALGO_STRUCT, iREC, ret_ho_flag, BYOUIN );
        }

        /// <summary>
        /// Uses the IMCINF01 interface, while GET_KEISAN_DATE_ORG below uses IMCINF04; both take
        /// only the handle and current record.
        /// </summary>
        public int GET_KEISAN_DATE()
        {
            //マクロ文宣言  GET_KEISAN_DATE()
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF01)HC01).MI_GET_KEISAN_DATE(PHALGO_STRUCT, iREC );
        }
        public int GET_KEISAN_DATE_ORG()
        {
            //マクロ文宣言  GET_KEISAN_DATE_ORG()
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        return ((SailBoatLib.IMCINF04)HC04).MI_GET_KEISAN_DATE_ORG(PHALGO_STRUCT, iREC );
        }
        /// <summary>
        /// Tests iref against a half-open range in which sta is inclusive and end exclusive; the
        /// bounds may be given in either order.
        /// </summary>
        public bool CHECK_KEISAN_HANNI(int iref, int sta, int end)
        {
            // Reversed bounds are swapped first, so (5, 10, 3) becomes sta 3 and end 10 and
            // returns true.
            if (sta > end)
            {
                int a = sta;
                sta = end;
                end = a;
                    
            }

            // end is excluded, so iref 10 with bounds 3 and 10 returns false; equal bounds such as
            // (4, 4, 4) give false because no value is both >= 4 and < 4.
            if ((sta <= iref) && (iref < end))
            {
                return true;

            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Narrows all three long values to int and reuses the int version, so the comparison is
        /// done on 32-bit values and inputs should stay within int range.
        /// </summary>
        public bool CHECK_KEISAN_HANNI(long iref, long sta, long end)
        {
            return CHECK_KEISAN_HANNI((int)iref, (int)sta, (int)end);
        }
        /// <summary>
        /// Mixed form for an int reference with long bounds; the bounds are narrowed to int in the
        /// same way.
        /// </summary>
        public bool CHECK_KEISAN_HANNI(int iref, long sta, long end)
        {
            return CHECK_KEISAN_HANNI(iref, (int)sta, (int)end);
        }

        /// <summary>
        /// Returns 0 without calling the library when HO_FLAG() is false, so a 0 result does not
        /// tell the caller whether the flag was off or the library itself returned 0.
        /// </summary>
        public int YAKAN_KINMU_KANGO( int rec, int logic )
        {
            // マクロ文宣言 YAKAN_KINMU_KANGO( no, logic )
            if (!HO_FLAG()) { return 0; }

	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
            return ((SailBoatLib.IMCINF03)HC03).MI_YAKAN_KINMU_KANGO(PHALGO_STRUCT, iREC, rec, logic);

        }
        /// <summary>
        /// TEN is set to 0 before the HO_FLAG() check because an out parameter must be assigned on
        /// every return path; when the flag is off, the method gives 0 through both TEN and the
        /// return value.
        /// </summary>
        public int KANKORYOFORROUJIN(out int TEN)
        {
            //マクロ文宣言 KANKORYOFORROUJIN( TEN )
	        TEN = 0;
            if (!HO_FLAG()) { return TEN; }
            int PHALGO_STRUCT = this.PHALGO_STRUCT();
            int iREC = REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();

            // The library result is stored in TEN and the same value is returned, so callers can
            // use either one.
            TEN = ((SailBoatLib.IMCINF04)HC04).MI_KANKORYOFORROUJIN(PHALGO_STRUCT, iREC, ilogic, ret_ho_flag);

            return TEN;
        }
        /// <summary>
        /// Returns 0 early when HO_FLAG() is false; otherwise LOC and LOGIC follow the
        /// RET_HO_FLAG() value in the call.
        /// </summary>
        public int GETRONRIKEKKA( int LOC, uint LOGIC )
        {
            if (!HO_FLAG()) { return 0; }
            int PHALGO_STRUCT = this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_GETRONRIKEKKA(PHALGO_STRUCT, iREC, ret_ho_flag, LOC,LOGIC);
        }

        /// <summary>
        /// TENKI is converted by InsertZeroUint, while COMEHNO passes through as an int.
        /// </summary>
        public int CK_SICK_DATE_TENKI( int COMEHNO, uint[] TENKI )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            TENKI = InsertZeroUint(TENKI);
            return ((SailBoatLib.IMCINF04)HC04).MI_CK_SICK_DATE_TENKI(PHALGO_STRUCT, iREC, COMEHNO, TENKI );
        }
        public int GET_EHFLAG( ushort BYOUIN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_GET_EHFLAG(PHALGO_STRUCT, iREC, ret_ho_flag, BYOUIN);
        }

        /// <summary>
        /// LOC is the only input besides the handle and current record; GET_SHOUGAITEIDO_KUBUN
        /// below has the same shape.
        /// </summary>
        public int GET_YOUKAIGO_KUBUN( int LOC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            return ((SailBoatLib.IMCINF04)HC04).MI_GET_YOUKAIGO_KUBUN(PHALGO_STRUCT,iREC, LOC );
        }

        public int GET_SHOUGAITEIDO_KUBUN( int LOC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_GET_SHOUGAITEIDO_KUBUN(PHALGO_STRUCT, iREC, LOC);
        }

        /// <summary>
        /// PSUM is assigned the library's float result and that same value is returned, so the out
        /// parameter and the return value always match; LOGIC here is the caller's list, not
        /// LOGIC().
        /// </summary>
        public float TOUCH_TENSUU_IN_SHOHOU( int HANI, uint[] LOGIC, int MODE, int DAYS, int F_ROUND, out float PSUM )
        {
            //マクロ文宣言  TOUCH_TENSUU_IN_SHOHOU( HANI, LOGIC, MODE, DAYS, F_ROUND, PSUM )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();

            LOGIC = InsertZeroUint(LOGIC);
            PSUM = ((SailBoatLib.IMCINF04)HC04).MI_TOUCH_TENSUU_IN_SHOHOU(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, LOGIC, MODE, DAYS, F_ROUND);
            return PSUM;
        }
        /// <summary>
        /// Returns nothing; any effect happens inside the library call for the given HANI and
        /// converted LOGIC list.
        /// </summary>
        public void DELETE_SAMPLE_TEN( int HANI,  uint[] LOGIC )
        {
            //マクロ文宣言 DELETE_SAMPLE_TEN( HANI, LOGIC )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();

            LOGIC = InsertZeroUint(LOGIC);
            ((SailBoatLib.IMCINF04)HC04).MI_DELETE_SAMPLE_TEN(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, LOGIC);
        }
        /// <summary>
        /// Gated by HO_FLAG(), so nothing happens when it is false; DSPREC is the REC() value under
        /// another local name, and CHANGE_JIHI and CHANGE_KAIGO below repeat the same guard and
        /// argument order with a different library target.
        /// </summary>
        public void CHANGE_SHUHOKEN( int LOC )
        {
            //マクロ文宣言  CHANGE_SHUHOKEN( LOC )
            if (!HO_FLAG()) { return;}
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int DSPREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        ((SailBoatLib.IMCINF04)HC04).MI_CHANGE_SHUHOKEN(PHALGO_STRUCT, DSPREC, ret_ho_flag, LOC );
        }
        public void CHANGE_JIHI( int LOC )
        {
            //マクロ文宣言  CHANGE_JIHI( LOC )
            if (!HO_FLAG()) { return; }
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();

            ((SailBoatLib.IMCINF04)HC04).MI_CHANGE_JIHI(PHALGO_STRUCT, iREC, ret_ho_flag, LOC );
        }

        public void CHANGE_KAIGO( int LOC )
        {
            if (!HO_FLAG()) { return; }
            int PHALGO_STRUCT = this.PHALGO_STRUCT();
            int iREC = REC();
            int ret_ho_flag = RET_HO_FLAG();
        	
            ((SailBoatLib.IMCINF04)HC04).MI_CHANGE_KAIGO(PHALGO_STRUCT, iREC, ret_ho_flag, LOC);
        }
        /// <summary>
        /// Scores against a LOGIC list with COUNT and TEN; the overload below takes a double TEN
        /// and delegates here.
        /// </summary>
        public int SANTEI_CK( int HANI, int COUNT, uint[] LOGIC, int TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            LOGIC = InsertZeroUint(LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CK(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, TEN);
        }

        /// <summary>
        /// The double TEN is truncated toward zero, so 12.9 becomes 12 and -3.9 becomes -3.
        /// </summary>
        public int SANTEI_CK( int HANI, int COUNT, uint[] LOGIC, double TEN )
        {
            return SANTEI_CK(HANI, COUNT, LOGIC, (int)TEN);
        }

        /// <summary>
        /// STA_C and END_C are passed after TEN; the UInt64 overload below narrows them to int
        /// before delegating here, so they should fit in int range.
        /// </summary>
        public int SANTEI_CK_STAEND( int HANI, int COUNT, uint[] LOGIC, int TEN, int STA_C, int END_C )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            LOGIC = InsertZeroUint(LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CK_STAEND(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, TEN, STA_C, END_C);
        }
        public int SANTEI_CK_STAEND(int HANI, int COUNT, uint[] LOGIC, int TEN, UInt64 STA_C, UInt64 END_C)
        {
            return SANTEI_CK_STAEND(HANI, COUNT, LOGIC, TEN, (int)STA_C, (int)END_C);
        }
        /// <summary>
        /// BYOUIN_NO is taken as int and cast to uint for the library, so a negative value reaches
        /// it as a large unsigned number; -1, for instance, arrives as 4294967295.
        /// </summary>
        public int SANTEI_CK_WITH_BYOUINNO( int HANI, int COUNT, uint[] LOGIC, int TEN, int BYOUIN_NO )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            LOGIC = InsertZeroUint(LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CK_WITH_BYOUINNO(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, TEN, (uint)BYOUIN_NO);
        }
        /// <summary>
        /// TEN is accepted as double and truncated to int inside this method rather than through a
        /// separate overload.
        /// </summary>
        public int SANTEI_CK_HOKEN_CHIGAI_MUSHI( int HANI, int COUNT, uint[] LOGIC, double TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            LOGIC = InsertZeroUint(LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CK_HOKEN_CHIGAI_MUSHI(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, (int)TEN);
        }
        public int SANTEI_CK_REIGAI( int HANI, int COUNT, uint[] LOGIC, uint[] REIGAI_LOGIC, int TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            LOGIC = InsertZeroUint(LOGIC);

            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CK_REIGAI(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, REIGAI_LOGIC, TEN );
        }
        /// <summary>
        /// TEN and MAX_TEN arrive as long and are narrowed to int for the library, so both should
        /// lie within int range.
        /// </summary>
        public int SANTEI_CK_MAXTEN( int HANI, int COUNT, uint[] LOGIC, long TEN, long MAX_TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            LOGIC = InsertZeroUint(LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CK_MAXTEN(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, (int)TEN, (int)MAX_TEN);
        }
        /// <summary>
        /// Shares the HANI, COUNT and LOGIC argument shape of SANTEI_CK but calls a different
        /// library check and takes no TEN.
        /// </summary>
        public int YUKOU_MUKOU_CK( int HANI,  int COUNT, uint[] LOGIC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();

            LOGIC = InsertZeroUint(LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_YUKOU_MUKOU_CK(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC);
        }
        /// <summary>
        /// LOGIC and CODE_LOGIC are both converted, in that order, before the call.
        /// </summary>
        public int YUKOU_MUKOU_CK2( int HANI,  int COUNT, uint[] LOGIC, uint[] CODE_LOGIC)
        {
            //マクロ文宣言  YUKOU_MUKOU_CK2( HANI, COUNT, LOGIC, CODE_LOGIC )
            int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();

            LOGIC = InsertZeroUint(LOGIC);
            CODE_LOGIC = InsertZeroUint(CODE_LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_YUKOU_MUKOU_CK2(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, CODE_LOGIC);
        }
        public int SANTEI_CK_WITH_BUI( int HANI, int COUNT, uint[] LOGIC, int TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
            LOGIC = InsertZeroUint(LOGIC);
            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CK_WITH_BUI(PHALGO_STRUCT, iREC, ret_ho_flag, HANI, COUNT, LOGIC, TEN );
        }
        /// <summary>
        /// Takes single codes instead of a LOGIC list and adds LOGIC() from the context; ID3 is
        /// cast to byte and NCODE to uint, so ID3 must lie within 0–255 and NCODE must be
        /// non-negative for the library to see the caller's value.
        /// </summary>
        public int SANTEI_CODE_CK( int HANI, int COUNT, int ID3, int NCODE, int TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CODE_CK(PHALGO_STRUCT, iREC, ilogic, ret_ho_flag, HANI, COUNT, (byte)ID3, (uint)NCODE, TEN);
        }
        /// <summary>
        /// The double and float overloads both truncate TEN toward zero and call the int version,
        /// so 7.99 becomes 7.
        /// </summary>
        public int SANTEI_CODE_CK( int HANI, int COUNT, int ID3, int NCODE, double TEN )
        {
            //マクロ文宣言  SANTEI_CODE_CK( HANI, COUNT, ID3, NCODE, TEN )
            return SANTEI_CODE_CK(HANI, COUNT, ID3, NCODE, (int)TEN);
        }
        public int SANTEI_CODE_CK(int HANI, int COUNT, int ID3, int NCODE, float TEN)
        {
            //マクロ文宣言  SANTEI_CODE_CK( HANI, COUNT, ID3, NCODE, TEN )
            return SANTEI_CODE_CK(HANI, COUNT, ID3, NCODE, (int)TEN);
        }
        /// <summary>
        /// Same casts as SANTEI_CODE_CK, plus BYOUIN_NO cast to uint and passed last.
        /// </summary>
        public int SANTEI_CODE_CK_WITH_BYOUINNO( int HANI, int COUNT, int ID3, int NCODE, int TEN, int BYOUIN_NO )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CODE_CK_WITH_BYOUINNO(PHALGO_STRUCT, iREC, ilogic, ret_ho_flag, HANI, COUNT, (byte)ID3, (uint)NCODE, TEN, (uint)BYOUIN_NO);
        }
        /// <summary>
        /// TEN is long here and is narrowed to int in the call.
        /// </summary>
        public int SANTEI_CODE_CK_HOKEN_CHIGAI_MUSHI( int HANI, int COUNT, int ID3, int NCODE, long TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CODE_CK_HOKEN_CHIGAI_MUSHI(PHALGO_STRUCT, iREC, ilogic, ret_ho_flag, HANI, COUNT, (byte)ID3, (uint)NCODE, (int)TEN);
        }
        public int SANTEI_CODE_CK_WITH_BUI( int HANI, int COUNT, int ID3, int NCODE, int TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();

            return ((SailBoatLib.IMCINF04)HC04).MI_SANTEI_CODE_CK_WITH_BUI(PHALGO_STRUCT, iREC, ilogic, ret_ho_flag, HANI, COUNT, (byte)ID3, (uint)NCODE, TEN);
        }
        /// <summary>
        /// Goes through IMCINF01 with LOGIC() and the RET_HO_FLAG() value; the long and double
        /// overloads below narrow TEN to int first, and the double one truncates toward zero.
        /// </summary>
        public void SANTEI( int TEN )
        {
            //マクロ文宣言  SANTEI( TEN )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();

            ((SailBoatLib.IMCINF01)HC01).MI_SANTEI(PHALGO_STRUCT, iREC, ilogic, ret_ho_flag, TEN);
        }
        public void SANTEI(long TEN)
        {
            SANTEI((int)TEN);
        }
        public void SANTEI(double TEN)
        {
            SANTEI((int)TEN);
        }

        /// <summary>
        /// The LOGIC argument comes from the caller, is cast to uint and is not the LOGIC() context
        /// value; PRITY is passed last, and the double overload below truncates TEN toward zero.
        /// </summary>
        public void SANTEI_LOC( int LOGIC, int LOC, int TEN, int PRITY )
        {
            //マクロ文宣言 SANTEI_LOC( LOGIC, LOC, TEN, PRITY )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
	        int ret_ho_flag	    = RET_HO_FLAG();
        	
	        ((SailBoatLib.IMCINF03)HC03).MI_SANTEI_LOC(PHALGO_STRUCT, iREC, ret_ho_flag,(uint)LOGIC, LOC, TEN, PRITY );
        }
        public void SANTEI_LOC(int LOGIC, int LOC, double TEN, int PRITY)
        {
            SANTEI_LOC(LOGIC,LOC,(int)TEN,PRITY);
        }
        /// <summary>
        /// iREC is passed by ref so the library can change it, and SET_ALGO_REC stores the value it
        /// holds afterwards; dropping that step would discard any change the library made to the
        /// record. HOKEN_LOC() is read before the call and passed as its own argument.
        /// </summary>
        public void KASAN_CK_LOC( int HANI, int CT, int ID3, int NCODE, int TEN, int LOC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();
            int temp_hokenloc = HOKEN_LOC();
            ((SailBoatLib.IMCINF04)HC04).MI_KASAN_CK_LOC(PHALGO_STRUCT, ref iREC, ilogic, ret_ho_flag, temp_hokenloc, HANI, CT, (byte)ID3, (uint)NCODE, TEN, LOC);
            SET_ALGO_REC(iREC);
        }
        /// <summary>
        /// Same as KASAN_CK_LOC but adds iLOGIC, cast to uint and passed after iLOC; ilogic comes
        /// from LOGIC() while iLOGIC comes from the caller, and the two are separate arguments.
        /// </summary>
        public void KASAN_CK_LOC_LOGIC( int HANI, int CT, int ID3, int NCODE, int TEN, int iLOC, int iLOGIC )
        {
            //マクロ文宣言 KASAN_CK_LOC_LOGIC( HANI, CT, ID3, NCODE, TEN, iLOC, iLOGIC )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int temp_hokenloc = HOKEN_LOC();
            int ret_ho_flag = RET_HO_FLAG();
            ((SailBoatLib.IMCINF04)HC04).MI_KASAN_CK_LOC_LOGIC(PHALGO_STRUCT, ref iREC, ilogic, ret_ho_flag, temp_hokenloc, HANI, CT, (byte)ID3, (uint)NCODE, TEN, iLOC, (uint)iLOGIC);
            this.SET_ALGO_REC(iREC);
        }
        public void KASAN_CK_LOC_LOGIC(int HANI, int CT, int ID3, int NCODE, double TEN, int iLOC, int iLOGIC)
        {
            KASAN_CK_LOC_LOGIC(HANI, CT, ID3, NCODE, (int)TEN, iLOC, iLOGIC);
        }

        /// <summary>
        /// LOC is ref in both directions, so the caller's value goes in and the library may replace
        /// it; TEN is narrowed from long to int, and iREC is saved with SET_ALGO_REC after the
        /// call.
        /// </summary>
        public void KASAN_CK_AND_SETLOC( int HANI, int CT, int ID3, int NCODE, long TEN, ref int LOC )
        {
            //マクロ文宣言  KASAN_CK_AND_SETLOC( HANI, CT, ID3, NCODE, TEN, LOC )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int temp_hokenloc = HOKEN_LOC();
            int ret_ho_flag = RET_HO_FLAG();
            ((SailBoatLib.IMCINF04)HC04).MI_KASAN_CK_AND_SETLOC(PHALGO_STRUCT, ref iREC, ilogic, ret_ho_flag, temp_hokenloc, HANI, CT, (byte)ID3, (uint)NCODE, (int)TEN, ref LOC);
            this.SET_ALGO_REC(iREC);
        }
        /// <summary>
        /// Adapter for callers holding a long HANI and a uint LOC: LOC is copied to an int local,
        /// passed by ref and copied back, so the caller's uint sees any update, while HANI is
        /// narrowed to int.
        /// </summary>
        public void KASAN_CK_AND_SETLOC(long HANI, int CT, int ID3, int NCODE, long TEN, ref uint LOC)
        {
            int iLOC = (int)LOC;
            KASAN_CK_AND_SETLOC((int)HANI, CT, ID3, NCODE, TEN, ref iLOC);
            LOC = (uint)iLOC;
        }
        /// <summary>
        /// Goes through IMCINF02 and, unlike the other KASAN methods here, passes no HOKEN_LOC()
        /// value; iREC is still updated by ref and saved with SET_ALGO_REC, and the double overload
        /// truncates TEN toward zero.
        /// </summary>
        public void KASAN( int ID3, int NCODE, int TEN )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();
            ((SailBoatLib.IMCINF02)HC02).MI_KASAN(PHALGO_STRUCT, ref iREC, ilogic, ret_ho_flag, (byte)ID3, (uint)NCODE, TEN);
            this.SET_ALGO_REC(iREC);
        }
        public void KASAN(int ID3, int NCODE, double TEN)
        {
            KASAN(ID3, NCODE, (int)TEN);
        }
        /// <summary>
        /// Adds a location result to the KASAN write: LOC is ref so the library can set it, and the
        /// double and long overloads below narrow TEN to int before delegating here.
        /// </summary>
        public void KASAN_AND_SETLOC( int ID3, int NCODE, int TEN, ref int LOC )
        {
            //マクロ文宣言  KASAN_AND_SETLOC( ID3, NCODE, TEN, LOC )
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int temp_hokenloc = HOKEN_LOC();
            int ret_ho_flag = RET_HO_FLAG();

            ((SailBoatLib.IMCINF04)HC04).MI_KASAN_AND_SETLOC(PHALGO_STRUCT, ref iREC, ilogic, ret_ho_flag, temp_hokenloc, (byte)ID3, (uint)NCODE, TEN, ref LOC);
            this.SET_ALGO_REC(iREC);
        }
        public void KASAN_AND_SETLOC(int ID3, int NCODE, double TEN, ref int LOC)
        {
            KASAN_AND_SETLOC(ID3, NCODE, (int)TEN, ref LOC);
        }

        public void KASAN_AND_SETLOC(int ID3, int NCODE, long TEN, ref int LOC)
        {
            KASAN_AND_SETLOC(ID3, NCODE, (int)TEN, ref LOC);
        }
        /// <summary>
        /// TEN is long and is narrowed in the call; iLOGIC, cast to uint, is the caller's logic
        /// value and goes last after LOC.
        /// </summary>
        public void KASAN_AND_SETLOC_LOGIC( int ID3, int NCODE, long TEN, ref int LOC, int iLOGIC )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int ilogic = LOGIC();
            int temp_hokenloc = HOKEN_LOC();
            int ret_ho_flag = RET_HO_FLAG();
           
                ((SailBoatLib.IMCINF04)HC04).MI_KASAN_AND_SETLOC_LOGIC(PHALGO_STRUCT, ref iREC, ilogic, ret_ho_flag, temp_hokenloc, (byte)ID3, (uint)NCODE, (int)TEN, ref LOC, (uint)iLOGIC);
            
             this.SET_ALGO_REC(iREC);
        }

        /// <summary>
        /// ORGNO is cast to byte, so it must lie within 0–255; the record write-back through
        /// SET_ALGO_REC follows the same rule as the other KASAN methods.
        /// </summary>
        public void KASAN_ORGNO( int ID3, int NCODE, int TEN, int ORGNO )
        {
	        int PHALGO_STRUCT	= this.PHALGO_STRUCT();
	        int iREC			= REC();
            int temp_hokenloc = HOKEN_LOC();
            int ilogic = LOGIC();
            int ret_ho_flag = RET_HO_FLAG();
            ((SailBoatLib.IMCINF04)HC04).MI_KASAN_ORGNO(PHALGO_STRUCT, ref iREC, ilogic, ret_ho_flag, temp_hokenloc, (byte)ID3, (uint)NCODE, TEN, (byte)ORGNO);
            this.SET_ALGO_REC(iREC);
        }
    }
}
