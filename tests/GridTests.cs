using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.gui.core;
using NUnit.Framework;

namespace Fenrobex.Tests
{
	/// <summary>
	/// The grids of the base-data screens: each shows the seed rows of its table in the order its
	/// view is sorted by, with the table style's first column first.
	/// </summary>
	[TestFixture]
	public class GridTests
	{
		[TestFixtureSetUp]
		public void Fresh()
		{
			TestDb.Fresh();
			DataCore.Demo(false);
		}

		/// <summary>The first shown column of each row the grid shows, top to bottom.</summary>
		private static string shown(QuarotixDataGrid grid)
		{
			string rows = "";
			for (int i = 0; i < ((DataView)grid.DataSource).Count; i++)
				rows += grid[i, 0] + " ";
			return rows.Trim();
		}

		/// <summary>A grid as a form holds it, so that it has a binding context.</summary>
		private static T bound<T>(T grid) where T : QuarotixDataGrid
		{
			grid.BindingContext = new BindingContext();
			return grid;
		}

		[Test]
		public void SpeciesGridById()
		{
			Assert.AreEqual("BK BO SM", shown(bound(new SpeciesGrid())));
		}

		[Test]
		public void NormativesGridByNumber()
		{
			NormativesGrid grid = bound(new NormativesGrid());
			grid.LoadData();
			Assert.AreEqual("N01 N02", shown(grid));
		}

		[Test]
		public void CurrencyGridById()
		{
			Assert.AreEqual("EUR SKK", shown(bound(new CurrencyGrid())));
		}

		[Test]
		public void AdditionsGridBySize()
		{
			Assert.AreEqual("10 10 10 25 25 25 50 50 50 100 100 100 200 200 200 300 300 300 400 400 400", shown(bound(new AdditionsGrid())));
		}

		[Test]
		public void SysParmGridById()
		{
			SysParmGrid grid = bound(new SysParmGrid());
			grid.LoadData();
			Assert.AreEqual("_DEFAULTCURRENCY _UILANGUAGE SAW_BLADE_WIDTH Version", shown(grid));
		}

		[Test]
		public void ThicknessGridOfOneNormByThickness()
		{
			ThicknessGrid grid = bound(new ThicknessGrid());
			grid.LoadData("N02");
			Assert.AreEqual("18 26 40", shown(grid));
		}

		/// <summary>A grid with its table style resizes without a data source and on a plain table.</summary>
		[Test]
		public void GridResizesWithoutViewOrDataSet()
		{
			SpeciesGrid grid = bound(new SpeciesGrid());
			grid.DataSource = null;
			grid.Width += 10;
			grid.DataSource = grid.SpeciesDS.SPECIES;
			grid.Width += 10;
			Assert.AreEqual(3, grid.BindingContext[grid.DataSource].Count);
		}

		[Test]
		public void ExchangeRateGridByCurrency()
		{
			ExchangeRateGrid grid = bound(new ExchangeRateGrid(new Container()));
			grid.LoadData();
			Assert.AreEqual("EUR SKK", shown(grid));
		}
	}
}
