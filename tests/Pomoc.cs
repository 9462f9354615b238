using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Prekontiranje.Tests
{
	static class Pomoc
	{
		const BindingFlags Skriveno = BindingFlags.NonPublic | BindingFlags.Instance;

		public static T Polje<T>(object o, string ime)
		{
			return (T)o.GetType().GetField(ime, Skriveno).GetValue(o);
		}

		public static object Zovi(object o, string ime, params object[] args)
		{
			return o.GetType().GetMethod(ime, Skriveno).Invoke(o, args);
		}

		/// <summary>
		/// Runs act; each modal dialog of kind T that it opens is read, then answered.
		/// </summary>
		public static List<string> Dijalozi<T>(Func<T, string> read, Action<T> answer, Action act) where T : Form
		{
			var seen = new List<string>();
			var done = new HashSet<Form>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) => {
				foreach (T d in Application.OpenForms.OfType<T>().Where(f => f.Modal && done.Add(f)).ToList())
				{
					seen.Add(read(d));
					answer(d);
				}
			};
			timer.Start();
			try { act(); } finally { timer.Dispose(); }
			return seen;
		}

		/// <summary>
		/// The texts of the messages that act shows, each answered with odgovor.
		/// </summary>
		public static List<string> Poruke(DialogResult odgovor, Action act)
		{
			return Dijalozi<Poruka>(p => p.TextPoruke, p => p.DialogResult = odgovor, act);
		}
	}

	/// <summary>
	/// A new database on the Firebird server, made from the program's schema and sample rows.
	/// </summary>
	sealed class TestBaza : IDisposable
	{
		public readonly string Put = "/var/lib/firebird/3.0/data/test-" + Guid.NewGuid().ToString("N") + ".fdb";

		public TestBaza()
		{
			FbConnection.CreateDatabase(Cs);
			using (var conn = new FbConnection(Cs))
			{
				var script = new FbScript(File.ReadAllText(Sql("schema.sql")) + File.ReadAllText(Sql("primjer.sql")));
				script.Parse();
				var batch = new FbBatchExecution(conn);
				batch.AppendSqlStatements(script);
				batch.Execute();
			}
		}

		string Cs { get { VRMGlobal.BazaPrekontiranja = Put; return new Konekcija().conn.ConnectionString; } }

		static string Sql(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Baza", name);
		}

		/// <summary>
		/// The rows of a query, their values joined by spaces, the rows by semicolons.
		/// </summary>
		public string Redovi(string select)
		{
			var rows = new List<string>();
			using (var conn = new FbConnection(Cs))
			{
				conn.Open();
				using (var reader = new FbCommand(select, conn).ExecuteReader())
					while (reader.Read())
						rows.Add(string.Join(" ", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
			}
			return string.Join(";", rows);
		}

		public void Dispose()
		{
			FbConnection.ClearAllPools();
			FbConnection.DropDatabase(Cs);
		}
	}
}
