using System;
using System.Collections;
using System.Data;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.woodbase
{
	/// <summary>
	/// Shrinkage allowances of a wood species, read from the ADDITIONS table.
	/// </summary>
	public sealed class Allowance
	{
		/// <summary>
		/// Allowance in mm by board size in mm, sorted by size.
		/// </summary>
		private SortedList additions = new SortedList();

		/// <param name="speciesId">Species whose allowances are read.</param>
		public Allowance(string speciesId)
		{
			IDbCommand cmd = DataCore.GetDataCommand();
			cmd.CommandText = "select ADD_SIZE, ADD_ADDITION from ADDITIONS where ADD_SPECIESID = @speciesId;";
			IDbDataParameter speciesParam = cmd.CreateParameter();
			speciesParam.ParameterName = "@speciesId";
			speciesParam.Value = speciesId ?? string.Empty;
			cmd.Parameters.Add(speciesParam);
			try
			{
				DataCore.QuarotixDBConnection.Open();
				IDataReader rdr = cmd.ExecuteReader();
				while (rdr.Read())
				{
					additions.Add(rdr.GetInt32(0), rdr.GetDouble(1));
				}
			}
			finally
			{
				DataCore.QuarotixDBConnection.Close();
			}
		}

		/// <summary>
		/// Shrinkage allowance of a board size: interpolated between the two nearest sizes in the
		/// table, the allowance of the nearest size outside it, 0 when the species has none.
		/// </summary>
		/// <param name="size">Board size (thickness or width) in mm.</param>
		/// <returns>Allowance in mm.</returns>
		public double GetShrinkingAllowance(int size)
		{
			if (additions.Count == 0)
				return 0;
			if (size <= (int)additions.GetKey(0))
				return (double)additions.GetByIndex(0);
			for (int i = 1; i < additions.Count; i++)
			{
				if (size <= (int)additions.GetKey(i))
				{
					return WoodMath.Approximation((int)additions.GetKey(i - 1), (double)additions.GetByIndex(i - 1),
						(int)additions.GetKey(i), (double)additions.GetByIndex(i), size);
				}
			}
			return (double)additions.GetByIndex(additions.Count - 1);
		}
	}
}
