// Host example standing in for the check engine's driver: loads a rule DLL (SBLogic.dll or
// SBLogic_HP202404.dll) by path, creates rule classes by name the way COM would (the public
// class with that Guid, or that full or short name), hands each the nine engine objects over a
// receipt read from a text file, asks GetLogicsHP / ReadPast / SBPhase / STARTDATE, calls CalcHP
// for each receipt line whose logic the rule claims and prints what the rule wrote, and what it
// logged to its log file (algosvr.txt), where CalcHP puts the errors it catches.
//   mono SBLHost.exe <rule dll> <receipt file> <class> [<class> ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using SailBoatLib;

namespace SBLHost
{
	public static class RuleHost
	{
		/// <summary>HOKEN_IF buffer of the next CalcHP: each call gets a fresh flag stack.</summary>
		private static int ifBuffer;

		public static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: SBLHost.exe <rule dll> <receipt file> <class> [<class> ...]");
				return 2;
			}
			Receipt receipt = Receipt.Read(args[1]);
			Assembly dll = Assembly.LoadFrom(args[0]);
			for (int i = 2; i < args.Length; i++)
			{
				Run(dll, args[i], receipt, Console.Out);
			}
			return 0;
		}

		/// <summary>The public class of dll with that CLSID (Guid) or that full or short name, created.</summary>
		public static object CreateRule(Assembly dll, string name)
		{
			string clsid = name.Trim('{', '}');
			foreach (Type t in dll.GetExportedTypes())
			{
				if (!t.IsClass || t.IsAbstract)
				{
					continue;
				}
				GuidAttribute guid = (GuidAttribute)Attribute.GetCustomAttribute(t, typeof(GuidAttribute), false);
				if (t.FullName == name || t.Name == name
					|| (guid != null && string.Equals(guid.Value, clsid, StringComparison.OrdinalIgnoreCase)))
				{
					return Activator.CreateInstance(t);
				}
			}
			throw new ArgumentException("no public class " + name + " in " + dll.Location);
		}

		/// <summary>Creates the rule and does the engine's part on receipt; returns the rule.</summary>
		public static object Run(Assembly dll, string name, Receipt receipt, TextWriter o)
		{
			object rule = CreateRule(dll, name);
			Type type = rule.GetType();
			Type info = type.GetInterface("SBLBase.ISBLogicBasicInfo");
			if (info != null)
			{
				o.WriteLine("{0}: STARTDATE {1}, NBTITLE {2}, DLLNAME {3}", type.FullName,
					Call(info, rule, "STARTDATE"), Call(info, rule, "NBTITLE"), Call(info, rule, "DLLNAME"));
			}
			Type hp = type.GetInterface("SBLBase.ISBLogicHP");
			if (hp == null)
			{
				return rule;
			}
			Call(hp, rule, "Init", new object[] { EngineObject.InitObjects(receipt) });
			uint[] logics = (uint[])Call(hp, rule, "GetLogicsHP");
			string[] past = (string[])Call(hp, rule, "ReadPast");
			o.WriteLine("{0}: GetLogicsHP [{1}], ReadPast {2} entries, SBPhase {3}, STARTDATE {4}", type.FullName,
				string.Join(",", Array.ConvertAll(logics, l => (l >> 16) + "-" + (l & 0xFFFF))), past == null ? 0 : past.Length,
				Call(hp, rule, "SBPhase"), Call(hp, rule, "STARTDATE"));

			// Lines inserted by a rule are not run again; the list is taken before the first CalcHP.
			foreach (ReceiptLine line in new List<ReceiptLine>(receipt.Lines))
			{
				if (Array.IndexOf(logics, line.Logic) < 0)
				{
					continue;
				}
				int rec = receipt.Lines.IndexOf(line);
				int written = receipt.Log.Count;
				int logged = RuleLog().Length;
				Call(hp, rule, "CalcHP", 1, rec, (int)line.Logic, ++ifBuffer);
				o.WriteLine("  CalcHP line {0} (logic {1}-{2}, master {3}):", rec, line.Logic >> 16, line.Logic & 0xFFFF,
					receipt.GetNumber(receipt.Lines.IndexOf(line), "id_14"));
				for (int i = written; i < receipt.Log.Count; i++)
				{
					o.WriteLine("    " + receipt.Log[i]);
				}
				foreach (string l in RuleLog().Substring(logged).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					o.WriteLine("    algosvr.txt: " + l);
				}
			}
			return rule;
		}

		/// <summary>The rules' log file (the AppDomain's "LogFile" that INIT sets), "" before it exists.</summary>
		private static string RuleLog()
		{
			string file = AppDomain.CurrentDomain.GetData("LogFile") as string;
			return file != null && File.Exists(file) ? File.ReadAllText(file) : "";
		}

		private static object Call(Type iface, object rule, string method, params object[] args)
		{
			try
			{
				return iface.GetMethod(method).Invoke(rule, args);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
}
