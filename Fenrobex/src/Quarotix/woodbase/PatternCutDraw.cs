/*
 * Draws the sawing pattern of a log from a PatternCutLog onto an image: the log circles, the prism
 * outline, the first-pass side boards, the prism boards and the second-pass boards. Either Picture
 * or PatternImage supplies the target image and creates the Graphics g that RedrawPattern draws
 * with. Picture also redraws the pattern on every resize of the box. The colour and thickness
 * setters rebuild their pens and brushes, so these values can change between redraws. Optimizer
 * must be set before RedrawPattern runs, because RedrawPattern reads it without a null check.
 */
namespace Fenrobex.Quarotix.woodbase {
    using System;
    using System.Drawing.Text;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Fenrobex.ZalraNex.Localization;
    using Fenrobex.Quarotix.core;

    /// <summary>
    /// Lets the component appear in the designer tray, where its colours and thicknesses can be
    /// set.
    /// </summary>
    [DesignTimeVisible(true)]
    public sealed class PatternCutDraw : Component {
        /// <summary>
        /// Source of every dimension that is drawn; it is also exposed as Optimizer.
        /// </summary>
        public PatternCutLog pcl;
        /// <summary>
        /// Target image: its smaller side fixes size, and its centre fixes centerX and centerY.
        /// </summary>
        public Image img;
        /// <summary>
        /// Log units per pixel, chosen so that LED/100 spans exactly size pixels.
        /// </summary>
        double scale;
        /// <summary>
        /// Draws into img, or into the printer page while printing; it is replaced whenever the
        /// image is.
        /// </summary>
        public Graphics g;
        /// <summary>
        /// Diameter in pixels of the outer log circle, which is 95 % of the image's smaller side.
        /// </summary>
        System.Int32 size;
        int centerX;
        int centerY;
        PictureBox pbox;
        Color prismLineColor;
        int prismLineThickness;
        Color logColor;
        int logLineThickness;
        Color mzColor;
        System.Int32 mzThickness;
        Color mzBoardColor;
        Color szBoardColor;
        Color prBoardColor;
        Font baseFont;
        string label1pass;
        string label2pass;
        Pen logLinePen;
        Pen middleZonePen;
        Pen prismLinePen;
        Pen mzBoardPen;
        Pen szBoardPen;
        Pen prBoardPen;
        Brush mzBoardBrush;
        Brush szBoardBrush;
        Brush prBoardBrush;
        Brush mzBoardBrushSelect;
        Brush szBoardBrushSelect;
        Brush prBoardBrushSelect;
        /// <summary>
        /// When set, the first-pass pair at index FillSideBoardNum gets the darker selection hatch,
        /// except in PrintMode.
        /// </summary>
        public bool FillSideBoard = false;
        public System.Int32 FillSideBoardNum = 0;
        /// <summary>
        /// Same as FillSideBoard, but for the second-pass pair at index FillSide2BoardNum.
        /// </summary>
        public bool FillSide2Board = false;
        public System.Int32 FillSide2BoardNum = 0;
        /// <summary>
        /// Adds size labels to the boards. RedrawPattern resets it to false, so it must be set
        /// again before each labelled redraw.
        /// </summary>
        public bool PrintMode = false;
        /// <summary>
        /// Setting the centre-board colour rebuilds its pen, its normal hatch and its selection
        /// hatch together.
        /// </summary>
        public System.Drawing.Color CenterBoardColor {
            set {
                prBoardColor = value;
                prBoardPen = new System.Drawing.Pen(value);
                prBoardBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,value,System.Drawing.Color.White);
                prBoardBrushSelect = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkUpwardDiagonal, value, System.Drawing.Color.White);
            }
            get {
                return prBoardColor;
            }
        }
        public Color SideZoneBoardColor {
            set {
                szBoardColor = value;
                szBoardPen = new System.Drawing.Pen(value);
                szBoardBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal,value,System.Drawing.Color.White);
                szBoardBrushSelect = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal, value, System.Drawing.Color.White);
            }
            get {
                return szBoardColor;
            }
        }
        /// <summary>
        /// Middle-zone boards use the same hatch styles as the centre boards and differ only in
        /// colour.
        /// </summary>
        public Color MiddleZoneBoardColor {
            set {
                mzBoardColor = value;
                mzBoardPen = new System.Drawing.Pen(value);
                mzBoardBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,value,System.Drawing.Color.White);
                mzBoardBrushSelect = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkUpwardDiagonal, value, System.Drawing.Color.White);
            }
            get {
                return mzBoardColor;
            }
        }
        /// <summary>
        /// Setting the thickness or the colour recreates middleZonePen from both current values.
        /// </summary>
        [DefaultValue(1)]
        public int MiddleZoneLineThickness{
            set{
                mzThickness=value;
                middleZonePen=new Pen(mzColor,mzThickness);
            }
            get{
                return mzThickness;
            }
        }
        public System.Drawing.Color MiddleZoneLineColor {
            get { return mzColor; }
            set {
                mzColor = value;
                middleZonePen=new Pen(mzColor,mzThickness);
            }
        }
        [DefaultValue(1)]
        public int LogLineThickness{
            get {return logLineThickness;}
            set {
                logLineThickness=value;
                logLinePen=new Pen(logColor,logLineThickness);
            }
        }
        [DefaultValue(1)]
        public int PrismLineThickness{
            get{return prismLineThickness;}
            set{
                prismLineThickness=value;
                prismLinePen=new Pen(prismLineColor,prismLineThickness);
            }
        }
        public Font BaseFont{
            get{return baseFont;}
            set{baseFont=value;}
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PatternCutLog Optimizer {
            get {return pcl;}
            set {pcl=value;}
        }
        public Color LogColor {
            get{return logColor;}
            set{
                logColor=value;
                logLinePen=new Pen(logColor,logLineThickness);
            }
        }
        public Color PrismLineColor {
            get{return prismLineColor;}
            set{
                prismLineColor=value;
                prismLinePen=new Pen(prismLineColor,prismLineThickness);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image PatternImage {
            get {return img;}
            // Disposes the previous Graphics before opening one on the new image.
            set {img=value;if (g!=null) g.Dispose();if (img!=null) g = Graphics.FromImage(img);}
        }

        public PictureBox Picture {
            get { return pbox; }
            set { 
                // Unhooks the old box first, so a replaced box no longer triggers redraws.
                if (pbox!=null) pbox.Resize -= new EventHandler(pbox_Resize);
                // Clearing the box also drops the image and the Graphics, so RedrawPattern returns
                // early until a new target is set.
                if (value==null) {
                    pbox = null;
                    img=null;
                    g=null;
                } else {
                    pbox=value;
                    // The box gets a fresh bitmap of its current size, replacing any image it
                    // showed, and that bitmap becomes the drawing target.
                    pbox.Image=new Bitmap(pbox.Width,pbox.Height);
                    img=value.Image;
                    pbox.Resize += new EventHandler(pbox_Resize);
                    if (g != null) g.Dispose();
                    if (img != null) g = Graphics.FromImage(img);
                    else g = null;
                }
            }
        }
        public PatternCutDraw(){
            InitializeComponent();
            prismLineColor = Color.Blue;
            prismLineThickness = 1;
            logColor = Color.FromArgb(224, 224, 224);
            logLineThickness = 1;
            // The colour is set before the thickness, so the middle-zone pen is first built at
            // width 0 and then rebuilt at width 1.
            this.MiddleZoneLineColor = Color.FromArgb(255, 255, 128);
            this.MiddleZoneLineThickness = 1;
            this.CenterBoardColor = Color.DarkGreen;
            this.MiddleZoneBoardColor = Color.Blue;
            this.SideZoneBoardColor = Color.Red;
            this.baseFont = new System.Drawing.Font("Arial", 8);
            // In design mode the constructor stops here and leaves the two pass labels null.
            if (SystemParams.DesignMode) return;
            ResourceString rs = new ResourceString();
            label1pass = rs[0732];
            label2pass = rs[0740];
        }
        /// <summary>
        /// Clears and redraws the whole pattern. It stops when LED or SED is 0, because scale and
        /// the SED circle are derived from them, or when there is no Graphics.
        /// </summary>
        public void RedrawPattern(){
            if (pcl.LED==0||pcl.SED==0||g==null) return;
            this.g.Clear(Color.White);
            // Example: a 400×300 image gives size = Round(300 × 0.95) = 285 px.
            size = (int)System.Math.Round((img.Height>img.Width ? img.Width :img.Height) * 0.95,0);
            scale = pcl.LED/100/size;
            int imageHeight;
            int imageWidth;
            int sawInMM2=(int)System.Math.Round(pcl.SawBladeWidth/1000/scale,0);//vybrúsenie pre log first pass - na strany platni
            // The saw kerf is at least 2 px, so neighbouring prism and second-pass boards stay
            // visibly apart at small scales.
            if (sawInMM2<2) sawInMM2=2;
            SolidBrush blackBrush=new SolidBrush(Color.Black);
            // >>1 halves the value, so a width of 401 gives 200.
            centerX = img.Width>>1;
            centerY = img.Height>>1;
            // The SED circle is SED/LED times size, so an SED half the LED gives Round(142.5) =
            // 142 px out of 285.
            int sedDiameter=(int)System.Math.Round(pcl.SED/100/scale,0);
            int x=centerX-(sedDiameter>>1);
            int y=centerY-(sedDiameter>>1);
            g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.DrawEllipse(this.logLinePen,x,y,sedDiameter,sedDiameter);
            // The middle-zone circle comes from Ds, divided by 1000 instead of 100 before scaling.
            int middleZoneDiameter=(int)System.Math.Round(pcl.Ds/1000/scale,0);
            x=centerX-(middleZoneDiameter>>1);
            y=centerY-(middleZoneDiameter>>1);
            g.DrawEllipse(this.middleZonePen,x,y,middleZoneDiameter,middleZoneDiameter);
            x=centerX-(size>>1);
            y=centerY-(size>>1);
            // x and y stay at the outer circle's corner because the prism arcs below reuse them.
            g.DrawEllipse(logLinePen,x,y,size,size);
            SolidBrush blackSolid = new SolidBrush(Color.Black);
            double halfBoardWidth = 0.0;
            halfBoardWidth = pcl.BoardWidth /2;
            double pomBoardWidth = halfBoardWidth /1000.0;
            // dt1 is half the prism width in pixels. diffX keeps that value for the prism boards
            // after dt1 moves outward.
            int dt1 = (int)System.Math.Round(pomBoardWidth / scale, 0);
            int diffX = dt1;
            // Half-height of the vertical prism edges where they meet the outer circle; see
            // getYDiff.
            int diffY = getYDiff(dt1);
            g.DrawLine(prismLinePen,centerX-dt1,centerY-diffY,centerX-dt1,centerY+diffY);
            g.DrawLine(prismLinePen, centerX + dt1, centerY - diffY, centerX + dt1, centerY + diffY);
            float angle=(float)getAngle(dt1);
            // GDI+ arc angles run clockwise from the positive x axis, so 270 is the top. Each
            // sweep of 2 × angle caps the prism between its edges, one at the top and one at the
            // bottom.
            g.DrawArc(prismLinePen, (float)x, (float)y, (float)size, (float)size, 270 - angle, angle*2);
            g.DrawArc(prismLinePen, (float)x, (float)y, (float)size, (float)size, 90 - angle, angle*2);
            int sawHeight=(int)System.Math.Round(pcl.SawBladeWidth/1000/scale,0);
            // The first-pass side boards start one kerf outside each prism edge.
            dt1+=sawHeight;
            Font boardFont=new System.Drawing.Font("Arial",8);
            SolidBrush boardBrush=new System.Drawing.SolidBrush(Color.Black);
            StringFormat drawFormat1= new System.Drawing.StringFormat();
            drawFormat1.FormatFlags = StringFormatFlags.DirectionVertical;
            int boardIndex=0;
            // First-pass side boards are drawn as mirrored pairs, left (r1) and right (r2) of the
            // prism, moving outward with each board.
            foreach(Fenrobex.Quarotix.woodbase.Board b in pcl.BoardFirstPassSide){
                imageWidth = (int)(b.SizeX/1000/scale);
                imageHeight = (int)(b.SizeY/1000/scale);
                // SizeY becomes the rectangle's width and SizeX its height, so these boards stand
                // upright beside the prism.
                Rectangle r1 = new Rectangle(centerX-dt1-imageHeight,centerY-imageWidth/2,imageHeight,imageWidth);
                Rectangle r2 = new Rectangle(centerX + dt1, centerY - imageWidth / 2, imageHeight, imageWidth);
                if (FillSideBoard && boardIndex==FillSideBoardNum && !PrintMode) {
                        g.FillRectangle(b.MiddleZone ? mzBoardBrushSelect : szBoardBrushSelect, r1);
                    g.FillRectangle(b.MiddleZone ? mzBoardBrushSelect : szBoardBrushSelect, r2);
                } else {
                        g.FillRectangle(b.MiddleZone ? mzBoardBrush : szBoardBrush, r1);
                    g.FillRectangle(b.MiddleZone ? mzBoardBrush : szBoardBrush, r2);
                }
                if (PrintMode) {
                    // The label is drawn into its own bitmap and rotated by 270°, so it reads
                    // bottom to top on the upright board.
                    SizeF sz = g.MeasureString(b.GetNormSize(), boardFont);
                    Bitmap bb = new System.Drawing.Bitmap((int)sz.Width,(int) sz.Height);
                    Graphics gb = System.Drawing.Graphics.FromImage(bb);
                    gb.Clear(System.Drawing.Color.White);
                    gb.DrawString(b.GetNormSize(),boardFont,boardBrush,0,0);
                    bb.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    // After rotation the label bitmap is sz.Height wide and sz.Width tall, which
                    // is why the terms are swapped in these centring offsets.
                    int adjustY = (int)System.Math.Round((r1.Height - sz.Width) / 2f, 0);
                    int adjustX = (int)System.Math.Round((r1.Width - sz.Height) / 2f, 0);
                    g.DrawImage(bb,r1.X +adjustX, r1.Y + adjustY);
                    g.DrawImage(bb, r2.X +adjustX, r2.Y + adjustY);
                    bb.Dispose();
                    gb.Dispose();

                }

                g.DrawRectangle(b.MiddleZone ? mzBoardPen : szBoardPen, r1);
                g.DrawRectangle(b.MiddleZone ? mzBoardPen : szBoardPen, r2);
                // The next pair starts after this board and one kerf; a 20 px board with a 2 px
                // kerf moves dt1 by 22.
                dt1+= imageHeight + sawHeight;
                boardIndex++;
            }		
            // Prism and second-pass labels are drawn horizontally with drawFormat1.
            drawFormat1.FormatFlags = 0;
            imageWidth = (int)System.Math.Round(pcl.BoardWidth/1000.0/scale,0);
            imageHeight = (int)System.Math.Round(pcl.BoardThickness/1000.0/scale,0);
            dt1 = imageWidth>>1;
            // Height of the prism board stack, n boards plus n−1 kerfs: 3 boards of 20 px with a 2
            // px kerf give 3 × 22 − 2 = 64.
            double sawInRealSize = (imageHeight+ sawInMM2) * pcl.BoardNumber - sawInMM2;
            // diffY is half the stack (32 in that example), so the stack is centred on centerY.
            diffY = (int)System.Math.Round(sawInRealSize, 0)>>1;
            for(int i=0;i<pcl.BoardNumber;i++){
                // Board i starts at centerY − diffY + i × (height + kerf), giving offsets −32, −10
                // and 12 in the example. Each board is 2 × diffX wide, the full prism width.
                Rectangle r1=new Rectangle(centerX - diffX,centerY - diffY+i*(imageHeight +sawInMM2),diffX<<1,imageHeight);
                g.FillRectangle(prBoardBrush,r1);
                if (PrintMode) {
                    SizeF sz = g.MeasureString(pcl.NormSize,boardFont);
                    int adjustY = (int)System.Math.Round((r1.Height - sz.Height) / 2f, 0);
                    int adjustX = (int)System.Math.Round((r1.Width - sz.Width) / 2f, 0);
                    // The white box behind the label keeps it readable over the hatch.
                    g.FillRectangle(Brushes.White,r1.X + adjustX, r1.Y + adjustY,sz.Width,sz.Height);
                    g.DrawString(pcl.NormSize,boardFont,blackSolid,r1.X +adjustX, r1.Y + adjustY,drawFormat1);
                }
                g.DrawRectangle(prBoardPen,r1);
            }
            //druha strana platne
            boardIndex=0;
            // The second-pass boards start one kerf beyond the top and bottom of the prism stack.
            diffY+=sawInMM2;
            // Second-pass boards lie flat, mirrored above (r1) and below (r2) the stack, and grow
            // outward by board height plus kerf.
            foreach(Fenrobex.Quarotix.woodbase.Board b in pcl.BoardSecondPassSide){
                imageHeight = (int)(b.SizeY/1000/scale);
                imageWidth = (int)(b.SizeX/1000/scale);
                Rectangle r1 = new Rectangle(centerX-imageWidth/2,centerY-diffY-imageHeight,imageWidth,imageHeight);
                Rectangle r2 = new Rectangle(centerX-imageWidth/2,centerY+diffY,imageWidth,imageHeight);
                if (FillSide2Board && boardIndex==FillSide2BoardNum && !PrintMode) {
                    g.FillRectangle(b.MiddleZone?mzBoardBrushSelect:szBoardBrushSelect,r1);
                    g.FillRectangle(b.MiddleZone?mzBoardBrushSelect:szBoardBrushSelect,r2);
                } else {
                    g.FillRectangle(b.MiddleZone?mzBoardBrush:szBoardBrush,r1);
                    g.FillRectangle(b.MiddleZone?mzBoardBrush:szBoardBrush,r2);
                }
                if (PrintMode) {
                    SizeF sz = g.MeasureString(b.GetNormSize(),boardFont);
                    int adjustY = (int)System.Math.Round((r1.Height - sz.Height) / 2f, 0);
                    int adjustX = (int)System.Math.Round((r1.Width - sz.Width) / 2f, 0);
                    g.FillRectangle(Brushes.White,r1.X + adjustX, r1.Y + adjustY,sz.Width,sz.Height);
                    g.DrawString(b.GetNormSize(),boardFont,blackSolid,r1.X +adjustX, r1.Y + adjustY,drawFormat1);
                    g.FillRectangle(Brushes.White,r2.X + adjustX, r2.Y + adjustY,sz.Width,sz.Height);
                    g.DrawString(b.GetNormSize(),boardFont,blackSolid,r2.X +adjustX,r2.Y + adjustY,drawFormat1);
                }
                g.DrawRectangle(b.MiddleZone?mzBoardPen:szBoardPen,r1);
                g.DrawRectangle(b.MiddleZone?mzBoardPen:szBoardPen,r2);
                diffY += imageHeight + sawInMM2;
                boardIndex++;
            }
            PrintMode=false;
            boardFont.Dispose();
            blackBrush.Dispose(); blackSolid.Dispose(); boardBrush.Dispose(); drawFormat1.Dispose();
            // Drawing into the box's Image does not repaint the box on its own, so Refresh shows
            // the new pattern.
            if (pbox!=null) pbox.Refresh();
        }
        /// <summary>
        /// Half the chord of the outer circle at horizontal offset xDiff, computed as
        /// r·cos(asin(xDiff/r)). With size 200 and xDiff 60, sin is 0.6 and cos is 0.8, giving 80.
        /// </summary>
        int getYDiff(int xDiff){
            double sin=(double)xDiff/((double)size/2);
            double ang=System.Math.Asin(sin);
            return (int)System.Math.Round(((double)size/2) * System.Math.Cos(ang),0);
        }
        /// <summary>
        /// The same angle in degrees, 36.87 for that example; it sets the sweep of the prism arcs.
        /// </summary>
        double getAngle(int xDiff){
            double sin=(double)xDiff/((double)size/2);
            return System.Math.Asin(sin)*180/System.Math.PI;
        }
        /// <summary>
        /// Set while the handler swaps the box's image, so a Resize raised during the swap returns
        /// at once.
        /// </summary>
        bool noRecursive=false;
        private void pbox_Resize(object sender, EventArgs e) {
            if (noRecursive) return;
            try {
                // A new bitmap at the new box size; its clone becomes the box image and the
                // original is disposed.
                Image i = new Bitmap(this.pbox.Width,this.pbox.Height);
                noRecursive=true;
                if (g!=null) g.Dispose();
                if (pbox!=null) {
                    if (pbox.Image!=null) {
                        pbox.Image.Dispose();
                        pbox.Image=null;
                    }
                    pbox.Image=(Image)i.Clone();
                    this.img=pbox.Image;
                }
                i.Dispose();
                noRecursive=false;
                g=System.Drawing.Graphics.FromImage(this.img);
                if (pcl!=null) RedrawPattern();
            } catch {noRecursive=false;}
        }
        void InitializeComponent(){}
        /// <summary>
        /// Redirects drawing to the printer page and to a bitmap the size of the paper, so size and
        /// centre come from the paper dimensions.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            g=e.Graphics;
            img=new Bitmap(e.PageSettings.PaperSize.Width,e.PageSettings.PaperSize.Height);
            RedrawPattern();
        }

        /// <summary>
        /// Opens the print dialog modally and hands it this component through pcd.
        /// </summary>
        public void printPreview() {
            PatternCutPrint pcp = new PatternCutPrint();
            pcp.pcd=this;
            pcp.ShowDialog();
        }
    }
}
