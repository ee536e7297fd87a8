/*
 * Keeps one shared embedded Firebird connection and builds the per-table data adapters that load
 * and save the Quarotix tables. The static constructor creates the connection through
 * ReconnectDataBase, which takes the database path from app settings and then lets getDbPath
 * replace it with a path read from the registry. RELEASE is defined here so that the Conditional
 * call to getDbPath is compiled into this file. Each Update method opens the shared connection,
 * begins a transaction, builds that table's adapter on it, saves the DataTable's changes, commits
 * and closes again. GetDataCommand and the public adapter getters hand out objects bound to that
 * same connection, so every caller shares its open or closed state.
 */
#define RELEASE

using System; 
using System.Data; 
using System.Windows.Forms;
using System.Diagnostics;
using System.Configuration;

using Fenrobex.Quarotix.core;
using Fenrobex.ZalraNex.Security;

using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;

namespace Fenrobex.Quarotix.data
{
    /// <summary>
    /// DataCore is the Quarotix interface to the Firebird based data source
    /// </summary>
    public sealed class DataCore
    {
        /// <summary>
        /// Demo flag, set by Demo(). Only the THICKNESS adapter reads it, when it picks its SELECT.
        /// </summary>
        private static bool isDemo = false;

        /// <summary>
        /// After ReconnectDataBase both fields refer to the same FbConnection. Open and Close go
        /// through the interface field, while Firebird commands and transactions use the typed one.
        /// </summary>
        public static IDbConnection QuarotixDBConnection;
        public static FbConnection QuarotixFBConnection;

        /// <summary>
        /// Credentials copied into the connection string builder on every reconnect.
        /// </summary>
        private static string dbUSER = "SYSDBA";
        private static string dbPASSWORD = "masterkey";

        /// <summary>
        /// Kept static because getDbPath writes the database path into it after ReconnectDataBase
        /// has set the other options.
        /// </summary>
        private static FbConnectionStringBuilder cs;

        static DataCore()
        {
            // In the forms designer no connection is built, so both connection fields stay null
            // there.
            if (SystemParams.DesignMode)
            {
                return;
            }

            ReconnectDataBase();
        }

        /// <summary>
        /// Rebuilds the shared connection from scratch. The new FbConnection starts closed and is
        /// opened only by the methods that use it.
        /// </summary>
        public static void ReconnectDataBase()
        {
			// close previous connection
			if (QuarotixFBConnection != null)
			{
				// The old connection is closed and disposed before it is replaced, so it does not
				// stay attached to the database file.
				QuarotixFBConnection.Close();
				QuarotixFBConnection.Dispose();
			}

			// After a first reconnect this is the same object as QuarotixFBConnection, so this
			// repeats the close and dispose on it.
			if (QuarotixDBConnection != null)
			{
				QuarotixDBConnection.Close();
				QuarotixDBConnection.Dispose();
			}

			cs = new FbConnectionStringBuilder();

			cs.UserID = dbUSER;
			cs.Password = dbPASSWORD;			
			// Provisional path from the QuarotixDB app setting; getDbPath overwrites it just
			// below.
			cs.Database = System.Configuration.ConfigurationManager.AppSettings["QuarotixDB"];
			cs.Charset = "NONE";

			// Has to come after the Database assignment above, otherwise the app settings value
			// would be the one used.
			getDbPath();

			cs.Dialect = 3;
			// No pooling: FirebirdClient's pool detaches idle and cleared connections on thread-pool threads
			// (cleanup timer, ClearPool's Parallel.ForEach), and the embedded engine under Mono hangs there;
			// without it each Close detaches on the thread that opened.
			cs.Pooling = false;
			cs.PacketSize = 8192;
			// With the embedded server type the Firebird engine runs inside this process and opens
			// the database file directly.
			cs.ServerType = FbServerType.Embedded;

			QuarotixFBConnection = new FbConnection(cs.ConnectionString);

			// The alias keeps both public fields on one physical connection.
			QuarotixDBConnection = QuarotixFBConnection;
        }

		/// <summary>
		/// Returns a text command on the shared connection. The caller sets CommandText and opens
		/// and closes the connection itself.
		/// </summary>
		public static IDbCommand GetDataCommand()
		{
			FbCommand command = new FbCommand();
			command.Connection = QuarotixFBConnection;
			command.CommandType = CommandType.Text;
			return command;		
		}

		public static System.Data.Common.DbDataAdapter GetDataAdapter(string selectCommand)
		{
			// No command builder is attached, so this adapter only has a select command. The cast
			// holds because QuarotixDBConnection is assigned the FbConnection.
			FbDataAdapter da = new FbDataAdapter(selectCommand, (FbConnection)QuarotixDBConnection);
			return da;
		}

		/// <summary>
		/// Each private table adapter follows the same pattern: a table mapping, a SELECT bound to
		/// the given transaction, and an FbCommandBuilder that derives insert, update and delete
		/// from that SELECT. The builder needs the SELECT to return the table's key columns.
		/// </summary>
		private static System.Data.Common.DbDataAdapter GetSpeciesDataAdapter(FbTransaction tr)
		{
			FbDataAdapter da = new FbDataAdapter();
			// Filling with source table SPECIES produces a DataTable that is also named SPECIES.
			da.TableMappings.Add("SPECIES", "SPECIES");
			// defining select command
			da.SelectCommand = new FbCommand("select * from SPECIES order by SP_ID", QuarotixFBConnection, tr);
			// defining Insert, Update, Delete commands			
			new FbCommandBuilder(da);
			// return data adapter
			return da;		
		}

		private static System.Data.Common.DbDataAdapter GetExchangeRatesDataAdapter(FbTransaction tr)
		{
			FbDataAdapter da = new FbDataAdapter();
			da.TableMappings.Add("EXCHANGERATES", "EXCHANGERATES");
			// defining select command
			da.SelectCommand = new FbCommand("select * from EXCHANGERATES order by CURRENCYID, VALIDITYFROM", QuarotixFBConnection, tr);
			// defining Insert, Update, Delete commands			
			new FbCommandBuilder(da);
			// return data adapter
			return da;		
		}

		private static System.Data.Common.DbDataAdapter GetCurrencyDataAdapter(FbTransaction tr)
		{
			FbDataAdapter da = new FbDataAdapter();
			da.TableMappings.Add("CURRENCY", "CURRENCY");
			// defining select command
            da.SelectCommand = new FbCommand("select * from CURRENCY order by CURR_CURRENCYID", QuarotixFBConnection, tr);
			// defining Insert, Update, Delete commands			
			new FbCommandBuilder(da);
			// return data adapter
			return da;		
		}

		private static System.Data.Common.DbDataAdapter GetSysParmDataAdapter(FbTransaction tr)
		{
			FbDataAdapter da = new FbDataAdapter();
			da.TableMappings.Add("SYSPARM", "SYSPARM");
			// defining select command
			da.SelectCommand = new FbCommand("select * from SYSPARM order by SYS_ID", QuarotixFBConnection, tr);
			// defining Insert, Update, Delete commands			
			new FbCommandBuilder(da);
			// return data adapter
			return da;		
		}

		private static System.Data.Common.DbDataAdapter GetNormativesDataAdapter(FbTransaction tr)
		{
			FbDataAdapter da = new FbDataAdapter();
			da.TableMappings.Add("NORMATIVES", "NORMATIVES");
			// defining select command
			da.SelectCommand = new FbCommand("select * from NORMATIVES order by NORM_NUMBER", QuarotixFBConnection, tr);
			// defining Insert, Update, Delete commands			
			new FbCommandBuilder(da);
			// return data adapter
			return da;		
		}

		private static System.Data.Common.DbDataAdapter GetAdditionsDataAdapter(FbTransaction tr)
		{
			FbDataAdapter da = new FbDataAdapter();
			da.TableMappings.Add("ADDITIONS", "ADDITIONS");
			// defining select command
			da.SelectCommand = new FbCommand("select * from ADDITIONS order by ADD_SPECIESID, ADD_SIZE", QuarotixFBConnection, tr);
			// defining Insert, Update, Delete commands			
			new FbCommandBuilder(da);
			// return data adapter
			return da;
		}

		/// <summary>
		/// Selects the THICKNESS rows for one norm number. In demo mode, rows of thickness 22 or
		/// more are left out, so a 25 row is neither loaded nor reached by Update.
		/// </summary>
		private static System.Data.Common.DbDataAdapter GetThicknessDataAdapter(FbTransaction tr, string NormId)
		{
			FbDataAdapter da = new FbDataAdapter();
			da.TableMappings.Add("THICKNESS", "THICKNESS");
			// defining select command
			string SC;
			if (!isDemo)
			{
				SC = "select * from THICKNESS where TH_NORM_NUMBER=@NormId order by TH_THICKNESS";
			}
			else 
			{
				SC = "select * from THICKNESS where TH_NORM_NUMBER=@NormId and TH_THICKNESS<22 order by TH_THICKNESS";
			}
			da.SelectCommand = new FbCommand(SC, QuarotixFBConnection, tr);
			// A null norm id is sent as the empty string, so the query then matches rows whose
			// TH_NORM_NUMBER is empty.
			da.SelectCommand.Parameters.Add("@NormId", NormId ?? String.Empty);
			// defining Insert, Update, Delete commands			
			new FbCommandBuilder(da);
			// return data adapter
			return da;
		}
		

		
		/// <summary>
		/// insert, update or delete operation on a DataSet table,
		/// returns the number of objects modified, or -1 when the statement fails
		/// </summary>
		public static int ExecuteNonQuery(string sql)
		{
			// Opens and closes the shared connection around this one statement. If the connection
			// is already open, Open throws, the result is -1, and the finally block still closes
			// it.
			int rowsAffected=0;
			try
			{
				QuarotixDBConnection.Open();
				FbCommand cmd=new FbCommand(sql, QuarotixFBConnection);
				rowsAffected=cmd.ExecuteNonQuery();
			}
			catch 
			{
				// Any exception, whether from Open or from the statement, becomes -1. For example,
				// an UPDATE touching 3 rows returns 3, and a syntax error returns -1.
				rowsAffected=-1;
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return rowsAffected; 
		}

		/// <summary>
		/// The public getters begin a transaction on the shared connection, so it must be open when
		/// they are called. The returned adapter's commands are bound to that transaction, which is
		/// left to the caller.
		/// </summary>
		public static System.Data.Common.DbDataAdapter GetExchangeRatesDataAdapter()
		{
			return GetExchangeRatesDataAdapter(QuarotixFBConnection.BeginTransaction());
		}

		public static System.Data.Common.DbDataAdapter GetCurrencyDataAdapter()
		{
			return GetCurrencyDataAdapter(QuarotixFBConnection.BeginTransaction());
		}

		public static System.Data.Common.DbDataAdapter GetThicknessDataAdapter(string normNum)
		{
			return GetThicknessDataAdapter(QuarotixFBConnection.BeginTransaction(), normNum);
		}

		public static System.Data.Common.DbDataAdapter GetSpeciesDataAdapter()
		{
			return GetSpeciesDataAdapter(QuarotixFBConnection.BeginTransaction());
		}

		public static System.Data.Common.DbDataAdapter GetSysParmDataAdapter()
		{
			return GetSysParmDataAdapter(QuarotixFBConnection.BeginTransaction());
		}

        public static System.Data.Common.DbDataAdapter GetAdditionsDataAdapter()
		{
			return GetAdditionsDataAdapter(QuarotixFBConnection.BeginTransaction());
		}

		public static System.Data.Common.DbDataAdapter GetNormativesDataAdapter()
		{
			return GetNormativesDataAdapter(QuarotixFBConnection.BeginTransaction());
		}

		/// <summary>
		/// Saves the table's added, changed and deleted rows in one transaction and returns the
		/// count from da.Update, which is 0 when the table has no changes. Exceptions are not
		/// caught, so the commit is skipped and the finally block closes the connection.
		/// </summary>
		public static int UpdateExchangeRates(DataTable sd)
		{
			int res = 0;
			try
			{
				QuarotixDBConnection.Open();
				FbTransaction tr = QuarotixFBConnection.BeginTransaction();
				System.Data.Common.DbDataAdapter da = GetExchangeRatesDataAdapter(tr);
				res = da.Update(sd);
				tr.Commit();
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return res;
		}

		/// <summary>
		/// Same sequence as UpdateExchangeRates (open, transaction, Update, commit, close), here
		/// for CURRENCY.
		/// </summary>
		public static int UpdateCurrency(DataTable sd)
		{
			int res = 0;
			try
			{
				QuarotixDBConnection.Open();
				FbTransaction tr = QuarotixFBConnection.BeginTransaction();
				System.Data.Common.DbDataAdapter da = GetCurrencyDataAdapter(tr);
				res = da.Update(sd);
				tr.Commit();
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return res;
		}

		public static int UpdateSpecies(DataTable sd)
		{
			int result = 0;
			try
			{
				QuarotixDBConnection.Open();
				FbTransaction tr = QuarotixFBConnection.BeginTransaction();
				System.Data.Common.DbDataAdapter da = GetSpeciesDataAdapter(tr);
				result = da.Update(sd);
				tr.Commit();
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return result;
		}

		public static int UpdateSysParm(DataTable sd)
		{
			int result = 0;
			try
			{
				QuarotixDBConnection.Open();
				FbTransaction tr = QuarotixFBConnection.BeginTransaction();
				System.Data.Common.DbDataAdapter da = GetSysParmDataAdapter(tr);
				result = da.Update(sd);
				tr.Commit();
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return result;
		}

		public static int UpdateAdditions(DataTable sd)
		{
			int result = 0;
			try
			{
				QuarotixDBConnection.Open();
				FbTransaction tr = QuarotixFBConnection.BeginTransaction();
				System.Data.Common.DbDataAdapter da = GetAdditionsDataAdapter(tr);
				result = da.Update(sd);
				tr.Commit();
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return result;
		}

		public static int UpdateNormatives(DataTable sd)
		{
			int result = 0;
			try
			{
				QuarotixDBConnection.Open();
				FbTransaction tr = QuarotixFBConnection.BeginTransaction();
				System.Data.Common.DbDataAdapter da = GetNormativesDataAdapter(tr);
				result = da.Update(sd);
				tr.Commit();
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return result;
		}

		/// <summary>
		/// Builds its adapter with the same norm filter and demo filter as the loading adapter.
		/// </summary>
		public static int UpdateThickness(DataTable sd, string normID)
		{
			int result = 0;
			try
			{
				QuarotixDBConnection.Open();
				FbTransaction tr = QuarotixFBConnection.BeginTransaction();
				System.Data.Common.DbDataAdapter da = GetThicknessDataAdapter(tr, normID);
				result = da.Update(sd);
				tr.Commit();
			}
			finally
			{
				QuarotixDBConnection.Close();
			}
			return result;
		}


		/// <summary>
		/// Base64-decodes a, decrypts it with DataProtector on the user store with empty entropy,
		/// and reads the result as UTF-16. Invalid Base64 throws, because FromBase64String sits
		/// outside the try, while a failed decryption returns the empty string.
		/// </summary>
		private static string decodeString(string a)
		{
			Byte[] e = new byte[0];
			Byte[] b;
			DataProtector dataProtector = new DataProtector(Store.UserStore);

			b = System.Convert.FromBase64String(a);
			try
			{
				return System.Text.Encoding.Unicode.GetString(dataProtector.Decrypt(b, e));
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Turns on the demo filter for the rest of the process. Adapters built earlier keep their
		/// SELECT.
		/// </summary>
		public static void Demo()
		{
			isDemo = true;
		}

		public static void Demo(bool flag)
		{
			isDemo = false; /* wy³¹czenie DEMO */
		}

		/// <summary>
		/// Because of the Conditional attribute, calls to this method are compiled only where
		/// RELEASE is defined, which the #define at the top of this file does.
		/// </summary>
		[Conditional("RELEASE")]
		private static void getDbPath()
		{
			// Ustawianie œcie¿ki absolutnej do pliku bazy danych.
			RegistryKey rk = Registry.LocalMachine;
			// Reads the all-users application data folder from the machine-wide Explorer Shell
			// Folders key, so that key and its value are expected to exist.
			RegistryKey rks = rk.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
			// Replaces the app settings path with an absolute path under that folder.
			cs.Database = (string)rks.GetValue("Common AppData") + @"\Fenrobex\CutLog\quarotix.fdb";
		}

    } // Data
}
