/*
 * Console entry point that sets up the CutLog database. It parses name=value arguments and runs
 * SetLanguage only when a lang argument is given. It then always runs DbUpdate, which prints the
 * Version parameter read through the shared sp field; any exception from it becomes a message and
 * exit code 1.
 */
using System;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.ZalraNex;

namespace cutlog_init
{
	class CutLogInstall
	{
		[STAThread]
		static void Main(string[] args)
		{
			SystemParams.DesignMode = false;
			Console.WriteLine("CutLog initialisation program");
			Console.WriteLine("(c)2005 John Example");

			Arguments arguments = new Arguments(args);
			CutLogInstall install = new CutLogInstall();
			
			// setting language
			if(arguments["lang"] != null)
			{
				install.SetLanguage(arguments["lang"]);				
			}
			
			try
			{
				install.DbUpdate();
			}
			catch(Exception e)
			{
				Console.WriteLine("oops. something bad with DB update! " + e.Message);
				// SetLanguage catches its own errors, so only a failed DbUpdate sets a non-zero
				// exit code.
				Environment.ExitCode = 1;
			}
		}

		// Data
		SystemParameters sp = new SystemParameters();


		public void SetLanguage(string lang)
		{
			SystemParameters langParams = new SystemParameters();
			try
			{
				Console.WriteLine(String.Format("Setting language:{0}", lang));
				Console.WriteLine("connecting to database");
				// Opening and closing first sends a connection failure to the catch below, which
				// prints it and returns before any value is chosen.
				DataCore.QuarotixDBConnection.Open();
				Console.WriteLine("pooling database");
				DataCore.QuarotixDBConnection.Close();

				string defCurrency = "EUR";
				string defLocale = "en-GB"; 
		
				// Only "sk" and "cz" switch to SKK and sk-SK; any other value, such as "de" or an
				// empty string, keeps EUR and en-GB.
				if( lang == "sk" || lang == "cz" )
				{
					defCurrency = "SKK";
					defLocale = "sk-SK";				
				}

				langParams["_UILANGUAGE"] = defLocale; 
				langParams["_DEFAULTCURRENCY"] = defCurrency;  
			}

			catch(Exception e)
			{
				Console.WriteLine("Error:{0} ({1})", e.Message, "Database error");
				return;
			}
		}


		public void DbUpdate()
		{
			// Indicates the current version of cutlog db
			string dbVer = sp["Version"];

			// Display info about updating db
			System.Console.WriteLine("\nCutLog DB update");
			System.Console.WriteLine("Current DB version: {0}", dbVer);
			System.Console.WriteLine("Final DB version: {0}", sp["Version"]);
		}
	}
}
