using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;

namespace Fenrobex.Tests
{
	/// <summary>
	/// Gives each fixture a fresh database at the path DataCore.getDbPath computes, created from the
	/// schema-and-seed script with isql-fb, the way the start command creates it.
	/// </summary>
	public static class TestDb
	{
		public static void Fresh()
		{
			SystemParams.DesignMode = false;
			RegistryKey rks = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
			string path = (string)rks.GetValue("Common AppData") + @"\Fenrobex\CutLog\quarotix.fdb";
			// Firebird takes the backslashes literally, MONO_IOMAP does not: drop through Firebird
			try { FbConnection.DropDatabase(DataCore.QuarotixFBConnection.ConnectionString); }
			catch (FbException) { }
			string script = "CREATE DATABASE '" + path + "' USER 'SYSDBA' PASSWORD 'masterkey';\n"
				+ File.ReadAllText(Environment.GetEnvironmentVariable("CUTLOG_SCHEMA"));
			ProcessStartInfo psi = new ProcessStartInfo("isql-fb", "-q -b");
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			using (Process p = Process.Start(psi))
			{
				p.StandardInput.Write(script);
				p.StandardInput.Close();
				p.WaitForExit();
				if (p.ExitCode != 0) throw new Exception("isql-fb failed: " + p.ExitCode);
			}
			DataCore.ReconnectDataBase();
		}

		/// <summary>Runs SQL statements on the test database over the program's shared connection.</summary>
		public static void Execute(params string[] statements)
		{
			IDbCommand cmd = DataCore.GetDataCommand();
			DataCore.QuarotixDBConnection.Open();
			try
			{
				foreach (string sql in statements)
				{
					cmd.CommandText = sql;
					cmd.ExecuteNonQuery();
				}
			}
			finally { DataCore.QuarotixDBConnection.Close(); }
		}
	}
}
