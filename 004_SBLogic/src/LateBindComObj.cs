/*
 * Wraps a COM object so its methods and properties can be called by name through
 * Type.InvokeMember, with no interface known at compile time. Attach stores the object together
 * with its runtime type, and every call reads that pair, so an object must be attached before any
 * invoke. Dispose releases the COM reference once; Detach only drops the references.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// Good for any COM object which does not have/expose a primary interface.
	/// </summary>
	public class LateBindComObj : IDisposable
	{
		private bool disposed;
		public    object objCom;
		public    Type   typeCom;
		
		public LateBindComObj()
		{
		}

		public LateBindComObj(object obj) { Attach(obj); }

		// ##### PUBLIC METHODS
		public void Attach(object obj)
		{
			// A null obj throws here, and typeCom stays as it was.
			typeCom = obj.GetType();
			objCom  = obj;
		}


		/// <summary>
		/// Clears both fields without releasing the COM object, so a later Dispose has nothing to
		/// release.
		/// </summary>
		public void Detach()
		{
			typeCom = null;
			objCom  = null;
		}


		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			// The disposed flag makes a second Dispose do nothing.
			if(! disposed) 
			{
				if(objCom != null)
					Marshal.ReleaseComObject(objCom);

				objCom = null;
				disposed = true;
			}
		}


		/// <summary>
		/// Same call as InvokeMethod; the params form only lets callers list arguments inline.
		/// </summary>
		public object InvokeMethodParams(string name, params object[] para)
		{
			object obj = typeCom.InvokeMember(
				name,
				BindingFlags.InvokeMethod,
				null,
				objCom,
				para
				);
			return obj;
		}


		public object InvokeMethod(string name,Object[] var)
		{

			object obj = typeCom.InvokeMember(
				name,
				BindingFlags.InvokeMethod,
				null,
				objCom,
				var
				);

			return obj;

		}

		public void PutProperty(string name, object var)
		{

			typeCom.InvokeMember(name,
				BindingFlags.SetProperty,
				null,
				objCom,
				new Object[] {var}
				);

		}
		/// <summary>
		/// No arguments are passed, so only a parameterless property can be read.
		/// </summary>
		public object GetProperty(string name)
		{

			object obj = typeCom.InvokeMember(name,
				BindingFlags.GetProperty,
				null,
				objCom,
				null
				);

			return obj;

		}


	}
}
