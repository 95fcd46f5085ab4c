/*
 * Wraps the RecDn2kh assembly through reflection. The abstract base holds one shared loaded
 * Assembly, plus one instance and its Type. Each public member looks up the method or property of
 * the same name on that Type when it is called, invokes it on the instance and casts the result.
 * RecDnNetI loads the assembly into the static field and creates the instance from a type name. If
 * loading fails, tRecdn stays null, so callers check IsValid before using any other member.
 * MakeTargetArray builds arrays typed to match GetROTArrayType for the KanjaPaper outputs. The
 * Kaigo methods call ComKAIGO2K directly instead.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using KAIGO2K;

namespace GetuGamen
{
	/// <summary>
	/// RecDnNet の C#ラッパー
	/// </summary>
	public abstract class RecDnNetWrapper
	{
		/// <summary>
		/// Static, so it is shared by every wrapper instance and loaded only by the first
		/// constructor that finds it null.
		/// </summary>
		protected static Assembly asm;
		protected object recdn;
		protected Type tRecdn;
		/// <summary>
		/// Stays false until the wrapped instance has been created, and stays false when the
		/// assembly load throws.
		/// </summary>
		protected bool bValid;

		protected RecDnNetWrapper()
		{
		}

		public bool IsValid
		{
			get{ return bValid; }
		}

		public Type Type
		{
			get{ return tRecdn; }
		}

		public object Object
		{
			get{ return recdn; }
		}

		public string ReadSettingFromMDB( string key, string DefVal )
		{
			// The lookup is by name only. If the method is missing this returns null, while
			// WriteSettingToMDB below dereferences mi without a check.
			MethodInfo mi = tRecdn.GetMethod( "ReadSettingFromMDB" );
			if( mi != null ){
				return (string)mi.Invoke( recdn, new object[] { key, DefVal } );
			}
			return null;
		}
		public int WriteSettingToMDB( string key, string value )
		{
			MethodInfo mi = tRecdn.GetMethod( "WriteSettingToMDB" );
			return (int)mi.Invoke( recdn, new object[] { key, value } );
		}
		public int Kensuu
		{
			get{
				PropertyInfo p = tRecdn.GetProperty( "Kensuu");
				// Unboxes the property value, so the wrapped property must return an int.
				return (int)(p.GetValue( recdn, null ));
			}
		}

		
		public abstract object MakeTarget( int syear, int smonth, int pid, int paper );
		public abstract object MakeTargetArray(object[] aObj );

		public Label LabelStatus
		{
			set{
				PropertyInfo p = tRecdn.GetProperty( "LabelStatus");
				p.SetValue( recdn, value, null );
			}
		}

		public object CompactMdb()
		{
			MethodInfo m = tRecdn.GetMethod( "CompactMdb");
			return m.Invoke( recdn, null );
		}
		public Form[] GetReportForms()
		{
			MethodInfo m = tRecdn.GetMethod( "GetReportForms");
			return (Form[])m.Invoke( recdn, null );
		}
		public int ImportHENFile( string fileName )
		{
			MethodInfo mi = tRecdn.GetMethod( "ImportHENFile" );
			return (int)mi.Invoke( recdn, new object[] { fileName } );
		}

		public int OutputFukuhon( string Folder_Path )
		{
			MethodInfo mi = tRecdn.GetMethod( "OutputFukuhon" );
			return (int)mi.Invoke( recdn, new object[] { Folder_Path } );
		}
		public int OutputKenshin( int seikyuYear, int seikyuMonth, bool doErrCheck, bool dateShitei, string Folder_Path )
		{
			MethodInfo mi = tRecdn.GetMethod( "OutputKenshin" );
			return (int)mi.Invoke( recdn, new object[] { seikyuYear, seikyuMonth, doErrCheck, dateShitei, Folder_Path } );
		}
		public int OutputUKE( int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, bool Append )
		{
			// The parameter types are passed explicitly because OutputUKE has overloads. GetMethod
			// with a name alone would throw AmbiguousMatchException.
			MethodInfo mi = tRecdn.GetMethod( "OutputUKE",new Type[]{ typeof(int), typeof(int), typeof(int), typeof(bool), typeof(string), typeof(bool) } );
			return (int)mi.Invoke( recdn, new object[] { seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, Append  } );
		}
		public int OutputUKE( int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, bool Append, bool isDPC )
		{
			MethodInfo mi = tRecdn.GetMethod( "OutputUKE", new Type[]{ typeof(int), typeof(int), typeof(int), typeof(bool), typeof(string), typeof(bool), typeof(bool) } );
			return (int)mi.Invoke( recdn, new object[] { seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, Append, isDPC } );
		}
		public int OutputUKE_KanjaPaper( int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, object targetList, bool Append )
		{
			// The fifth parameter type is an array of RecdnOutTarget, so targetList must be a
			// typed array such as one from MakeTargetArray. A plain object[] would not match when
			// invoked.
			MethodInfo mi = tRecdn.GetMethod( "OutputUKE_KanjaPaper",new Type[]{ typeof(int), typeof(int), typeof(int), typeof(bool), typeof(string), GetROTArrayType(), typeof(bool) } );
			return (int)mi.Invoke( recdn, new object[] {  seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, targetList, Append } );
		}
		public int OutputUKE_KanjaPaper( int seikyuYear, int seikyuMonth, int kokuhoShaho, bool doErrCheck, string Folder_Path, object targetList, bool Append, bool isDPC )
		{
			MethodInfo mi = tRecdn.GetMethod( "OutputUKE_KanjaPaper",new Type[]{ typeof(int), typeof(int), typeof(int), typeof(bool), typeof(string), GetROTArrayType(), typeof(bool), typeof(bool) } );
			return (int)mi.Invoke( recdn, new object[] {  seikyuYear, seikyuMonth, kokuhoShaho, doErrCheck, Folder_Path, targetList, Append, isDPC } );
		}
		public void OutputKaigo( int SeikyuYYYYMM, int ShinryoYYYYMM, int Shurui, string Path  )
		{
			// A new ComKAIGO2K is created on each call, so no state carries over between calls,
			// and no reflection is used here.
			ComKAIGO2K comk = new KAIGO2K.ComKAIGO2K();
			comk.startSeikyu( SeikyuYYYYMM, ShinryoYYYYMM, Shurui, Path );
		}
		public void OutputKaigoKyufuhiKeisansho( int SeikyuYYYYMM, int ShinryoYYYYMM )
		{
			ComKAIGO2K comk = new KAIGO2K.ComKAIGO2K();
			comk.PrintKyufuhiKeisansho( SeikyuYYYYMM, ShinryoYYYYMM  );
		}
		public int ErrorCheck( string folder, string filename )
		{
			MethodInfo mi = tRecdn.GetMethod( "ErrorCheck",new Type[]{ typeof(string), typeof(string) } );
			return (int)mi.Invoke( recdn, new object[] { folder, filename } );
		}
		public void SetSEMonth( int seMonth )
		{
			MethodInfo mi = tRecdn.GetMethod( "SetSEMonth" );
			mi.Invoke( recdn, new object[] { seMonth } );
		}
		public object ShowHenreiFile( int seMonth )
		{
			MethodInfo mi = tRecdn.GetMethod( "ShowHenreiFile" );
			return mi.Invoke( recdn, new object[] { seMonth } );
		}
		public void ShowFDdump()
		{
			MethodInfo mi = tRecdn.GetMethod( "ShowFDdump" );
			// The null check means a RecDn2kh without this method shows a message instead of
			// throwing.
			if( mi != null )
				mi.Invoke( recdn, null );
			else
				MessageBox.Show( "この機能は使用できません。RecDn2kh.exeをバージョンアップしてください。" );
		}
		public void ShowErrCheck()
		{
			MethodInfo mi = tRecdn.GetMethod( "ShowErrCheck" );
			if( mi != null )
				mi.Invoke( recdn, null );
			else
				MessageBox.Show( "この機能は使用できません。RecDn2kh.exeをバージョンアップしてください。" );
		}
		public int OutputDPCData( int seikyuYear, int seikyuMonth, int DFileOrEFFile, string Folder_Path )
		{
			MethodInfo mi = tRecdn.GetMethod( "OutputDPCData", new Type[]{ typeof(int), typeof(int),typeof(int), typeof(string)} );
			if( mi != null )
				return (int)mi.Invoke( recdn, new object[] { seikyuYear,seikyuMonth, DFileOrEFFile, Folder_Path } );
			else
				MessageBox.Show( "この機能は使用できません。RecDn2kh.exeをバージョンアップしてください。" );
			// When the method is missing, the result is 0 after the message. Callers cannot tell
			// this apart from a call that really returned 0.
			return 0;
		}
		public string MakeDPCDataFileName( int seikyuYear, int seikyuMonth, int DFileOrEFFile  )
		{
			MethodInfo mi = tRecdn.GetMethod( "MakeDPCDataFileName", new Type[]{ typeof(int), typeof(int),typeof(int)} );
			if( mi != null )
				return (string)mi.Invoke( recdn, new object[] { seikyuYear,seikyuMonth, DFileOrEFFile } );
			else
				MessageBox.Show( "この機能は使用できません。RecDn2kh.exeをバージョンアップしてください。" );
			// The result is null when the method is missing.
			return null;
		}
		public void DeleteHenreiData( System.Data.DataTable dt, int [] deleteLines )
		{
			MethodInfo mi = tRecdn.GetMethod( "DeleteHenreiData", new Type[]{ typeof(System.Data.DataTable), typeof(int[])} );
			if( mi != null )
				mi.Invoke( recdn, new object[] { dt, deleteLines } );
			else
				MessageBox.Show( "この機能は使用できません。RecDn2kh.exeをバージョンアップしてください。" );
		}
		/// <summary>
		/// Lets each subclass supply the array type used to resolve the KanjaPaper overloads.
		/// </summary>
		protected abstract Type GetROTArrayType();
		
	}
	public class RecDnNetI:RecDnNetWrapper
	{
		/// <summary>
		/// The default wrapped class name, passed on to the protected constructor.
		/// </summary>
		public RecDnNetI():this( "RECDN2KH.Recdn" )
		{
		}

		/// <summary>
		/// typeName: the RecDn2kh class to wrap (RecDnNetC passes the pharmacy one).
		/// </summary>
		protected RecDnNetI( string typeName ):base()
		{
			try{
				// The load runs once per process. On failure the constructor returns early,
				// leaving recdn and tRecdn null and bValid false.
				if( asm == null )
					asm = Assembly.Load( "RecDn2kh" );
			}catch{
				bValid = false;
				return;
			}
		
			// GetType returns null for an unknown name, in which case CreateInstance throws rather
			// than leaving bValid false.
			tRecdn = asm.GetType( typeName );
			recdn = Activator.CreateInstance( tRecdn );
			bValid = true;
		}

		public override object MakeTarget( int syear, int smonth, int pid, int paper )
		{
			Type tRecDnOutTarget = asm.GetType( "RECDN2KH.RecdnOutTarget" );
			// The constructor arguments must match a RecdnOutTarget constructor taking four ints,
			// in this order.
			object o = Activator.CreateInstance( tRecDnOutTarget, new object[]{ syear, smonth, pid, paper } );
		
			return o;
		}

		public override object MakeTargetArray( object[] aObj )
		{
			Type tRecDnOutTarget = asm.GetType( "RECDN2KH.RecdnOutTarget" );
		
			// Builds a real RecdnOutTarget[] of the same length. For example, 3 targets give a
			// typed array of length 3. SetValue throws if an element is not a RecdnOutTarget.
			Array ar = Array.CreateInstance( tRecDnOutTarget, aObj.Length );
			for( int i = 0; i < aObj.Length; i++ ){
				ar.SetValue( aObj[i], i );
			}
			return ar;
		}


		protected override Type GetROTArrayType()
		{
			Type tRecDnOutTarget = asm.GetType( "RECDN2KH.RecdnOutTarget" );
			// Uses the same element type as MakeTargetArray, so arrays built there match the
			// overload lookups in the base class.
			return tRecDnOutTarget.MakeArrayType();
		}
	}
}
