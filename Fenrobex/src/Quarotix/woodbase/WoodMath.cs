/*
 * Looks up values in static tables by linear interpolation between neighbouring rows.
 * One-dimensional tables hold {x, y} rows in ascending x: GetMiddleZoneSize scans middleZone
 * through getTableValue, while GetWidthTimber binary-searches widthTimber. Two-dimensional tables
 * pair a sorted lines array with one curve per line; getTblValue binary-searches v1 among the
 * lines, evaluates the one or two bracketing curves at v2, then interpolates those results at v1
 * through Approximation. Inputs outside a table's range throw ArgumentOutOfRangeException with a
 * localized text from ResourceString, and the class doubles as an NUnit fixture pinning expected
 * results.
 */
using System;
using NUnit.Framework;

using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.woodbase
{
	[TestFixture]
	public sealed class WoodMath
	{
		/// <summary>
		/// Rows are {x, y} with x ascending from 0.5151 to 1; getTableValue relies on that order,
		/// and any x outside 0.5151..1 throws.
		/// </summary>
		private static double[,] middleZone = new double[,]{ {0.5151, 0}, {0.6, 0.32}, {0.7, 0.69}, {0.8, 0.85}, {0.9, 0.94}, {1, 1} };

		/// <summary>
		/// Nineteen {x, y} rows with x rising from 0.025 to 0.475 in steps of 0.025; the binary
		/// search needs this order, and x outside 0.025..0.475 throws.
		/// </summary>
		private static double[,] widthTimber = new double[,]
			{ 
				{0.025, 1}, {0.05, 0.99}, {0.075, 0.99}, {0.1, 0.98}, {0.125, 0.97}, {0.15, 0.95}, 
				{0.175, 0.93}, {0.2, 0.91}, {0.225, 0.89}, {0.25, 0.86}, {0.275, 0.83}, {0.3, 0.8},
				{0.325, 0.76}, {0.35, 0.72}, {0.375, 0.66}, {0.4, 0.6}, {0.425, 0.52}, {0.45, 0.43}, {0.475, 0.31} };

		/// <summary>
		/// Twenty-four ascending v1 breakpoints; entry i selects curve t30Values[i], so both arrays
		/// must keep the same length and order.
		/// </summary>
		private static double[] t30Lines = new double[]{0.0, 0.34, 0.37, 0.39, 0.42, 0.44, 0.45, 0.47,0.50, 0.51, 0.52, 0.53,0.55, 0.56, 0.57, 0.59, 0.60, 0.61,0.62, 0.63, 0.65, 0.67, 0.70, 1.00};
		/// <summary>
		/// Each curve has seven {v2, y} rows at v2 = 0, 0.7, 0.75, 0.8, 0.85, 0.9 and 1, so v2 must
		/// lie within 0..1.
		/// </summary>
		private static double[][,] t30Values = new double[][,]
			{
new double[,]{ {0, 0.72}, {0.7, 0.72}, {0.75, 0.72}, {0.8, 0.72}, {0.85, 0.72}, {0.90, 0.72}, {1, 0.72} },
new double[,]{ {0, 0.72}, {0.7, 0.72}, {0.75, 0.72}, {0.8, 0.72}, {0.85, 0.72}, {0.90, 0.72}, {1, 0.72} },
new double[,]{ {0, 0.7},  {0.7, 0.7},  {0.75, 0.7}, {0.8, 0.7},   {0.85, 0.7}, {0.9, 0.70}, {1, 0.7} },
new double[,]{ {0, 0.69}, {0.7, 0.69}, {0.75, 0.62}, {0.8, 0.62}, {0.85, 0.62}, {0.9, 0.62}, {1, 0.62} },
new double[,]{ {0, 0.66}, {0.7, 0.66}, {0.75, 0.59}, {0.8, 0.52}, {0.85, 0.52}, {0.90, 0.52}, {1, 0.52} },
new double[,]{ {0, 0.64}, {0.7, 0.64}, {0.75, 0.57}, {0.8, 0.50}, {0.85, 0.45}, {0.9, 0.45}, {1, 0.45} },
new double[,]{ {0, 0.63}, {0.7, 0.63}, {0.75, 0.56}, {0.8, 0.49}, {0.85, 0.44}, {0.9, 0.44}, {1, 0.44} },
new double[,]{ {0, 0.62}, {0.7, 0.62}, {0.75, 0.54}, {0.8, 0.47}, {0.85, 0.42}, {0.9, 0.34}, {1, 0.34} },
new double[,]{ {0, 0.59}, {0.7, 0.59}, {0.75, 0.50}, {0.8, 0.43}, {0.85, 0.36}, {0.90, 0.28}, {1, 0.28} },
new double[,]{ {0, 0.57}, {0.7, 0.57}, {0.75, 0.48}, {0.8, 0.41}, {0.85, 0.33}, {0.9, 0.24}, {1, 0.24} },
new double[,]{ {0, 0.56}, {0.7, 0.56}, {0.75, 0.47}, {0.8, 0.39}, {0.85, 0.31}, {0.9, 0.21}, {1, 0.21} },
new double[,]{ {0, 0.55}, {0.7, 0.55}, {0.75, 0.45}, {0.8, 0.37}, {0.85, 0.28}, {0.9, 0.17}, {1, 0.17} },
new double[,]{ {0, 0.53}, {0.7, 0.53}, {0.75, 0.43}, {0.8, 0.34}, {0.85, 0.24}, {0.9, 0.08}, {1, 0.08} },
new double[,]{ {0, 0.51}, {0.7, 0.51}, {0.75, 0.41}, {0.8, 0.32}, {0.85, 0.21}, {0.9, 0.21}, {1, 0.21} },
new double[,]{ {0, 0.49}, {0.7, 0.49}, {0.75, 0.38}, {0.8, 0.28}, {0.85, 0.15}, {0.9, 0.15}, {1, 0.15} },
new double[,]{ {0, 0.46}, {0.7, 0.46}, {0.75, 0.35}, {0.8, 0.23}, {0.85, 0.23}, {0.9, 0.23}, {1, 0.23} },
new double[,]{ {0, 0.45}, {0.7, 0.45}, {0.75, 0.33}, {0.8, 0.20}, {0.85, 0.20}, {0.90, 0.20}, {1, 0.20} },
new double[,]{ {0, 0.43}, {0.7, 0.43}, {0.75, 0.30}, {0.8, 0.15}, {0.85, 0.15}, {0.9, 0.15}, {1, 0.15} },
new double[,]{ {0, 0.40}, {0.7, 0.40}, {0.75, 0.26}, {0.8, 0.26}, {0.85, 0.26}, {0.9, 0.26}, {1, 0.26} },
new double[,]{ {0, 0.38}, {0.7, 0.38}, {0.75, 0.25}, {0.8, 0.25}, {0.85, 0.25}, {0.9, 0.25}, {1, 0.25} },
new double[,]{ {0, 0.34}, {0.7, 0.34}, {0.75, 0.16}, {0.8, 0.16}, {0.85, 0.16}, {0.9, 0.16}, {1, 0.16} },
new double[,]{ {0, 0.28}, {0.7, 0.28}, {0.75, 0.28}, {0.8, 0.28}, {0.85, 0.28}, {0.9, 0.28}, {1, 0.28} },
new double[,]{ {0, 0.17}, {0.7, 0.17}, {0.75, 0.17}, {0.8, 0.17}, {0.85, 0.17}, {0.9, 0.17}, {1, 0.17} },
new double[,]{ {0, 0.17}, {0.7, 0.17}, {0.75, 0.17}, {0.8, 0.17}, {0.85, 0.17}, {0.9, 0.17}, {1, 0.17} }
			};

		/// <summary>
		/// Thirty ascending v1 breakpoints, paired by index with the thirty curves below, which use
		/// the same seven v2 points.
		/// </summary>
		private static double[] t31Lines = new double[]{0.0, 0.34, 0.37, 0.39, 0.40, 0.42, 0.43, 0.44, 0.45, 0.46, 0.47, 0.48, 0.50, 0.51, 0.52, 0.53, 0.54, 0.55, 0.56, 0.57, 0.59, 0.60, 0.61, 0.62, 0.65, 0.66, 0.67, 0.70, 0.71, 1.00};
		private static double[][,] t31Values = new double[][,]
			{
new double[,]{ {0, 1}, {0.7, 1}, {0.75, 1}, {0.8, 1}, {0.85, 1}, {0.90, 1}, {1, 1} },
new double[,]{ {0, 1}, {0.7, 1}, {0.75, 1}, {0.8, 1}, {0.85, 1}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.95}, {0.7, 0.95}, {0.75, 1}, {0.8, 1}, {0.85, 1}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.92}, {0.7, 0.92}, {0.75, 1}, {0.8, 1}, {0.85, 1}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.9}, {0.7, 0.9}, {0.75, 0.98}, {0.8, 1}, {0.85, 1}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.84}, {0.7, 0.84}, {0.75, 0.9}, {0.8, 1}, {0.85, 1}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.82}, {0.7, 0.82}, {0.75, 0.87}, {0.8, 0.96}, {0.85, 1}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.8}, {0.7, 0.80}, {0.75, 0.84}, {0.8, 0.9}, {0.85, 1}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.79}, {0.7, 0.79}, {0.75, 0.83}, {0.8, 0.88}, {0.85, 0.99}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.76}, {0.7, 0.76}, {0.75, 0.79}, {0.8, 0.83}, {0.85, 0.9}, {0.9, 1}, {1, 1} },
new double[,]{ {0, 0.73}, {0.7, 0.73}, {0.75, 0.75}, {0.8, 0.78}, {0.85, 0.83}, {0.9, 0.95}, {1, 0.95} },
new double[,]{ {0, 0.71}, {0.7, 0.71}, {0.75, 0.72}, {0.8, 0.73}, {0.85, 0.77}, {0.9, 0.84}, {1, 0.84} },
new double[,]{ {0, 0.67}, {0.7, 0.67}, {0.75, 0.67}, {0.8, 0.67}, {0.85, 0.67}, {0.9, 0.67}, {1, 0.67} },
new double[,]{ {0, 0.63}, {0.7, 0.63}, {0.75, 0.62}, {0.8, 0.60}, {0.85, 0.56}, {0.9, 0.44}, {1, 0.44} },
new double[,]{ {0, 0.6}, {0.7, 0.60}, {0.75, 0.58}, {0.8, 0.55}, {0.85, 0.49}, {0.9, 0.37}, {1, 0.37} },
new double[,]{ {0, 0.57}, {0.7, 0.57}, {0.75, 0.55}, {0.8, 0.50}, {0.85, 0.42}, {0.9, 0.25}, {1, 0.25} },
new double[,]{ {0, 0.56}, {0.7, 0.56}, {0.75, 0.53}, {0.8, 0.47}, {0.85, 0.39}, {0.9, 0.10}, {1, 0.10} },
new double[,]{ {0, 0.52}, {0.7, 0.52}, {0.75, 0.49}, {0.8, 0.42}, {0.85, 0.31}, {0.9, 0.06}, {1, 0.06} },
new double[,]{ {0, 0.50}, {0.7, 0.50}, {0.75, 0.45}, {0.8, 0.37}, {0.85, 0.26}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.45}, {0.7, 0.45}, {0.75, 0.39}, {0.8, 0.28}, {0.85, 0.12}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.42}, {0.7, 0.42}, {0.75, 0.33}, {0.8, 0.20}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.39}, {0.7, 0.39}, {0.75, 0.29}, {0.8, 0.15}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.36}, {0.7, 0.36}, {0.75, 0.25}, {0.8, 0.09}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.31}, {0.7, 0.31}, {0.75, 0.19}, {0.8, 0.00}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.23}, {0.7, 0.23}, {0.75, 0.08}, {0.8, 0.00}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.18}, {0.7, 0.18}, {0.75, 0.00}, {0.8, 0.00}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.14}, {0.7, 0.14}, {0.75, 0.00}, {0.8, 0.00}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.05}, {0.7, 0.05}, {0.75, 0.00}, {0.8, 0.00}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0.05}, {0.7, 0.00}, {0.75, 0.00}, {0.8, 0.00}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} },
new double[,]{ {0, 0}, {0.7, 0.00}, {0.75, 0.00}, {0.8, 0.00}, {0.85, 0.00}, {0.9, 0.00}, {1, 0.00} }
			};





		/// <summary>
		/// Insertion into a middle zone of two curves, 220902 1993
		/// </summary>
		/// <param name="x1">x1 </param>
		/// <param name="y1">y1 (f(x1)) </param>
		/// <param name="x2">x2 </param>
		/// <param name="y2">y2 (f(x2)) </param>
		/// <param name="x3">x where we want to calculate the value f(x3) </param>
		/// <returns>y3 (f(x3))</returns>
		public static double Approximation( double x1, double y1, double x2, double y2, double x3 )
		{
			// y = kx + b
			// y is the y-coordinate
			// k is the gradient
			// x is the x-coordinate
			// b is the constant term

			// values are gained from two curves
			return ( ((y2 - y1) / (x2 - x1)) * ( x3 - x1 ) + y1 );
		}


		/// <summary>
		/// The second case reads past x2: Approximation checks no range and extends the line, here
		/// with slope 0.5, so x = 300 gives 150.
		/// </summary>
		[Test]
		public void ApproximationTest()
		{
			Assert.AreEqual(150, WoodMath.Approximation( 0, 0, 4, 4, 150 ));
			Assert.AreEqual(150, WoodMath.Approximation( 0, 0, 4, 2, 300 ));
		}


		/// <summary>
		/// T28 - Middle zones sizes
		/// </summary>
		/// <param name="x">  </param>
		/// <returns>  </returns>
		public static double GetMiddleZoneSize( double x )
		{
			// For x = 0.76 the bracketing segment is (0.7, 0.69) to (0.8, 0.85), with slope 1.6,
			// giving 0.69 + 0.06 × 1.6 = 0.786.
			return getTableValue( x, middleZone );
		}


		[Test]
		public void T28Test()
		{
			Assert.AreEqual(0.32, WoodMath.GetMiddleZoneSize( 0.6 ));
			Assert.AreEqual(1, WoodMath.GetMiddleZoneSize( 1 ));
			Assert.AreEqual(0.786, WoodMath.GetMiddleZoneSize( 0.76 ));
			Assert.AreEqual(0.69, WoodMath.GetMiddleZoneSize( 0.7 ));
		}


		/// <summary>
		/// ExpectedException lets each of these four cases pass only when the lookup throws: 0.5, 0
		/// and -10 lie below the first x 0.5151, and 1.01 lies above the last x 1.
		/// </summary>
		[Test]
		[ExpectedException(typeof(System.ArgumentOutOfRangeException))]
		public void T28Exception1()
		{
			// x out of range
			double retValue = WoodMath.GetMiddleZoneSize( 0.5 );
		}

		[Test]
		[ExpectedException(typeof(System.ArgumentOutOfRangeException))]
		public void T28Exception2()
		{
			// x out of range
			double retValue = WoodMath.GetMiddleZoneSize( 0 );
		}

		[Test]
		[ExpectedException(typeof(System.ArgumentOutOfRangeException))]
		public void T28Exception3()
		{
			// x out of range
			double retValue = WoodMath.GetMiddleZoneSize( -10 );
		}

		[Test]
		[ExpectedException(typeof(System.ArgumentOutOfRangeException))]
		public void T28Exception4()
		{
			// x out of range
			double retValue = WoodMath.GetMiddleZoneSize( 1.01 );
		}


		/// <summary>
		/// T29 - Width effect timber
		/// </summary>
		/// <param name="x">  </param>
		/// <returns>  </returns>
		public static double GetWidthTimber( double x )
		{
			// binary search
			int first = 0;
			// Searching stops at rows minus 2 because each probe also reads row mid + 1; with 19
			// rows, segments 0..17 are covered.
			int last = widthTimber.GetLength( 0 ) - 2;
			int mid;
			double val;

			while( first <= last )
			{
				mid = (first + last) >> 1;
				val = widthTimber[mid,0];

				// An x equal to a breakpoint is bracketed here before either branch below runs, so
				// the loop always moves first or last when it continues.
				if( x >= val && x <= widthTimber[mid + 1,0] )
				{
					// Trace for x = 0.3: mid 8 (0.225) moves first to 9, mid 13 (0.35) moves last
					// to 12, and mid 10 brackets 0.275..0.3 and yields 0.8.
					return Approximation( val, widthTimber[mid,1], widthTimber[mid + 1,0], widthTimber[mid + 1,1], x );
				}

				if( x < val )
				{
					last  = mid - 1;
				}
				else if( x > val )
				{
					first = mid + 1;
				}
			}		// End of while( first <= last )

			ResourceString msg = new ResourceString();
			// Reached once first passes last, meaning x lies below 0.025 or above 0.475; the
			// message is localized text 2000.
			throw new System.ArgumentOutOfRangeException( msg[2000] );
		}


		/// <summary>
		/// Takes no parameter, so the one-argument calls below bind to the static lookup of the
		/// same name.
		/// </summary>
		[Test]
		public void GetWidthTimber()
		{
			Assert.AreEqual(1, WoodMath.GetWidthTimber( 0.025 ));
			Assert.AreEqual(0.99, WoodMath.GetWidthTimber( 0.050 ));
			Assert.AreEqual(0.99, WoodMath.GetWidthTimber( 0.075 ));
			Assert.AreEqual(0.98, WoodMath.GetWidthTimber( 0.1 ));
			Assert.AreEqual(0.97, WoodMath.GetWidthTimber( 0.125 ));
			Assert.AreEqual(0.95, WoodMath.GetWidthTimber( 0.150 ));
			Assert.AreEqual(0.93, WoodMath.GetWidthTimber( 0.175 ));
			Assert.AreEqual(0.80, WoodMath.GetWidthTimber( 0.3 ));
			Assert.AreEqual(0.31, WoodMath.GetWidthTimber( 0.475 ));
		}


		/// <summary>
		/// GetTable30Value charkateristic.
		/// </summary>
		public static double GetTable30Value( double v1, double v2 )
		{
			return getTblValue( v1, v2, t30Lines, t30Values );
		}


		/// <summary>
		/// The cases cover exact lines (0.47 uses curve 7 alone), points between lines (0.485),
		/// both ends of the v1 range, and v2 between curve points.
		/// </summary>
		[Test]
		public void TestTable30()
		{
			Assert.AreEqual(0.72, WoodMath.GetTable30Value( 0.34, 0.7 ));
			Assert.AreEqual(0.08, WoodMath.GetTable30Value( 0.55, 0.9 ), 1e-12);
			Assert.AreEqual(0.47, WoodMath.GetTable30Value( 0.52, 0.75 ));
			Assert.AreEqual(0.505, WoodMath.GetTable30Value( 0.47, 0.775 ));
			Assert.AreEqual(0.465, WoodMath.GetTable30Value( 0.5, 0.775 ), 1e-12);
			Assert.AreEqual(0.485, WoodMath.GetTable30Value( 0.485, 0.775 ));
			Assert.AreEqual(0.17, WoodMath.GetTable30Value( 0.70, 0.7 ));
			Assert.AreEqual(0.17, WoodMath.GetTable30Value( 1, 1 ));
			Assert.AreEqual(0.72, WoodMath.GetTable30Value( 0, 0 ));
			Assert.AreEqual(0.7, WoodMath.GetTable30Value( 0.37, 0.95 ));
		}


		/// <summary>
		/// GetTable31Value charkateristic.
		/// </summary>
		public static double GetTable31Value( double v1, double v2 )
		{
			return getTblValue( v1, v2, t31Lines, t31Values );
		}


		[Test]
		public void TestTable31()
		{
			Assert.AreEqual(1, WoodMath.GetTable31Value( 0.34, 0.7 ));
			Assert.AreEqual(0.44, WoodMath.GetTable31Value( 0.51, 0.9 ));
			Assert.AreEqual(0.05, WoodMath.GetTable31Value( 0.7, 0.7 ));
			Assert.AreEqual(1, WoodMath.GetTable31Value( 0.46, 0.9 ));
			Assert.AreEqual(1, WoodMath.GetTable31Value( 0, 0 ));
			Assert.AreEqual(1, WoodMath.GetTable31Value( 0, 1 ));
			Assert.AreEqual(0, WoodMath.GetTable31Value( 1, 0 ));
			Assert.AreEqual(0, WoodMath.GetTable31Value( 1, 1 ));
			Assert.AreEqual(0, WoodMath.GetTable31Value( 0.705, 0.95 ));
		}


		/// <summary>
		/// Calculate approximation value
		/// </summary>
		/// <param name="v1">  </param>
		/// <param name="v2">  </param>
		/// <param name="lines">  </param>
		/// <param name="values">  </param>
		/// <returns>  </returns>
		private static double getTblValue( double v1, double v2, double[] lines, double[][,] values )
		{
			// binary search
			int first = 0;
			// The bound is lines.Length minus 2 because each probe also reads lines[mid + 1].
			int last = lines.Length - 2;
			int mid;
			double val;
			double val2;
			int index = 0;
			int index2 = 0;
			bool foundV1 = false;

			while( first <= last )
			{
				mid = (first + last) >> 1;
				val = lines[mid];

				if( v1 >= val && v1 <= lines[mid + 1] )
				{
					// An exact hit on a line uses only that curve, so no interpolation over v1
					// happens. For v1 = 0.47 in t30Lines, the search ends at mid 6 (0.45..0.47),
					// and the upper-end test below picks index 7.
					if( v1 == val )
					{
						index = index2 = mid;
					}
					else if( v1 == lines[mid + 1] )
					{
						index = index2 = mid + 1;
					}
					else
					{
						index = mid;
						index2 = mid + 1;
					}

					foundV1 = true;
					break;
				}

				if( v1 < val )
				{
					last  = mid - 1;
				}
				else if( v1 > val )
				{
					first = mid + 1;
				}
			}		// End of while( first <= last )

			// Still false when v1 lies below lines[0] or above the last line; v2 is checked later
			// by getTableValue, which throws with text 2001.
			if( foundV1 == false )
			{
				ResourceString msg = new ResourceString();
				throw new System.ArgumentOutOfRangeException( msg[2000] );
			}

			// Clamps to the last curve when values holds fewer curves than lines; t30 and t31 have
			// matching lengths (24 and 30), so for them the index is never changed.
			if( index >= values.Length )
			{
				index = values.Length - 1;
			}
			val = getTableValue( v2, values[index] );

			if( index2 >= values.Length )
			{
				index2 = values.Length - 1;
			}

			// Equal indexes also keep Approximation from being called with x1 == x2, which would
			// divide by zero in its slope.
			if( index == index2 )
			{
				return val;
			}
			else
			{
				val2 = getTableValue( v2, values[index2] );
				return Approximation( lines[index], val, lines[index2], val2, v1 );
			}
		}		// End of getTblValue


		/// <summary>
		/// Find value from given table by linear approximation.
		/// </summary>
		/// <param name="x"> </param>
		/// <param name="tbl"> </param>
		/// <returns> </returns>
		private static double getTableValue( double x, double[,] tbl )
		{
			// tbl.Length counts every element of the two-column array, so halving it gives the row
			// count; size is the last row index and also the number of segments.
			int size = (tbl.Length / 2) - 1;
			for( int i = 0;i < size; i++ )
			{
				// Segments are tried in order and the first match wins, so an x on a shared
				// breakpoint takes the lower segment's right end.
				if( x >= tbl[i,0] && x <= tbl[i + 1,0] )
				{
					return Approximation( tbl[i,0], tbl[i,1], tbl[i + 1,0], tbl[i + 1,1], x );
				}
			}

			// A one-row table has no segment, so the loop never runs and only an exact x match
			// returns its y.
			if( (tbl.Length == 2) && (tbl[0,0] == x) )
			{
				return tbl[0,1];
			}
			if( tbl[size,0] == x )
			{
				return tbl[size,1];
			}

			// Reached when x lies outside the table's x range; the text 2001 is followed by a
			// colon and x.
			ResourceString msg = new ResourceString();
			throw new System.ArgumentOutOfRangeException( msg[2001] + ":" + x.ToString() );
		}

   	}	// End of WoodMath class

} // End of woodbase namespace
