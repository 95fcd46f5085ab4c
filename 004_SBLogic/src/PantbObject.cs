/*
 * Creates a COM object from the ProgID "pantb32.CPantbCtrl" and forwards each instance method to
 * the member of the same name on it by late-bound reflection, casting the result to short or
 * string. The object and its type are set once in the constructor and shared by every call until
 * Dispose. GetFieldValue is static and works on text alone.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace SBLogic
{
	public class PantbObject : IDisposable
	{
		object pantb;
		Type tPantb;

		public PantbObject ()
		{
			// CreateObject throws when the ProgID cannot be created, so a constructed wrapper
			// always holds an object.
			pantb = Microsoft.VisualBasic.Interaction.CreateObject("pantb32.CPantbCtrl");
			// InvokeMember on this type dispatches by name at run time, so a misspelled member
			// name fails only when called.
			tPantb = pantb.GetType();
		}

		public short OpenDB(string tablename,string indexnames)
		{
			return (short)tPantb.InvokeMember("OpenDB",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,new string[]{tablename,indexnames});
		}

		public short AttachIndex(string indexname)
		{
			return (short)tPantb.InvokeMember("AttachIndex",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,new string[]{indexname});
		}

		/// <summary>
		/// The short is passed in an object array so it keeps its 16-bit type; the string-only
		/// methods pass string arrays instead.
		/// </summary>
		public short Select(short mode)
		{
			return (short)tPantb.InvokeMember("Select",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,new object[]{mode});
		}

		public short MoveTop()
		{
			return (short)tPantb.InvokeMember("MoveTop",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,null);
		}

		public short MoveNext()
		{
			return (short)tPantb.InvokeMember("MoveNext",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,null);
		}

		public string GetFields()
		{
			return (string)tPantb.InvokeMember("GetFields",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,null);

		}

		public string GetFieldInfo()
		{
			return (string)tPantb.InvokeMember("GetFieldInfo",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,null);
		}

		public short SetFields(string dataString)
		{
			return (short)tPantb.InvokeMember("SetFields",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,new string[]{dataString});
		}
		public short StoreToDB(short mode)
		{
			return (short)tPantb.InvokeMember("StoreToDB",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,new object[]{mode});
		}

		public short CloseDB()
		{
			return (short)tPantb.InvokeMember("CloseDB",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,null);
		}

		public short DeleteObject()
		{
			return (short)tPantb.InvokeMember("DeleteObject",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,null);
		}

		public short SetKeyValueAndKeyLength(string keyValue,short keyLength)
		{
			return (short)tPantb.InvokeMember("SetKeyValueAndKeyLength",System.Reflection.
				BindingFlags.InvokeMethod,null,pantb,new object[]{keyValue,keyLength});
		}

		/// <summary>
		/// Releases the COM object (a managed stand-in of the control has none); no call on this wrapper
		/// may follow Dispose.
		/// </summary>
		public void Dispose()
		{
			if (Marshal.IsComObject(pantb)) Marshal.ReleaseComObject(pantb);
		}

		/// <summary>
		/// Finds the comma-separated entry whose first word is fieldName and returns its words from
		/// the fourth on, joined by single spaces, or null when no entry matches. The space check
		/// keeps "NAME" from matching "NAMEX".
		/// </summary>
		public static string GetFieldValue(string fieldName,string fields)
		{
			string[] s=fields.Split(new char[]{','});
			for(int i=0;i<s.GetLength(0);i++)
			{
				string ss=s[i];
				if(ss.StartsWith(fieldName) && ss[fieldName.Length] == ' '){
					string ret=null;
					string[] sp=ss.Split(new char[]{' '});
					// Example: "NAME C 10 abc" splits into NAME, C, 10, abc, and j=3 collects only
					// abc.
					for(int j=3;j<sp.Length;j++){
						ret+=sp[j]+' ';
					}
					// Drops the trailing space; with fewer than four words ret stays null and is
					// left as it is.
					if(ret!=null) ret=ret.Substring(0,ret.Length-1);
					// An STR value can contain commas, so the following entries are rejoined with
					// commas up to one starting with COMMENT or the list's end: "STR C 20 x
					// y,z,COMMENT n" gives "x y,z".
					if(fieldName=="STR"){
						for(int j=i+1;j<s.GetLength(0);j++){
							ss=s[j];
							if(ss.StartsWith("COMMENT")){
								break;
							}
							ret+=","+ss;
						}
					}
					return ret;
				}
			}
			return null;
		}
	}
}
