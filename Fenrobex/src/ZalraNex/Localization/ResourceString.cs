using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;


namespace Fenrobex.ZalraNex.Localization
{
	/// <summary>
	/// Resources class to get the correct language texts.
	/// </summary>
	public sealed class ResourceString
	{
		static ResourceManager rm;
		static bool translate = false;	// Use translation, if true translate

		public string this[string stringID]
		{
			get
			{
				return GetString( stringID );
			}
		}


		static ResourceString()
		{
			try
			{
				LoadStrings();
				translate = true;
			}
			catch( FileNotFoundException )
			{
				return;
			}
			catch( System.BadImageFormatException )
			{
				return;
			}
			catch( System.Security.SecurityException )
			{
				return;
			}
			catch( System.Exception )
			{
				return;
			}
		}


		/// <summary>
		/// Load a language resources from a library
		/// </summary>
		static public void LoadStrings()
		{
			Assembly a = Assembly.LoadFrom( "Localisation.dll" );
			rm = new ResourceManager( "Localisation.Resources", a );
		}


		/// <summary>
		/// Show warning message box.
		/// </summary>
		public void WarningMessage( int stringID )
		{
			MessageBox.Show( GetString( String.Format( "{0:0000}", stringID ) ), GetString( "0002" ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
		}

		/// <summary>
		/// Show Info message box.
		/// </summary>
		public void InfoMessage( int stringID )
		{
			MessageBox.Show( GetString( String.Format( "{0:0000}", stringID ) ), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information );
		}


		/// <summary>
		/// Show Error message box.
		/// </summary>
		public void ErrorMessage( int stringID )
		{
			MessageBox.Show( GetString( String.Format( "{0:0000}", stringID ) ), GetString( "0001" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
		}


		public string this[int stringID]
		{
			get
			{
				return GetString( String.Format( "{0:0000}", stringID ) );
			}
		}


		/// <summary>
		/// GetString message.
		/// </summary>
		static public string GetString( string id )
		{
			if( !translate )
			{
				return null;
			}
		
			if( rm == null )
			{
				LoadStrings();
			}

			return rm.GetString( id, Thread.CurrentThread.CurrentUICulture );

		}	// End of GetString()


	}	// End of ResourceString class


}		// End of namespace Localization
