/*
 * Describes a sawn board as BoardSize dimensions plus a species, a quantity and two public fields,
 * and computes the total volume for the quantity. The same class is also an NUnit fixture whose
 * tests check the BoardSize and Board constructors and the volume.
 */
using NUnit.Framework;
using System;

namespace Fenrobex.Quarotix.woodbase
{

    [TestFixture]
    public sealed class Board : BoardSize
    {
        private string species;        
        public  bool MiddleZone;
        public double PortionInAllTimber;
        private int qty;
        #region Get & Set
        public string Species
        {
            get { return species; }
            set
            {
                species = value;
            }
        }
        #endregion
        #region Constructors
        public Board():base()
        {
            setNullSpecies();
        }
        /// <summary>
        /// Constructors without a species set it to "-". Board(string) takes the parameterless base
        /// constructor.
        /// </summary>
        public Board(double w, double t) : base(w, t) { setNullSpecies(); }


        public Board(double w, double t, double l)      : base(w, t, l)           { setNullSpecies(); }
        public Board(string spec)                       { Species = spec; }
        public Board(double w, double t, double l, string spec) : base(w, t, l)   { Species = spec; }
        #endregion
        private void setNullSpecies()
        {
            Species = "-";
        }
        /// <summary>
        /// The base values are reset first, then the species goes back to "-".
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            setNullSpecies();
        }
        #region Qantity Get&Set
        public int QTY
        {
            set { qty = value; }
            get { return qty; }
        }
        /// <summary>
        /// Multiplies the quantity by the single-board volume and rounds to four decimals, so 3
        /// boards of 0.0125 give 0.0375.
        /// </summary>
        public double VolumeQTY
        {
            get { return Math.Round(qty *  Volume, 4); }
        }
        #endregion
        [Test]
        public void BoardSizeConstructors()
        {
            BoardSize bs = new BoardSize();
            Assert.AreEqual(0, bs.SizeX);
	        Assert.AreEqual(0,bs.SizeY);
	        Assert.AreEqual(0,bs.SizeZ);

	        bs = new BoardSize(1.5, 2.1);
	        // The two-argument constructor must make the Size properties and the named dimensions
	        // agree.
	        Assert.AreEqual(bs.SizeX, bs.Width);
	        Assert.AreEqual(bs.SizeY, bs.Thickness);
	        Assert.AreEqual(bs.SizeZ, bs.Length);

	        bs = new BoardSize(1.5, 2.4434, 5.2223);
            // The product of the three sizes is about 19.14025. The test expects Volume to equal
            // that times 1E-8, within 1E-15.
            Assert.AreEqual(1.914025173E-07, bs.Volume, 1E-15);
        }
        [Test]
        public void BoardConstructors()
        {
            Board b = new Board(1.5, 2.4434, 5.2223);
            Assert.AreEqual(1.914025173E-07, b.Volume, 1E-15);
            // A species that is not given defaults to "-".
            Assert.AreEqual("-", b.Species);
        }
    }
    
    
}
