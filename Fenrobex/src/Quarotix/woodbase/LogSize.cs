/*
 * Models a log by its two end diameters (SED and LED) and its length, and derives the mid diameter
 * and volume on every read, so the results always follow the latest inputs. The class is also an
 * NUnit fixture whose test sets sample inputs and checks the derived values.
 */
namespace Fenrobex.Quarotix.woodbase {
	using System;
	using System.Drawing.Imaging;
	using System.Resources;
	using Fenrobex.ZalraNex.Localization;
	using System.Windows.Forms;
	using	Fenrobex.Quarotix.core;
	using Fenrobex.Quarotix.gui;
	using Fenrobex.Quarotix.gui.controls;
	using Fenrobex.Quarotix.data;
	

	[NUnit.Framework.TestFixture()]
	public sealed class LogSize {
		/// <summary>
		/// All three inputs start at zero, so MiddleDiameter and Volume read 0 until they are set.
		/// </summary>
		public LogSize() {
			LED=0;
			SED=0;
			Length=0;
		}

		double sed;
		public double SED {
			get {
				return this.sed;
			}
			set {
				this.sed = value;
			}
		}

		double led;
		public double LED {
			get {
				return this.led;
			}
			set {
				this.led = value;
			}
		}

		/// <summary>
		/// Takes the plain average of the two end diameters; for example 0.201 and 0.253 give
		/// 0.227.
		/// </summary>
		public double MiddleDiameter {
			get {
				return (SED+LED)/2;
			}
		}
		
		double length;
		public double Length {
			get {
				return this.length;
			}
			set {
				this.length = value;
			}
		}

		/// <summary>
		/// Multiplies π by the square of half the MiddleDiameter and by Length; with 0.227 and 4 this
		/// gives π × 0.01288225 × 4 ≈ 0.162.
		/// </summary>
		public double Volume {
			get {
				return Math.PI * Math.Pow(MiddleDiameter/2,2) * Length;
			}
		}
		
		[NUnit.Framework.Test()]
		public void TestLogSize() {
			LogSize ls = new LogSize();
			ls.SED=0.201;
			ls.LED=0.253;
			ls.Length=4.000;
			NUnit.Framework.Assert.AreEqual(0.227,ls.MiddleDiameter);
			NUnit.Framework.Assert.AreEqual(0.201,ls.SED);
			NUnit.Framework.Assert.AreEqual(0.253,ls.LED);
			NUnit.Framework.Assert.AreEqual(Math.PI*Math.Pow(0.227/2,2)*4,ls.Volume);
		}
	}
}
