/*
 * Runs the data layer against a database rebuilt before each test with demo mode off. Each
 * round-trip test fills a typed table through a DataCore adapter, adds, edits or deletes rows,
 * passes only the changed rows to the matching DataCore update, and then fills a new DataSet to
 * read back what was stored. The SystemParameters tests check that reads and writes land in
 * SYSPARM, and the Allowance tests check lookups in the seed's ADDITIONS. SettingsTests cover
 * argument parsing and the licence file.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.woodbase;
using Fenrobex.ZalraNex;
using NUnit.Framework;

namespace Fenrobex.Tests
{
	/// <summary>
	/// The data layer on a fresh database: each table's round trip through DataCore's adapters and
	/// its typed DataSet, SYSPARM through SystemParameters, the allowances.
	/// </summary>
	[TestFixture]
	public class DataLayerTests
	{
		/// <summary>
		/// Every test gets its own fresh database, so rows added or deleted by one test never reach
		/// another. Demo(false) lifts the demo restriction, which DemoShowsOnlyThicknessesUnder22
		/// switches back on.
		/// </summary>
		[SetUp]
		public void SetUp()
		{
			TestDb.Fresh();
			DataCore.Demo(false);
		}

		/// <summary>Fills a table the way the forms do: open, get the adapter, fill, close.</summary>
		private static void fill(Func<DbDataAdapter> adapter, DataTable table)
		{
			// The adapter is built only after the shared connection is open, and the finally block
			// closes the connection even when Fill throws, so the next test can open it again.
			DataCore.QuarotixDBConnection.Open();
			try
			{
				adapter().Fill(table);
			}
			finally
			{
				DataCore.QuarotixDBConnection.Close();
			}
		}

		[Test]
		public void SpeciesRoundTrip()
		{
			SPECIESDataSet ds = new SPECIESDataSet();
			fill(DataCore.GetSpeciesDataAdapter, ds.SPECIES);
			Assert.AreEqual("Spruce", ds.SPECIES.FindBySP_ID("SM").SP_NAME);
			ds.SPECIES.AddSPECIESRow("LA", "Larch", "Larix decidua", 80);
			ds.SPECIES.FindBySP_ID("BO").SP_PRICE = 58;
			ds.SPECIES.FindBySP_ID("BK").Delete();
			// GetChanges holds the added, modified and deleted rows with their row states; BK is
			// still in it as a Deleted row, which is how the update learns to delete it.
			DataCore.UpdateSpecies(ds.SPECIES.GetChanges());

			// A new DataSet is used so the asserted values come from the database and not from the
			// rows edited in memory.
			ds = new SPECIESDataSet();
			fill(DataCore.GetSpeciesDataAdapter, ds.SPECIES);
			Assert.AreEqual("Larix decidua", ds.SPECIES.FindBySP_ID("LA").SP_LATINNAME);
			Assert.AreEqual(58, ds.SPECIES.FindBySP_ID("BO").SP_PRICE);
			Assert.IsNull(ds.SPECIES.FindBySP_ID("BK"));
		}

		[Test]
		public void AdditionsRoundTrip()
		{
			ADDITIONSDataSet ds = new ADDITIONSDataSet();
			fill(DataCore.GetAdditionsDataAdapter, ds.ADDITIONS);
			ds.ADDITIONS.AddADDITIONSRow("SM", 150, 5.2);
			// ADDITIONS is keyed by species and size together, so the finder takes both parts.
			ds.ADDITIONS.FindByADD_SPECIESIDADD_SIZE("SM", 100).ADD_ADDITION = 3.6;
			DataCore.UpdateAdditions(ds.ADDITIONS.GetChanges());

			ds = new ADDITIONSDataSet();
			fill(DataCore.GetAdditionsDataAdapter, ds.ADDITIONS);
			Assert.AreEqual(5.2, ds.ADDITIONS.FindByADD_SPECIESIDADD_SIZE("SM", 150).ADD_ADDITION);
			Assert.AreEqual(3.6, ds.ADDITIONS.FindByADD_SPECIESIDADD_SIZE("SM", 100).ADD_ADDITION);
		}

		[Test]
		public void NormativesRoundTrip()
		{
			NORMATIVESDataSet ds = new NORMATIVESDataSet();
			fill(DataCore.GetNormativesDataAdapter, ds.NORMATIVES);
			ds.NORMATIVES.AddNORMATIVESRow("N03", "Beams", 200, 800, 50, 30, 0);
			ds.NORMATIVES.FindByNORM_NUMBER("N01").NORM_TIMBER_TO = 650;
			DataCore.UpdateNormatives(ds.NORMATIVES.GetChanges());

			ds = new NORMATIVESDataSet();
			fill(DataCore.GetNormativesDataAdapter, ds.NORMATIVES);
			// The seed holds N01 and N02, so one added norm gives three rows.
			Assert.AreEqual(3, ds.NORMATIVES.Count);
			Assert.AreEqual(50, ds.NORMATIVES.FindByNORM_NUMBER("N03").NORM_TIMBER_ROUND);
			Assert.AreEqual(650, ds.NORMATIVES.FindByNORM_NUMBER("N01").NORM_TIMBER_TO);
		}

		[Test]
		public void ThicknessRoundTrip()
		{
			THICKNESSDataSet ds = new THICKNESSDataSet();
			// The thickness adapter is scoped to one norm number, so the delegate binds "N01";
			// UpdateThickness gets the same norm.
			fill(delegate { return DataCore.GetThicknessDataAdapter("N01"); }, ds.THICKNESS);
			ds.THICKNESS.AddTHICKNESSRow("N01", 40, 2, 1, 100, 250, 25, 100, 2, 1, 150, 3, 2);
			ds.THICKNESS.FindByTH_NORM_NUMBERTH_THICKNESS("N01", 12).TH_WIDTH_TO = 175;
			DataCore.UpdateThickness(ds.THICKNESS.GetChanges(), "N01");

			ds = new THICKNESSDataSet();
			fill(delegate { return DataCore.GetThicknessDataAdapter("N01"); }, ds.THICKNESS);
			Assert.AreEqual(250, ds.THICKNESS.FindByTH_NORM_NUMBERTH_THICKNESS("N01", 40).TH_WIDTH_TO);
			Assert.AreEqual(175, ds.THICKNESS.FindByTH_NORM_NUMBERTH_THICKNESS("N01", 12).TH_WIDTH_TO);
		}

		[Test]
		public void DemoShowsOnlyThicknessesUnder22()
		{
			// Demo() without an argument turns demo mode back on, so the same fill returns only
			// part of N01.
			DataCore.Demo();
			THICKNESSDataSet ds = new THICKNESSDataSet();
			fill(delegate { return DataCore.GetThicknessDataAdapter("N01"); }, ds.THICKNESS);
			Assert.AreEqual(3, ds.THICKNESS.Count);
			foreach (THICKNESSDataSet.THICKNESSRow row in ds.THICKNESS)
				Assert.Less(row.TH_THICKNESS, 22);
		}

		[Test]
		public void SysParmRoundTrip()
		{
			SYSPARMDataSet ds = new SYSPARMDataSet();
			fill(DataCore.GetSysParmDataAdapter, ds.SYSPARM);
			ds.SYSPARM.AddSYSPARMRow("TEST", "1", "test row");
			// The value is set through the column-name indexer, not the typed property.
			ds.SYSPARM.FindBySYS_ID("SAW_BLADE_WIDTH")["SYS_VALUE"] = "4";
			DataCore.UpdateSysParm(ds.SYSPARM.GetChanges());

			// SystemParameters reads SYSPARM itself, so it sees the row the adapter just wrote.
			SystemParameters sp = new SystemParameters();
			Assert.AreEqual("1", sp["TEST"]);
			Assert.AreEqual("4", sp["SAW_BLADE_WIDTH"]);
		}

		[Test]
		public void CurrencyRoundTrip()
		{
			CURRENCYDataSet ds = new CURRENCYDataSet();
			fill(DataCore.GetCurrencyDataAdapter, ds.CURRENCY);
			// The untyped Rows.Add takes values in column order; the assertion below reads 25.5
			// back from CURR_RATE.
			ds.CURRENCY.Rows.Add(new object[] { "CZK", "Czech koruna", 1, 25.5 });
			ds.CURRENCY.Rows.Find("SKK")["CURR_UNIT"] = 100;
			DataCore.UpdateCurrency(ds.CURRENCY.GetChanges());

			ds = new CURRENCYDataSet();
			fill(DataCore.GetCurrencyDataAdapter, ds.CURRENCY);
			Assert.AreEqual(25.5, ds.CURRENCY.Rows.Find("CZK")["CURR_RATE"]);
			Assert.AreEqual(100, ds.CURRENCY.Rows.Find("SKK")["CURR_UNIT"]);
		}

		[Test]
		public void ExchangeRatesRoundTrip()
		{
			EXCHANGERATESDataSet ds = new EXCHANGERATESDataSet();
			fill(DataCore.GetExchangeRatesDataAdapter, ds.EXCHANGERATES);
			ds.EXCHANGERATES.AddEXCHANGERATESRow("SKK", new DateTime(2009, 1, 1), 1, 30.126);
			DataCore.UpdateExchangeRates(ds.EXCHANGERATES.GetChanges());

			ds = new EXCHANGERATESDataSet();
			fill(DataCore.GetExchangeRatesDataAdapter, ds.EXCHANGERATES);
			Assert.AreEqual(3, ds.EXCHANGERATES.Count);
			// EXCHANGERATES has a two-part key, currency and validity date, so Find takes both.
			Assert.AreEqual(new DateTime(2009, 1, 1), ds.EXCHANGERATES.Rows.Find(new object[] { "SKK", new DateTime(2009, 1, 1) })["VALIDITYFROM"]);
		}

		[Test]
		public void SystemParametersUpsertInsertsThenUpdates()
		{
			SystemParameters sp = new SystemParameters();
			// The first assignment inserts the missing key; the second updates that same row, so
			// only one NEW_KEY row exists, with the comment "*default*".
			sp["NEW_KEY"] = "a";
			sp["NEW_KEY"] = "b";
			SYSPARMDataSet ds = new SYSPARMDataSet();
			fill(DataCore.GetSysParmDataAdapter, ds.SYSPARM);
			Assert.AreEqual("b", ds.SYSPARM.FindBySYS_ID("NEW_KEY").SYS_VALUE);
			Assert.AreEqual("*default*", ds.SYSPARM.FindBySYS_ID("NEW_KEY")["SYS_COMMENT"]);
		}

		[Test]
		public void SystemParametersSetComment()
		{
			new SystemParameters().SetComment("SAW_BLADE_WIDTH", "blade");
			SYSPARMDataSet ds = new SYSPARMDataSet();
			fill(DataCore.GetSysParmDataAdapter, ds.SYSPARM);
			Assert.AreEqual("blade", ds.SYSPARM.FindBySYS_ID("SAW_BLADE_WIDTH")["SYS_COMMENT"]);
		}

		[Test]
		public void SystemParametersUnknownKeyIsNull()
		{
			// A missing key reads as null; it does not throw.
			Assert.IsNull(new SystemParameters()["NO_SUCH_KEY"]);
		}

		[Test]
		public void AllowanceOfSizeInTable()
		{
			// 100 is a size stored for SM, so its allowance comes back as stored.
			Assert.AreEqual(3.5, new Allowance("SM").GetShrinkingAllowance(100));
		}

		[Test]
		public void AllowanceBetweenTwoSizesIsInterpolated()
		{
			// 150 lies between the stored sizes 100 and 200, so the value is interpolated; the
			// tolerance absorbs floating-point error.
			Assert.AreEqual(5.0, new Allowance("SM").GetShrinkingAllowance(150), 1e-9);
		}
	}

	[TestFixture]
	public class SettingsTests
	{
		[Test]
		public void ArgumentsOptionFlagAndNothing()
		{
			// "lang=sk" is an option with a value, and "config" is a bare flag that still reads as
			// non-null; a name not given reads as null.
			Arguments args = new Arguments(new string[] { "lang=sk", "config" });
			Assert.AreEqual("sk", args["lang"]);
			Assert.IsNotNull(args["config"]);
			Assert.IsNull(args["other"]);
		}

		[Test]
		public void LicenceWithoutFileIsDemo()
		{
			CutLogXmlFile file = new CutLogXmlFile();
			// licenceType is a string, so it is parsed case-insensitively before it is compared
			// with the enum.
			Assert.AreEqual(LicenseType.demo, Enum.Parse(typeof(LicenseType), file.licenceType, true));
			Assert.IsFalse(file.expired);
			Assert.IsTrue(file.DisableControls);
		}

		[Test]
		[ExpectedException(typeof(InvalidDataException))]
		public void LicenceFileIsRefused()
		{
			string path = Path.GetTempFileName();
			try
			{
				// Even a file naming a full licence is refused with InvalidDataException. The
				// temporary file is deleted in finally, even though the constructor throws.
				File.WriteAllText(path, "<CutLog><licence type=\"full\" /></CutLog>");
				new CutLogXmlFile(path);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
