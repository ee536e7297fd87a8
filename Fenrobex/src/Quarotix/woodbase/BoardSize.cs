namespace Fenrobex.Quarotix.woodbase
{
	/// <summary>
	/// This class holds size information of a log (or preferably a board)
	/// Stored in milimeters
	/// </summary>
	public class BoardSize
	{
		#region Private
		private double width;
		private double thickness;
		private double length;
		#endregion

		#region Properties/Public Methods
		public double Width
		{
			get { return width; }
			set { width = value; }
		}
		public double Thickness
		{
			get { return thickness; }
			set { thickness = value; }
		}

		public double Length
		{
			get { return length; }
			set { length = value; }
		}
		public double SizeX
		{
			get { return Width; }
			set { Width = value; }
		}

		public double SizeY
		{
			get { return Thickness; }
			set { Thickness = value; }
		}

		public double SizeZ
		{
			get { return Length; }
			set { Length = value; }
		}
		
		/// <summary>
		/// Returns volume of the board in cubic meters
		/// </summary>
		public double Volume
		{
			get
			{
				return (thickness/1000)*(width/1000)*(length/100);
			}
		}
		#endregion

		#region Constructors/Destructor

		public BoardSize()
		{
			Thickness = 0; //in mm
			Width = 0; //in mm
			Length = 0;
		}

		public BoardSize(double w, double t) : this()
		{
			Width = w;
			Thickness = t;
		}

		public BoardSize(double w, double t, double l) : this(w,t)
		{
			Length = l;
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Set all dimensions to zero (clear)
		/// </summary>
		public virtual void Clear()
		{
			Length = 0;
			Width = 0;
			Thickness = 0;
		}


		/// <summary>
		/// Returns a text string representing norm size (Thickness x Width/Length)
		/// </summary>
		/// <returns>Example: 40x100/400</returns>
		public string GetNormSize()
		{
			return string.Format("{0}x{1}/{2}", thickness, width, length);
		}


		#endregion
	}
}
