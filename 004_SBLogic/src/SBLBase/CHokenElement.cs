/*
 * Exposes one row of a natively held table as a C# object whose properties read and write fields
 * through the IMCINF07 interface instead of holding values. Each element keeps only its row index.
 * Every property access fetches the interface from HokenDefined, passes the shared handle from the
 * static hd, and names the field by a fixed number. The static Init must run before any element is
 * used; it sets hd and initializes CHokenStatus. Predicate and alias methods build on those
 * properties, and several methods use CHokenPtr to look at neighbouring rows, for example to find
 * the first row of the same group.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLBase {
	/// <summary>
	/// CHokenElement の概要の説明です。
	/// </summary>
	[ComVisible( false )]
	public class CHokenElement {
		/// <summary>
		/// Shared by every instance and set through Init. Until it is set, any property access
		/// throws NullReferenceException, because each accessor calls hd.PHALGO_STRUCT().
		/// </summary>
		public static HokenDefined hd;

		/// <summary>
		/// Row number passed to every native get and set. The value -1, set by the parameterless
		/// constructor, means no row, and IS_SAME_SHOHOU checks for it.
		/// </summary>
		private int index;
		/// <summary>
		/// Created once per element with a back reference to it, and exposed through the status
		/// property.
		/// </summary>
		private CHokenStatus status1;

	#region コンストラクタ
		/// <summary>
		/// Leaves the element unbound (index -1) until SetIndex gives it a row; the status object
		/// is still created here.
		/// </summary>
		public CHokenElement() {
			index = -1;
			status1 = new CHokenStatus( this );
		}
		public CHokenElement( int index ) {
			this.index = index;
			status1 = new CHokenStatus( this );
		}

		/// <summary>
		/// Rebinds this element to another row without recreating status1, so later property reads
		/// go to the new row; no field values are copied.
		/// </summary>
		public void			SetIndex( int index )				{ this.index = index;		}
		public int			GetIndex()							{ return this.index;		}
	#endregion
	#region 静的メッソド
		/// <summary>
		/// Stores the shared HokenDefined and passes the same object to CHokenStatus.Init, so both
		/// classes work against one handle.
		/// </summary>
		public static void	Init( HokenDefined in_hd )			{ hd = in_hd; CHokenStatus.Init( in_hd );	}
	#endregion

		/// <summary>
		/// Returns the same status object for the element's whole lifetime, even after SetIndex
		/// changes the row.
		/// </summary>
		public CHokenStatus		status							{ get { return status1; }	}

		/// <summary>
		/// Each property below is a pass-through. The getter calls FI_GET_NUM_HOKEN with the
		/// handle, the row index and a fixed field number (0 here) and casts the result. The setter
		/// calls FI_SET_NUM_HOKEN with the same field number, the current HO_FLAG as 1 or 0, and
		/// the value. Nothing is cached, so every read is a fresh native call and sees writes made
		/// through other elements.
		/// </summary>
		public uint							person_no			{	get { return (uint)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 0 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 0, value );		}	}
		public uint							comeh_no			{	get { return (uint)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 1 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 1, value );		}	}
		public byte							year				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 2 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 2, value );		}	}
		public byte							month				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 3 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 3, value );		}	}
		public byte							day					{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 4 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 4, value );		}	}
		public byte							time				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 5 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 5, value );		}	}
		public byte							nyuin_year			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 7 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 7, value );		}	}
		public byte							nyuin_month			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 8 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 8, value );		}	}
		/// <summary>
		/// As the methods below read it, the low five bits hold the day of month (taken with % 32
		/// and &amp; 31), and the top three bits hold flags tested by IS_NYUIN_GAIHAKU,
		/// IS_NYUIN_KAISHI and IS_TAIIN_DAY.
		/// </summary>
		public byte							newin_day			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 9 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 9, value );		}	}
		public byte							age_year			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 10 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 10, value );		}	}
		public int							age_day				{	get { return (int)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 11 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 11, value );		}	}
		public byte							id_1				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 12 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 12, value );		}	}
		/// <summary>
		/// The (uint)(int) cast keeps the bit pattern, so a stored -1 reads back as 4294967295. The
		/// same pattern recurs in the other uint and ushort getters below; a ushort turns -1 into
		/// 65535.
		/// </summary>
		public uint							id_2				{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 13 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 13, value );		}	}
		public byte							id_3				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 14 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 14, value );		}	}
		public uint							id_3_5				{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 15 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 15, value );		}	}
		public string						id_3_5_c			{	get { return (string)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 16 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 16, value );		}	}
		public byte							id_4				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 17 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 17, value );		}	}
		public byte							id_sub_shohou_no	{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 18 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 18, value );		}	}
		public byte							id_4_5				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 19 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 19, value );		}	}
		public byte							id_ko				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 20 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 20, value );		}	}
		public byte							id_hogai			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 21 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 21, value );		}	}
		public uint							id_5				{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 22 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 22, value );		}	}
		public string						id_5_c				{	get { return (string)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 23 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 23, value );		}	}
		public uint							id_6				{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 24 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 24, value );		}	}
		public string						id_6_c				{	get { return (string)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 25 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 25, value );		}	}
		/// <summary>
		/// Read-only: there is no setter, so field 62 can only be read through this property. The
		/// same holds for id_10_org and id_11_org.
		/// </summary>
		public string						id_6_c_str			{	get { return (string)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 62 )  ; }		}
		public byte							id_7				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 26 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 26, value );		}	}
		public byte							id_8				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 27 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 27, value );		}	}
		public byte							id_9				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 28 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 28, value );		}	}
		public byte							id_10				{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 29 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 29, value );		}	}
		public byte							id_10_org			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 63 )  ; }		}
		public byte							id_10_seikyu		{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 65 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 65, value );		}	}
		/// <summary>
		/// The float fields come back as double and are narrowed to float, so any precision beyond
		/// float is lost on read.
		/// </summary>
		public float						id_11				{	get { return (float)(double)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 30 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 30, value );		}	}
		public float						id_11_org			{	get { return (float)(double)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 64 )  ; }		}
		public float						id_12				{	get { return (float)(double)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 31 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 31, value );		}	}
		public uint							id_13				{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 32 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 32, value );		}	}
		public float						id_14				{	get { return (float)(double)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 33 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 33, value );		}	}
		/// <summary>
		/// Declared long, but read through an int cast, so reads stay within the int range even
		/// though the setter passes a long.
		/// </summary>
		public long							id_sum				{	get { return (int)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 34 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 34, value );		}	}
		public uint							logic_code_org		{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 35 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 35, value );		}	}
		public byte							shohou_g_no			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 36 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 36, value );		}	}
		public byte							shohou_g_oya		{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 37 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 37, value );		}	}
		public uint							logic_code2			{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 38 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 38, value );		}	}
		public int							tabane_loc			{	get { return (int)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 39 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 39, value );		}	}
		public uint							resref_loc			{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 40 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 40, value );		}	}
		public uint							byouin_no			{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 41 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 41, value );		}	}
		public int							tentoyen			{	get { return (int)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 42 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 42, value );		}	}
		public float						genka				{	get { return (float)(double)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 43 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 43, value );		}	}
		public uint							doctor				{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 44 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 44, value );		}	}
		public byte							shinryouka			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 45 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 45, value );		}	}
		public byte							zangen_g_no			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 46 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 46, value );		}	}
		public byte							seq					{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 47 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 47, value );		}	}
		public float						id_futankin			{	get { return (float)(double)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 48 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 48, value );		}	}
		/// <summary>
		/// This array-valued field uses its own native calls. The getter allocates a uint Array of
		/// MAXHOHDL_SHOHOU entries and lets FI_GET_NUM_HOKEN_ID_HOHDL fill it by reference. It then
		/// copies the entries into a new uint[], so changing the returned array does not write
		/// back.
		/// </summary>
		public uint[]						id_hohdl			{ get { Array o = Array.CreateInstance( typeof( uint ), (int)HokenDefined.MAXHOHDL_SHOHOU );
																		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_GET_NUM_HOKEN_ID_HOHDL( hd.PHALGO_STRUCT(), index, ref o );
																		uint[] ret = new uint[ HokenDefined.MAXHOHDL_SHOHOU ];
																		for( int i = 0; i < HokenDefined.MAXHOHDL_SHOHOU; i++ ) { ret[i] = (uint)o.GetValue( i ); }
																		return ret;
																	  }
															// Copies exactly MAXHOHDL_SHOHOU entries from value.
															// A shorter array throws IndexOutOfRangeException, a
															// null array throws NullReferenceException, and
															// extra entries are ignored. Unlike the scalar
															// setters, this call passes no HO_FLAG.
															set		{ Array o = Array.CreateInstance( typeof( uint ), (int)HokenDefined.MAXHOHDL_SHOHOU );
																		for( int i = 0; i < HokenDefined.MAXHOHDL_SHOHOU; i++ ) { o.SetValue( value[i], i ); }
																		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_SET_NUM_HOKEN_ID_HOHDL( hd.PHALGO_STRUCT(), index, o );
																	  }
														}
		public ushort						id_fwork			{	get { return (ushort)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 50 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 50, value );		}	}
		public ushort						id_shu_shinryouka	{	get { return (ushort)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 51 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 51, value );		}	}
		public uint							id_yakuzaishi_code	{	get { return (uint)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 53 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 53, value );		}	}
		public uint							ku_dencd			{	get { return (uint)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 54 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 54, value );		}	}
		public string                       pKeisanKetsukaComment { get { return (string)((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 55 ); } set { ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_SET_NUM_HOKEN(hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 55, value); } }
		/// <summary>
		/// The getter narrows through byte, so only character codes 0 to 255 come back.
		/// </summary>
		public char                         ku_zoro               { get { return (char)(byte)((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_GET_NUM_HOKEN(hd.PHALGO_STRUCT(), index, 56); } set { ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_SET_NUM_HOKEN(hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 56, value); } }
		public byte							org_id_4			{	get { return (byte)		((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 57 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 57, value );		}	}
		public ushort						id_ittupoudays		{	get { return (ushort)(int)	((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 58 )  ; } set		{ ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07()))  .FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 58, value );		}	}
		public float                        id_shouhizei_gaku   { get { return (float)(double)((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_GET_NUM_HOKEN( hd.PHALGO_STRUCT(), index, 70 ); } set { ((SailBoatLib.IMCINF07)(HokenDefined.GetHC07())).FI_SET_NUM_HOKEN( hd.PHALGO_STRUCT(), hd.HO_FLAG() ? 1 : 0, index, 70, value ); } }

		/// <summary>
		/// id_9 == 0 marks a parent row, and IS_SHOCHI_DATA uses the same test; any non-zero id_9
		/// makes IS_SHOHOU_KO_DATA true.
		/// </summary>
		public bool IS_SHOHOU_OYA_DATA()						{	return id_9 == 0;												}
		public bool IS_SHOHOU_KO_DATA()							{	return id_9 != 0;												}
		public bool IS_SHOCHI_DATA()							{	return id_9 == 0;												}
		/// <summary>
		/// Reads id_9 twice, which means two native calls. True when id_9 lies in the inclusive
		/// range KUSURI_MIN to KUSURI_MAX.
		/// </summary>
		public bool IS_YAKUZAI_DATA()							{	return HokenDefined.KUSURI_MIN <= id_9 && id_9 <= HokenDefined.KUSURI_MAX;												}
		public bool IS_KASAN_DATA()								{	return id_9 == HokenDefined.CM_KASAN;							}
		/// <summary>
		/// Returns 1 or 0 rather than bool. It returns 1 only for a CM_KASAN row whose id_6 is at
		/// least 30000; for example, id_6 = 30000 gives 1 and 29999 gives 0.
		/// </summary>
		public int  IS_TOTAL()									{	if( id_9 == HokenDefined.CM_KASAN && 30000 <= id_6 )	return 1;
																	return 0;													}

		/// <summary>
		/// Any non-zero newin_day, whether from the day bits or the flag bits, counts as inpatient;
		/// IS_GAIRAI is true only for zero.
		/// </summary>
		public bool IS_NYUIN()									{	return newin_day != 0;											}
		public bool IS_GAIRAI()									{	return newin_day == 0;											}
		/// <summary>
		/// Shifting right by 5 leaves the top three bits, and shifting left by 1 moves them to bits
		/// 1 to 3, so masks 0x02, 0x04 and 0x08 test original bits 5, 6 and 7. Example: newin_day
		/// 0x45 becomes 2, then 4, so only IS_NYUIN_KAISHI is true, and the day part is 5.
		/// </summary>
		public bool IS_NYUIN_GAIHAKU()							{	return ( newin_day >> 5 << 1 & 0x02 ) != 0;							}
		public bool IS_NYUIN_KAISHI()							{	return ( newin_day >> 5 << 1 & 0x04 ) != 0;							}
		public bool IS_TAIIN_DAY()								{	return ( newin_day >> 5 << 1 & 0x08 ) != 0;							}

		/// <summary>
		/// NENREI and NICHIREI only widen age_year and age_day; IsSHINSEIJI combines the two.
		/// </summary>
		public int	NENREI()									{	return age_year;												}
		public int	NICHIREI()									{	return age_day;													}
		/// <summary>
		/// These compare the whole time byte for equality, whereas IS_YAKAN_SOUCHOU masks it to the
		/// low three bits first.
		/// </summary>
		public bool IS_TSUJYOU()								{	return time == 0;												}
		public bool IS_JIKANGAI()								{	return time == HokenDefined.JIKANGAI;							}
		public bool IS_KYUJITU()								{	return time == HokenDefined.KYUJITU;							}
		public bool IS_SHINYA()									{	return time == HokenDefined.SHINYA;								}
		public bool	IS_JIGAI_TOKUREI()							{	return time == HokenDefined.JIGAI_TOKUREI;						}
		/// <summary>
		/// True only when age_year is 0 and age_day is below 28, so age_day 27 qualifies and 28
		/// does not.
		/// </summary>
		public bool	IsSHINSEIJI()								{	if( NENREI() == 0 && NICHIREI() < 28 ) return true; return false;						}	// 新生児月齢28日以内
		public bool TANI_HOUR()									{	return id_10 == 20;												}
		/// <summary>
		/// MASTER_TEN truncates id_14 toward zero, so 12.9 becomes 12; MASTER_TEN_D returns the
		/// same float widened to double.
		/// </summary>
		public int  MASTER_TEN()								{	return (int)id_14;												}
		public double MASTER_TEN_D()							{	return id_14;													}
		/// <summary>
		/// Parent rows (id_9 == 0) take the code from id_3_5 and other rows from id_6. SHOCHI_ID3
		/// below picks id_3 or id_9 by the same test.
		/// </summary>
		public int  SHOCHI_NCODE()								{	return id_9 == 0 ? (int)id_3_5 : (int)id_6;						}	// == IC_CODE()
		public byte SHOCHI_ID3()								{	return id_9 == 0 ? id_3 : id_9;									}	// == YD_CD()

		/// <summary>
		/// Many accessors from here on return one stored field under different names: id_11 backs
		/// SHOCHI_JIKAN, VOLUME, OUSHIN_KYORI, KETUEKI_RYOU and others, and id_13 backs
		/// TOUYAKU_DAYS, FILM_MAISUU and YUKETU_RYOU. Writing id_11 therefore changes every one of
		/// its aliases.
		/// </summary>
		public float	SHOCHI_JIKAN()							{	return id_11;													}
		public float	SHUJYUTU_YUBISUU()						{	return id_11;													}
		public float	SHUJYUTU_SHINKEISYU()					{	return id_11;													}
		public uint     HOKEN_KU_DENCD()                        { return ku_dencd;  }
		public float	VOLUME()								{	return id_11;													}
		public float	VOLUME_ORG()							{	return id_11_org;												}
		public byte		SHOCHI_SEQ()							{	return seq;														}
		public long		HOKEN_KEISAN_KEKKA()					{	return id_sum;													}
		public uint		HOK_COMEH_NO()							{	return comeh_no;												}
		/// <summary>
		/// Counts whole months from admission to the visit. It takes the month difference across
		/// years and subtracts one when the admission day (the low five bits of newin_day) is later
		/// than the visit day. Example: admitted year 5, month 3, day 20 and visited year 5, month
		/// 5, day 10 gives 0*12 + 2 - 1 = 1.
		/// </summary>
		public int		NYUIN_GETU()							{	int tmp = 0;
																	if( newin_day % 32 > day )
																		tmp = 1;
																	return ( year - nyuin_year ) * 12 + ( month - nyuin_month ) - tmp;	}
		public uint		TOUYAKU_DAYS()							{	return id_13;													}
		public byte		OYA_ID3()								{	return id_3;													}
		/// <summary>
		/// id_12 holds hours and minutes as H.MM and is turned into minutes: the whole part times
		/// 60, plus the two fraction digits, rounded by adding 0.5. Example: 1.30 gives 60 +
		/// (int)(130.0 + 0.5) % 100 = 60 + 30 = 90.
		/// </summary>
		public double	OUSHIN_JIKAN()							{	return (int)id_12*60 + (int)((int)(( id_12 * 100.0f )+0.5) % 100);	}
		public byte		PRINT_CTL_FLAG()						{	return id_8;													}
		public ushort	HOKEN_FWORK()							{	return id_fwork;												}
		public float	KENSA_INNAI_INGAI()						{	return id_11;													}
		public uint		FILM_MAISUU()							{	return id_13;													}
		public float	CC_KANSAN()								{	return id_12;													}
		public uint		YUKETU_RYOU()							{	return id_13;													}
		public uint		RAIIN_MONTH()							{	return month;													}
		public float	SHUJYUTU_SUIKAN()						{	return id_11;													}
		public float	KETUEKI_RYOU()							{	return id_11;													}
		public uint		RAIIN_YEAR()							{	return year;													}
		public byte		HOKEN_ID_1()							{	return id_1;													}
		public uint		RAIIN_DAY()								{	return day;														}
		public float	OUSHIN_KYORI()							{	return id_11;													}
		public int		OYA_NCODE()								{	return (int)id_3_5;												}	// == IYA_CCD()
		public byte		TANNI()									{	return id_10_seikyu;											}
		public byte		HOKEN_GAI()								{	return id_hogai;												}

		/// <summary>
		/// Asks the ISBLFunction interface for this row's result flags for LOGIC, and returns true
		/// only when every bit of HO_HYOUKA is set in them.
		/// </summary>
		public bool      IS_EVALUATED( uint LOGIC )				{	return ( ((SailBoatLib.ISBLFunction)(HokenDefined.GetSBLF())).MI_SBL_GET_RONRI_KEKKA( hd.PHALGO_STRUCT(), index, LOGIC ) & HokenDefined.HO_HYOUKA ) == HokenDefined.HO_HYOUKA;	}

		// 親処置の保険種別の取得
		public byte		GET_OYA_ID3()
		{	CHokenPtr o = new CHokenPtr();
			int i;
			// Walks back from this row while the previous row shares comeh_no and id_4 with this
			// row, stopping at row 0, so i ends on the first row of the group. Example: if rows 3
			// to 5 match and index is 5, then i = 3.
			for( i = index; i-1 >= 0; i-- ) { if( o[i-1].comeh_no != o[index].comeh_no || o[i-1].id_4 != o[index].id_4 ) break; }
			return o[i].id_3;
		}

		// 親処置のレセプ電算コードの取得
		public uint		GET_OYA_NCODE()
		{	CHokenPtr o = new CHokenPtr();
			int i;
			// Same backward walk as GET_OYA_ID3, but it returns id_3_5 of the group's first row
			// instead of id_3.
			for( i = index; i-1 >= 0; i-- ) { if( o[i-1].comeh_no != o[index].comeh_no || o[i-1].id_4 != o[index].id_4 ) break; }
			return o[i].id_3_5;
		}

		// 保険病院番号
		public uint		HOK_BYOUIN_NO()
		{	return byouin_no;
		}

		public bool		IS_SAME_SHOHOU( int LOC )
		{	CHokenPtr o = new CHokenPtr();
			// An unbound element, or a LOC of -1, is never the same. Otherwise both rows must
			// match on comeh_no and id_4, the same pair the group walks compare.
			if( index != -1 && LOC != -1 && o[index].comeh_no == o[LOC].comeh_no && o[index].id_4 == o[LOC].id_4 ) return true;
			return false;
		}

		public bool		IS_NOT_SAME_SHOHOU( int LOC )
		{	return !IS_SAME_SHOHOU( LOC );
		}

        /// <summary>
        /// Acts only when HO_FLAG is set; otherwise the call changes nothing.
        /// </summary>
        public void		SET_DELETE()							{	if( hd.HO_FLAG() ) { status.delete_sareta = 1; }			}
        /// <summary>
        /// When HO_FLAG is set and id_11 exceeds Y, lowers id_11 to Y and sets id_8, which
        /// PRINT_CTL_FLAG reads, to 3. Equal or smaller values are left alone. These are two
        /// separate native writes.
        /// </summary>
        public void		TOUCH_SHOCHI_JIKAN( float Y )           {	if( hd.HO_FLAG() && id_11 > Y ) { id_11 = Y; id_8 = 3; }	}

        /// <summary>
        /// These values come from the per-element status object rather than from the native field
        /// calls above.
        /// </summary>
        public uint		HOKEN_TEN_GA_KINGAKU()					{	return status.ten_ga_kingaku;	}
        public uint		HOKEN_MAKE_DE_TUKURARETA()				{	return status.make_de_tukurareta;	}
        public uint		HOKEN_QUERY_MAKE()						{	return status.query_make;	}
        public uint		GENTEN_FLAG()							{	return status.genten_sareta;	}
        public uint		HOKEN_BUNJOU_UCHIZEI()					{	return status.bunjou_uchizei;	}

		/// <summary>
		/// Counts days from admission to the visit inclusive, using date2days for both dates and
		/// masking newin_day to its low five bits. Example: admitted January 30 and visited
		/// February 2 of the same year gives (31 + 2) - (0 + 30) + 1 = 4.
		/// </summary>
		public int		NYUIN_NICHI()
		{	long ret;
			ret = date2days( year, month, day ) - date2days( nyuin_year, nyuin_month, newin_day & 31 ) + 1;
			return (int)ret;
		}

		public int		OYA_REC()
		{	int start;
			CHokenPtr o = new CHokenPtr();
			// Unlike GET_OYA_ID3, this loop also tests the start row itself and compares against
			// this element's own fields, so it runs to the first mismatch or to -1. The
			// pre-increment then steps forward onto the first matching row. Example: if rows 3 to
			// 5 match and index is 5, start reaches 2 and 3 is returned; if rows 0 to 5 all match,
			// start reaches -1 and 0 is returned.
			for( start = index; start >= 0; start-- ) { if( comeh_no != o[start].comeh_no || id_4 != o[start].id_4 ) break; }
			return ++start;
		}

        /// <summary>
        /// Returns either an id_4 or an id_5 value, chosen by the rules below; the three locals
        /// name the id_3 and id_9 values being tested.
        /// </summary>
        public int ORGINAL_SHOHOU() {
            int SHO_GAZO = 120;
            int SHINSETSU = 197;
            int SHOBYOU_SHOUKAKI = 198;
            CHokenPtr o = new CHokenPtr();

            if (id_3 == SHO_GAZO) return id_4;   // 画像は、処方番号を表示
            int piEna = index;
            // Steps back from this row while its id_9 is SHINSETSU or SHOBYOU_SHOUKAKI, never
            // going below row 1. If this row has neither value, piEna stays at index.
            for (; piEna > 0 && (o[piEna].id_9 == SHINSETSU || o[piEna].id_9 == SHOBYOU_SHOUKAKI); piEna--) {}
            // A row found above row 0 supplies its id_5. Reaching row 0, or starting there, falls
            // back to this row's id_4.
            if (piEna > 0) return (int)(o[piEna].id_5);
            else return o[index].id_4;
        }

        /// <summary>
        /// Converts a date to a day count from a fixed origin. year is an offset from 1900, and a
        /// month outside 1 to 12 is normalized. This class only subtracts two results from each
        /// other, so the origin cancels.
        /// </summary>
        private long date2days( int year, int month, int day ) {
            int	e = 1900;
            int	i;
            long result = 0;
            int[][] mtable = new int[][] { new[]{0,31,28,31,30,31,30,31,31,30,31,30,31 },
                new[]{0,31,29,31,30,31,30,31,31,30,31,30,31 },new[]{0,0,31,59,90,120,151,181,212,243,273,304,334 } };
            // i is the full calendar year, and every leap-year test uses it.
            i = e+year;
            // Counts days before 1 January of year i from 365 per year plus leap corrections. When
            // i itself is a leap year, the next line removes one day, because its extra day is
            // added later only for months after February. Example: for 2020 and 2021 the results
            // differ by 366.
            result = (long)year*365L + (long)(year/4) - (long)(year/100) + (long)(i/400) - 4;
            if( IS_URUTOSI(i)) --result;
            // Normalizes an out-of-range month by moving whole years. Example: month 14 adds the
            // days of year i, moves to year i+1 and becomes month 2; month 0 moves back to year
            // i-1, subtracts that year's days and becomes month 12.
            while( true ) {
                if( month < 1 ) {
                    --i;
                    result -= IS_URUTOSI(i) ? 366 : 365;
                    month += 12;
                } else if( month > 12 ) {
                    result += IS_URUTOSI(i) ? 366 : 365;
                    ++i;
                    month -= 12;
                } else break;
            }
            // mtable[2] holds the days before each month in a common year, and the leap day is
            // added only after February. Example: March 1 in a leap year adds 59 + 1 + 1.
            result += mtable[2][month];
            if( month > 2 ) result += IS_URUTOSI(i) ? 1 : 0;
            result += day;
            return result;
        }

        /// <summary>
        /// Gregorian leap rule: divisible by 4 but not by 100, or divisible by 400. For example,
        /// 2000 is a leap year and 1900 is not.
        /// </summary>
        private bool IS_URUTOSI( int yr ) {
            if( yr%4 == 0 && yr%100 != 0 || yr%400 == 0 )
                return true;
            else
                return false;
        }

		/// <summary>
		/// Compares only the low three bits of time, so higher bits in the same byte do not affect
		/// this test.
		/// </summary>
		public bool IS_YAKAN_SOUCHOU()
		{ return (time & 7) == HokenDefined.YAKAN_SOUCHOU;
		}

	}

}
