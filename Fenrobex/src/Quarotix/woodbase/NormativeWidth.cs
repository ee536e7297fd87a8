using System;
using System.Data;
using Fenrobex.Quarotix.data;
using System.Collections;

namespace Fenrobex.Quarotix.woodbase
{
	/// <summary>
	/// Normativne hodnoty šírok dosiek
	/// </summary>
	public sealed class NormativeWidth
	{
		public Hashtable normWidths;

		/// <summary>
		/// Konstruktor pre triedu
		/// </summary>
		/// <param name="normNumber">&#268;íslo normy pre ktorú daná trieda pracuje spravidla je to norma z katalógu</param>
		public NormativeWidth(string normNumber)
		{
			if (core.SystemParams.DesignMode)
				return;
			try
			{
				normWidths = new Hashtable();
				
				IDbCommand thcmd = DataCore.GetDataCommand();
				thcmd.CommandText = "select * from THICKNESS where TH_NORM_NUMBER = @normNumber order by TH_THICKNESS;";
				IDbDataParameter normParam = thcmd.CreateParameter();
				normParam.ParameterName = "@normNumber";
				normParam.Value = normNumber ?? string.Empty;
				thcmd.Parameters.Add(normParam);
				DataCore.QuarotixDBConnection.Open();
				IDataReader thrdr = thcmd.ExecuteReader();
				
				while(thrdr.Read())
				{
					Widths wd = new Widths(Int32.Parse(thrdr["TH_WIDTH_FROM"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_TO"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_STEP"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_TOLERANCE1_FROM"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_TOLERANCE1_PLUS"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_TOLERANCE1_MINUS"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_TOLERANCE2_FROM"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_TOLERANCE2_PLUS"].ToString()),
						Int32.Parse(thrdr["TH_WIDTH_TOLERANCE2_MINUS"].ToString()));
					normWidths.Add(Int32.Parse(thrdr["TH_THICKNESS"].ToString()), wd);
				}
				thrdr.Close();
				DataCore.QuarotixDBConnection.Close();
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				DataCore.QuarotixDBConnection.Close();
			}
		}
		/// <summary>
		/// Normatívna šírka dosky hrúbky thickness je od.
		/// </summary>
		/// <param name="thickness">Hrúbka dosky pre ktorú chceme mať minimálnu šírku.</param>
		/// <returns>Vráti minimálnu šírku pre danú hrúbku dosky.</returns>
		public int GetWidthFrom(int thickness)
		{
			try
			{
				return ((Widths)normWidths[thickness]).TH_WIDTH_FROM;
			}
			catch
			{
				return 0;
			}
		}
		/// <summary>
		/// Normatívna šírka dosky hrúbky thickness je do.
		/// </summary>
		/// <param name="thickness">Hrúbka dosky pre ktorú chceme mať maximálnu šírku.</param>
		/// <returns>Vráti maximálnu šírku pre danú hrúbku dosky.</returns>
		public int GetWidthTo(int thickness)
		{
			try
			{
				return ((Widths)normWidths[thickness]).TH_WIDTH_TO;
			}
			catch
			{
				return 0;
			}
		}
		/// <summary>
		/// Skočná hodnota pre danú hrúbku dosky.
		/// </summary>
		/// <param name="thickness">Hrúbka dosky pre ktorú chceme vedieť skočnú hodnotu.</param>
		/// <returns>Vráti skočnú hodnotu pre danú hrúbku dosky.</returns>
		public int GetWidthStep(int thickness)
		{
			try
			{
				return ((Widths)normWidths[thickness]).TH_WIDTH_STEP;
			}
			catch
			{
				return 0;
			}
		}
		/// <param name="thickness">Hrúbka dosky pre ktorú chceme zaokrúhliť na šírku.</param>
		/// <param name="widthToRound">Šírka pre zaokrúhľovanie.</param>
		/// <returns>Vráti normatívnu hodnotu zaokrúhlenej šírky pre danú</returns>
		public int NormativeRound(int thickness, int widthToRound)
		{
			int i;
			int j, k;
			int l, m;
			
			Widths wd = (Widths)normWidths[thickness];
			if(wd == null)																// hrubka nie je v norme
				return 0;
			
			if(widthToRound < wd.TH_WIDTH_FROM - wd.TH_WIDTH_TOLERANCE1_MINUS)			// ak je rozmer nizsi nez najmensi rozmer pre danu hrubku vrati 0
				return 0;
			if(widthToRound > wd.TH_WIDTH_TO)											// ak je rozmer vyssi nez najvacsi rozmer pre danu hrubku vrati najvacsi rozmer
				return wd.TH_WIDTH_TO; 
			
			for(i = wd.TH_WIDTH_FROM; i <= wd.TH_WIDTH_TO; i += wd.TH_WIDTH_STEP)		// krok po skocnej hodnote cez vsetky prvky
			{
				if(i <= wd.TH_WIDTH_TOLERANCE2_FROM)
				{
					j = i - wd.TH_WIDTH_TOLERANCE1_MINUS;
					k = i + wd.TH_WIDTH_TOLERANCE1_PLUS;
				}
				else
				{
					j = i - wd.TH_WIDTH_TOLERANCE2_MINUS;
					k = i + wd.TH_WIDTH_TOLERANCE2_PLUS;
				}
				l = i + wd.TH_WIDTH_STEP;
				if(l <= wd.TH_WIDTH_TOLERANCE2_FROM)
				{
					m = l - wd.TH_WIDTH_TOLERANCE1_MINUS;
				}
				else
				{
					m = l - wd.TH_WIDTH_TOLERANCE2_MINUS;
				}
				
				if((widthToRound >= j && widthToRound <= k) || widthToRound < m)
				{
					return i;
				}
				else if(widthToRound < j)
				{
					return 0;
				}
			}
			if(widthToRound > i)
				return i;
			return 0;
		}
		private sealed class Widths
		{
			public int TH_WIDTH_FROM;
			public int TH_WIDTH_TO;
			public int TH_WIDTH_STEP;
			public int TH_WIDTH_TOLERANCE1_FROM;
			public int TH_WIDTH_TOLERANCE1_PLUS;
			public int TH_WIDTH_TOLERANCE1_MINUS;
			public int TH_WIDTH_TOLERANCE2_FROM;
			public int TH_WIDTH_TOLERANCE2_PLUS;
			public int TH_WIDTH_TOLERANCE2_MINUS;
			
			public Widths(int from, int to, int step, int tol1From, int tol1Plus, int tol1Minus, int tol2From, int tol2Plus, int tol2Minus)
			{
				TH_WIDTH_FROM = from;
				TH_WIDTH_TO = to;
				TH_WIDTH_STEP = step;
				TH_WIDTH_TOLERANCE1_FROM = tol1From;
				TH_WIDTH_TOLERANCE1_PLUS = tol1Plus;
				TH_WIDTH_TOLERANCE1_MINUS = tol1Minus;
				TH_WIDTH_TOLERANCE2_FROM = tol2From;
				TH_WIDTH_TOLERANCE2_PLUS = tol2Plus;
				TH_WIDTH_TOLERANCE2_MINUS = tol2Minus;
			}
		}
	}
}
