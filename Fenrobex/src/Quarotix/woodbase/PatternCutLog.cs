/*
 * Calculates a sawing pattern for one log so that it yields central boards of a given thickness,
 * width and length, plus optional side boards. DoOptimization derives the small-end diameter from
 * the board width and the large-end diameter from the taper. It then fits the central boards of
 * the second pass and the side boards of both passes using WoodMath tables, and builds a
 * blade-layout string for each pass. Callers set the public fields, Taper and optionally SED_U,
 * then call DoOptimization (setting Normalize calls it too). They read results from the
 * properties, and FillCalculation reports on the last run. Widths and thicknesses are in
 * millimetres, lengths in centimetres.
 */
using System;
using System.Collections;
using Fenrobex.Quarotix.woodbase;
using Fenrobex.ZalraNex.Report;

namespace Fenrobex.Quarotix.woodbase{
	public sealed class PatternCutLog
	{
		
		private Allowance allowance;
		
		private string species;
		private string Norm;
		private double s1;
		private double sed_;
		private double sed;
		private double sed_std;
		
		/// <summary>
		/// User override of the small-end diameter in millimetres; SED_U reads and writes it in
		/// centimetres, and a positive value replaces the calculated one.
		/// </summary>
		private double sed_u;
		private double led;
		private ArrayList boardSide1;
		private ArrayList boardSide2;
		
		private NormativeLength lengthNormative;
		private NormativeWidth widthNormative;
		
		private double prismHeight;
		private double v1;
		
		private double r1;
		
		private double r2;
		private double ds;
		private double dd;
		
		private int taper;
		
		private DateTime tstart;
		private DateTime tend;

		private string bladesI;
		private string bladesII;
		public double Alpha {
			get{
				return alpha;
			}
		}

		private double lP;
		public int BoardNumber {
			get{
				return boardNumber;
			}
		}
		
        private int boardNumber;

		public double LP {
			get{
				return lP;
			}
		}
		private double alpha;

		public double PrismHeight {
			get{
				return prismHeight;
			}
		}

        private bool normalize = true;
		public bool Normalize {
			get{
				return normalize;
			}
			set{
				normalize = value;
				// Setting Normalize reruns the whole calculation at once, so the other inputs
				// should already be set; otherwise OnNothingOptimize is raised.
				DoOptimization();
			}
		}

		public double V1 {
			get{
				return v1;
			}
		}

		public double R2 {
			get{
				return r2;
			}
		}

		public double R1 {
			get{
				return r1;
			}
		}

		public double Ds {
			get{
				return ds;
			}
		}
		
		public double dD {  // from 80% as 0.8
			get{
				return dd;
			}
		}
		
		public int Taper {
			get{
				return taper;
			}
			set{
				taper = value;
			}
		}
		
		public string Species{
			get{
				return species;
			}
		}

		public string FullNormSize{
			get{
				return String.Format("{0} {1}x{2}/{3}",
				                     this.species,
				                     this.BoardThickness,
				                     this.BoardWidth,
				                     this.BoardLength);
			}
		}
		
        public string NormSize{
			get{
				return String.Format("{0}x{1}/{2}",
				                     this.BoardThickness,
				                     this.BoardWidth,
				                     this.BoardLength);
			}
		}

		public string BladesI {
			get{
				return bladesI;
			}
		}
		
		public string BladesII {
			get{
				return bladesII;
			}
		}
		
		public ArrayList BoardFirstPassSide {
			get{
				return boardSide1;
			}
		}

		public double BoardFirstVolume {
			get{
				double v = 0;
				foreach(Board b in boardSide1){
					
					// Each listed side board stands for a pair cut symmetrically on both sides of
					// the log, hence the factor 2.
					v += b.Volume * 2;
				} 
				return v;
			}
		}
		
		public ArrayList BoardSecondPassSide {
			get{
				return boardSide2;
			}
		}
		

		public double BoardSecondVolume {
			get{
				double v = 0;
				foreach(Board b in boardSide2){
					
					v += b.Volume * 2;
				} 
				return v;
			}
		}
		
		public double CentralTimberYeldPercent{
			get{
				return Math.Round( (CentralTimberVolume / TimberVolumeTotal) * 100.0,3);
			}
		}
		
		public double CentralTimberVolume {
			get{
				// Millimetres and centimetres become metres, giving cubic metres: 25 x 150 / 400
				// with 7 boards gives 0.025 * 0.15 * 4 * 7 = 0.105.
				return (BoardThickness / 1000.0) * (BoardWidth / 1000.0 ) * ( BoardLength / 100.0) * boardNumber;
			}
		}
		
		public double TimberVolumeTotal{
			get{
				return CentralTimberVolume + BoardFirstVolume + BoardSecondVolume;
			}
		}
		
		public double QuantitativeYield {
			get{
				try{
					return LogVolume == 0 ? 0 : TimberVolumeTotal / LogVolume;
				}catch(DivideByZeroException){
					return 0;
				}
			}
		}
		
        /// <summary>
		/// change the size to cms not mms
		/// </summary>
		public double SED{
			get{
				return sed / 10.0;
			}
		}
		
		public double SED_U{
			get{
				return sed_u / 10.0;
			}
			set{
				sed_u = value * 10.0;
			}
		}
		
		public double SED_STD{
			get{
				// Unlike SED, this is returned in millimetres, as calculated before any SED_U
				// override.
				return sed_std;
			}
		}
		
		/// <summary>
		/// change the size to cms not mms
		/// </summary>
		public double LED{
			get{
				return led / 10.0;
			}
		}
		
		public double LogVolume{
			get{
				// Half the mean of the two end diameters is the radius, and dividing by 100 turns
				// centimetres into metres. For example, LED 26 and SED 22 give r = 0.12, and with
				// length 400 the volume is about 0.181 cubic metres.
				double r = ((LED + SED)/4.0)/100.0;
				
				return Math.PI * Math.Pow(r,2.0) * (BoardLength / 100.0);
			}
		}
		
		public PatternCutLog(string sp, NormativeLength nl, string norm_number)
		{
			lengthNormative = nl;
			Norm = norm_number;
			widthNormative = new NormativeWidth(norm_number);
			species = sp;
			allowance = new Allowance(sp);
			boardSide1 = new ArrayList();
			boardSide2 = new ArrayList();
			// countSideBoards may read indices 0 to 9, so a replacement array needs ten entries
			// when a side is enabled; any zero entry stops DoOptimization.
			Side1BoardThickness = new int[] { 1,1,1,1,1,1,1,1,1,1};
		}
		
		#region optimization
		
		public bool SideI = false;
		public bool SideII = false;
		public int BoardThickness = 0;
		public int[] Side1BoardThickness = null;
		public int BoardWidth = 0;
		public int BoardLength = 0;
		public double SawBladeWidth = 0;
		
		public void DoOptimization(){
			
			bladesI = "";
			bladesII = "";
			
			// log begin time
			tstart = DateTime.Now;
			// Side boards and blade strings are reset before the input checks, so an aborted run
			// leaves none of them from an earlier run.
			this.boardSide1.Clear();
			this.boardSide2.Clear();
			
			// Any missing main dimension aborts with OnNothingOptimize instead of OnOptimizeDone.
			if(BoardWidth == 0 ||
			   BoardThickness == 0 ||
			   BoardLength == 0 ||
			   SawBladeWidth == 0){
				
				if(OnNothingOptimize != null)
					OnNothingOptimize(this);
				return;
			}
			
			// test so every cutting size is set
			for(int i = 0; i < Side1BoardThickness.Length && i <= 10;++i){
				if(Side1BoardThickness[i] == 0){
					if(OnNothingOptimize != null)
						OnNothingOptimize(this);
					return;
				}
			}
			
			// shrink allowance
			
			this.s1 = allowance.GetShrinkingAllowance(BoardWidth);
			
			// calculate SED
			sed_ = Math.Sqrt(2.0) * ( s1 + BoardWidth );
			
			// sed_ is the diagonal of a square prism of side BoardWidth + s1, and it is rounded up
			// to whole centimetres. For example, with width 150 and an allowance of 5, 155 * 1.414
			// = 219.2 mm becomes 220.
			sed = roundUp( sed_ / 10.0) * 10.0;
			sed_std = sed;
			
			// A positive user value replaces the calculated diameter; otherwise sed_u is reset to
			// 0.
			if(sed_u > 0){
				sed = sed_u;
			}else{
				sed_u = 0;
			}
			
			// calculate LED
			led = roundUp( sed + (BoardLength * Taper / 10));
			
			// led adds the taper over the board length to sed, and BoardLength * Taper / 10 is
			// integer division, so length 400 with taper 1 adds 40. A zero diameter returns
			// without raising either event.
			if(sed == 0 || led == 0)
				return;
			
			// calculate dD
			this.dd = Math.Round(sed / led,2);
			
			// calculate DS
			double k = WoodMath.GetMiddleZoneSize(Math.Round(dD,2));
			
			// dD = sed / led rounded to two places (220 / 260 gives 0.85) selects the middle-zone
			// factor. Side boards lying beyond half of ds take their length from a table.
			ds = k * sed;
			
			prismHeight = BoardWidth + s1;
			
			// help value
			this.v1 = BoardWidth + s1 + (2.0 * SawBladeWidth);
			
			// R1
			r1 = (led / 2.0) - (V1 / 2.0);
			
			// allowance of the thick boards
			allowance.GetShrinkingAllowance(Side1BoardThickness[0]);
			
			// SUMA KH
			double sumKH = (BoardWidth + s1)/2.0;
			
			// For width 150 bladesI starts as "{0}150{1}"; countSideBoards wraps each accepted
			// board around it and keeps the placeholders for the next one.
			bladesI = String.Format("{0}{1}{2}",
			                       "{0}",
			                       this.BoardWidth.ToString(),
			                       "{1}");
			
			if(SideI == true)
				countSideBoards(sumKH,ref bladesI, ref boardSide1);
			
			sumKH = ((BoardWidth + s1) / 2.0);
			
			// check to which kruhové obloukové zóny do osy
			double f = WoodMath.GetWidthTimber(sumKH/sed);
			
			// lP is the usable width across the log at half the prism height, taken from a table
			// relative to sed; the central boards are fitted across it.
			lP = f * sed;
			
			// allowance of the timber
			double boardThickness = this.BoardThickness + allowance.GetShrinkingAllowance(BoardThickness);
			
			// Each central board takes its thickness, its allowance and one kerf. Math.Round
			// rounds halves to even, so 6.5 gives 6 and 6.67 gives 7.
			boardNumber= (int)Math.Round(lP  / (boardThickness + SawBladeWidth),0);
			
			// alpha is the width of the central pack including one closing kerf: 7 boards with 26
			// + 4 give 7 * 30 + 4 = 214.
			alpha = (boardNumber) * (boardThickness + SawBladeWidth) + SawBladeWidth;

			r2 = (led / 2) - (alpha / 2.0);
			
			// tell to blades string
			bladesII = this.BoardThickness.ToString();
			
			// Three boards of 25 give "25 - 25 - 25"; with boardNumber 0 one entry is still
			// written.
			for(int j = 1; j < boardNumber;++j){
				bladesII = bladesII + " - " + this.BoardThickness.ToString();
			}
			
			bladesII = String.Format("{0}{1}{2}",
			                       "{0}",
			                       bladesII,
			                       "{1}");
			
			// Second-pass side boards start at the outer face of the central pack minus one kerf,
			// which countSideBoards adds back with the first board.
			if(SideII == true)
				countSideBoards(alpha/2.0 - SawBladeWidth,ref bladesII, ref boardSide2);
			
		    // Formatting with empty strings removes the leftover placeholders, e.g. "{0}25 - 150 -
		    // 25{1}" becomes "25 - 150 - 25".
		    bladesI = String.Format(bladesI,"","");
			bladesII = String.Format(bladesII,"","");
			
			tend = DateTime.Now;
			
			if(OnOptimizeDone != null)
				OnOptimizeDone(this);
		}
		
		/// <summary>
		/// Adds up to ten side boards outward from sumKH, one per entry of Side1BoardThickness,
		/// while the distance is still below half the large-end diameter. Both passes use the same
		/// thickness list.
		/// </summary>
		private void countSideBoards(double sumKH,ref string blades, ref ArrayList sideBoards){
			
			// preset halved led
			double ledHalf = led / 2.0;
			
			// counts the height
			for(int i = 0; i < 10 && sumKH <  ledHalf ;++i){

				Board b = new Board(BoardWidth,
				                    this.Side1BoardThickness[i],
				                    this.BoardLength);

				// sumKH advances by thickness, allowance and kerf before the checks, so it
				// measures the outer face of this board.
				double minimalBreak = b.Thickness + allowance.GetShrinkingAllowance((int)b.Thickness) +
					this.SawBladeWidth;
				
				
				sumKH += minimalBreak;
				
				// Outside the middle zone, both length and width come from tables indexed by the
				// relative distance g and dD; a value outside a table sets that size to 0.
				if(Ds / 2.0 < sumKH){
					// if we are in middle zone, than distance to
					// middle of log is already set
					b.MiddleZone = false;
					
					double g = Math.Round(sumKH / sed,2);
					
					try{
						b.Length = WoodMath.GetTable31Value(g,this.dD) * this.BoardLength;
						
						if(normalize)
							b.Length = lengthNormative.NormativeRound((int)(b.Length));
					}catch(ArgumentOutOfRangeException){
						b.Length = 0;
					}
					
					try{
						double w = WoodMath.GetTable30Value(g,this.dD) * sed;
						
						b.Width = w - allowance.GetShrinkingAllowance((int)w);
					}catch(ArgumentOutOfRangeException){
						b.Width = 0;
					}
				}else{
					// Inside the middle zone only the width is calculated; the length is not
					// recalculated here.
					b.MiddleZone = true;
					try{
						double g = sumKH / sed;
						
						double u = WoodMath.GetWidthTimber(g) * sed;
                        
						b.Width = u - allowance.GetShrinkingAllowance((int)u);
						
					}catch(ArgumentOutOfRangeException){
						b.Width = 0;
					}
				}
				
				// check whether or no to normalize the coutned values
				try{
					if(normalize)
						b.Width = widthNormative.NormativeRound(Side1BoardThickness[i],(int)b.Width);
				}catch(Exception){
					b.Width = 0;
				}
				
				// if width is > 0 than we can add the board to the list, else we nust stop
				// explicitly 0 tests is bad
				if(b.Width != 0 && b.Length != 0 && b.Thickness != 0){
					sideBoards.Add(b);
					string f = "{0}" + b.Thickness.ToString() + " - ";
					string l = " - " + b.Thickness.ToString() + "{1}";
					
					blades = String.Format(blades,f,l);
				}
			} // end for
		} //end_func
		
		public delegate void OptimizeDone(object sender);
		public delegate void NothingOptimize(object sender);
		
		public event OptimizeDone OnOptimizeDone;
		public event NothingOptimize OnNothingOptimize;
		#endregion
		
		private double roundUp(double a){
			return Math.Ceiling(a);
		}
		
		public string FillCalculation(string text){
			// The span covers the last DoOptimization run; runs that return early update tstart
			// but not tend.
			TimeSpan ts = tend - tstart;
			DateTime cas = DateTime.Now;
			
			FenrobexReportReplacer tr = new FenrobexReportReplacer();
			
			tr.AddStringToReplace("<program>","CutLog");
			tr.AddStringToReplace("<date>",
			                      cas.ToLongTimeString() + "," + cas.ToLocalTime());
			tr.AddStringToReplace("<BoardWidth>",BoardWidth);
			tr.AddStringToReplace("<BoardThickness>",BoardThickness);
			tr.AddStringToReplace("<BoardLength>",BoardLength);
			tr.AddStringToReplace("<Spec>",species);
			tr.AddStringToReplace("<Norm>",Norm);
			tr.AddStringToReplace("<DurationSec>",ts.TotalSeconds.ToString());
			tr.AddStringToReplace("<DurationMs>",ts.TotalMilliseconds.ToString());
			if(ts.Ticks != 0 ){
				// Ticks are 100 ns, so 10,000,000 / Ticks is how many runs fit in one second; a
				// zero span is written as ">100".
				tr.AddStringToReplace("<NumPerSec>",(10000000 / ts.Ticks).ToString());
			}else{
				tr.AddStringToReplace("<NumPerSec>",">100");
			}
			// <d> is sed in centimetres, while <d_> is the unrounded diagonal in millimetres.
			tr.AddStringToReplace("<d>",sed / 10);
			tr.AddStringToReplace("<s1>",s1);
			tr.AddStringToReplace("<d_>",Math.Round(sed_,1));
			
			return tr.DoReplace(text);
		}
	}
}
