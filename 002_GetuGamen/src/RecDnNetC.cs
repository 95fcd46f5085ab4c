using System;
using System.Reflection;

namespace GetuGamen
{
	/// <summary>
	/// 薬局(YAKKYOKU=1)用の RecDnNet の C#ラッパー。RecDn2kh の調剤用クラス RECDN2KH.RecdnC を使います。
	/// </summary>
	public class RecDnNetC:RecDnNetWrapper
	{
		public RecDnNetC():base()
		{
			try{
				if( asm == null )
					asm = Assembly.Load( "RecDn2kh" );
			}catch{
				bValid = false;
				return;
			}
			tRecdn = asm.GetType( "RECDN2KH.RecdnC" );
			recdn = Activator.CreateInstance( tRecdn );
		}

		public override object MakeTarget( int syear, int smonth, int pid, int paper )
		{
			Type tRecDnOutTarget = asm.GetType( "RECDN2KH.RecdnOutTarget" );
			return Activator.CreateInstance( tRecDnOutTarget, new object[]{ syear, smonth, pid, paper } );
		}

		public override object MakeTargetArray( object[] aObj )
		{
			Type tRecDnOutTarget = asm.GetType( "RECDN2KH.RecdnOutTarget" );
			Array ar = Array.CreateInstance( tRecDnOutTarget, aObj.Length );
			for( int i = 0; i < aObj.Length; i++ ){
				ar.SetValue( aObj[i], i );
			}
			return ar;
		}

		protected override Type GetROTArrayType()
		{
			return asm.GetType( "RECDN2KH.RecdnOutTarget" ).MakeArrayType();
		}
	}
}
