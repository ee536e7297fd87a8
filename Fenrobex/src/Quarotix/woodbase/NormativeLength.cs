/*
 * Holds one normative length band (lower and upper limit, rounding step and plus/minus tolerances)
 * and rounds a length to that band's step, counted from the lower limit. The class also serves as
 * an NUnit fixture.
 */
using System.Data.OleDb;
using NUnit.Framework;

namespace Fenrobex.Quarotix.woodbase
{
	[TestFixture]
	public sealed class NormativeLength
	{
		public int NORM_TIMBER_FROM;
		public int NORM_TIMBER_TO;
		public int NORM_TIMBER_ROUND;
		public int NORM_LENGTH_TOLERANCE_PLUS;
		public int NORM_LENGTH_TOLERANCE_MINUS;

		public NormativeLength( int from, int to, int round, int tolerancePlus, int toleranceMinus )
		{
			this.NORM_TIMBER_FROM = from;
			this.NORM_TIMBER_TO = to;
			this.NORM_TIMBER_ROUND = round;
			this.NORM_LENGTH_TOLERANCE_MINUS = toleranceMinus;
			this.NORM_LENGTH_TOLERANCE_PLUS = tolerancePlus;
		}


		[Test]
        public void NormativeLengthConstructor()
        {
			NormativeLength nl = new NormativeLength( 100, 650, 25, 10, 5 );
            Assert.AreEqual(100, nl.NORM_TIMBER_FROM);
			Assert.AreEqual(25, nl.NORM_TIMBER_ROUND);
			Assert.AreEqual(10, nl.NORM_LENGTH_TOLERANCE_PLUS);
			Assert.AreEqual(5, nl.NORM_LENGTH_TOLERANCE_MINUS);
        }


		/// <summary>
		/// NUnit builds the fixture through this constructor; every field stays 0, so
		/// NormativeRound on such an instance always returns 0.
		/// </summary>
		public NormativeLength()
		{

		}


		// Pituuden pyöristäminen (length_round)
		// Pituusalue (length_range)
		public int NormativeRound( int lengthToRound )
		{
			// Pituus ei kuulu normin alueeseen -> ei pyöristystä.
			if( (lengthToRound < this.NORM_TIMBER_FROM) || (lengthToRound > this.NORM_TIMBER_TO) || (this.NORM_TIMBER_ROUND == 0) )
			{
				return 0;
			}
		
			// Jäännös
			int remainder = (lengthToRound - this.NORM_TIMBER_FROM) % this.NORM_TIMBER_ROUND;
			
			// Pyöristysarvo
			int numberToAdd;
			// The remainder counts from the lower limit, and rounding goes up only when it exceeds
			// step minus tolerance_minus/10 in integer division. Example: band 100..650, step 25,
			// minus 30 gives a threshold of 22, so 248 (remainder 23) becomes 250, while 237
			// (remainder 12) becomes 225.
			if (remainder > this.NORM_TIMBER_ROUND - (this.NORM_LENGTH_TOLERANCE_MINUS / 10))
			{
				numberToAdd = this.NORM_TIMBER_ROUND;
			}
			else
			{
				numberToAdd = 0;
			}
			
			// Pyöristetty pituus (alaraja)
			int newLength = lengthToRound - remainder;

			return ( newLength + numberToAdd );

		}		// End of NormativeRound


	}	// End of NormativeLength class

} // End of woodbase namespace
