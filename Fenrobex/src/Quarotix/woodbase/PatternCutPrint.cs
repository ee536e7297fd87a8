/*
 * Shows a print preview of one cutting pattern held in pcd and prints it on a single page. Each
 * PrintPage call has pcd redraw its pattern into a bitmap sized to half the printable height.
 * Below the bitmap it draws the blade settings for both passes, log data, total volume and yield,
 * a central-timber summary row and a table of the boards grouped by size. Page and printer
 * settings live in stored fields, which the setup handler replaces, and the preview re-renders
 * from printDocument1 whenever its document is reassigned.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.woodbase
{
	/// <summary>
	/// Summary description for PatternCutPrint.
	/// </summary>
	public sealed class PatternCutPrint : System.Windows.Forms.Form
	{
		//
		//  Our data
		//
		public PatternCutDraw pcd;
		/// <summary>
		/// On OK, the setup handler replaces these with the dialog's objects, and they become the
		/// document's defaults.
		/// </summary>
		private PageSettings storedPageSettings;
		private PrinterSettings storedPrinterSettings;

		private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button printSetupButton;
		private System.Windows.Forms.Button printButton;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Drawing resources shared by every page render and released in Dispose; sf centres text
		/// both ways inside a rectangle.
		/// </summary>
		private Font fnt;
		private Font fntSawBlades;
		private Font fntBoard;
		private Font fntHeader;
		private Font fntBig;
		private StringFormat sf;
		private SolidBrush grayBrush;
		private Pen p;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;
		private ResourceString rs;

		public PatternCutPrint()
		{
		  //
		  // Windows Form Designer support
		  //
		  InitializeComponent();

			storedPageSettings = new PageSettings();
			// The stored settings are the dialog's own PageSettings object, which then also
			// becomes the document's default, with all margins set to 39 hundredths of an inch.
			storedPageSettings = pageSetupDialog1.PageSettings;
			storedPageSettings.Margins = new Margins(39,39,39,39);

			printDocument1.PrinterSettings = pageSetupDialog1.PrinterSettings;
			storedPrinterSettings = pageSetupDialog1.PrinterSettings;

			printDocument1.DefaultPageSettings = storedPageSettings;

			printPreviewControl1.Document = printDocument1;
			// Replaces the designer's fixed zoom so the first preview fits the whole page in the
			// window.
			printPreviewControl1.AutoZoom = true;
			rs = new ResourceString();

		  // This class takes ownership of all of the objects and will dispose of 
		  //  them in its own dispose, so we don't do it here.

		  fnt = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Italic);
		  fntSawBlades = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold );
			fntBoard = new Font("Arial",12);
			fntHeader = new Font("Arial", 14, FontStyle.Bold);
			fntBig = new Font("Arial", 24, FontStyle.Bold);
			sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			grayBrush = new SolidBrush(Color.LightGray);
			p = new Pen(Color.Black);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}

        // The fonts, string format, pen and gray brush are created in the constructor, not by the designer, so
        // they are released here; each field is nulled so a second call skips it.
        if(fnt != null)
        {
          fnt.Dispose();
          fnt = null;
        }
        if(fntSawBlades != null)
        {
          fntSawBlades.Dispose();
          fntSawBlades = null;
        }

			if(fntBoard != null)
			{
				fntBoard.Dispose();
				fntBoard = null;
			}
			if(fntHeader != null)
			{
				fntHeader.Dispose();
				fntHeader =null;
			}
			if(fntBig != null)
			{
				fntBig.Dispose();
				fntBig =null;
			}
			if(p != null)
			{
				p.Dispose();
				p = null;
			}
			if(grayBrush != null)
			{
				grayBrush.Dispose();
				grayBrush = null;
			}
			if(sf != null)
			{
				sf.Dispose();
				sf = null;
			}

	}
base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PatternCutPrint));
			this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.printButton = new System.Windows.Forms.Button();
			this.printSetupButton = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// printPreviewControl1
			// 
			this.printPreviewControl1.AutoZoom = false;
			this.printPreviewControl1.BackColor = System.Drawing.SystemColors.Control;
			this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printPreviewControl1.Document = this.printDocument1;
			this.printPreviewControl1.Location = new System.Drawing.Point(0, 0);
			this.printPreviewControl1.Name = "printPreviewControl1";
			this.printPreviewControl1.Size = new System.Drawing.Size(524, 447);
			this.printPreviewControl1.TabIndex = 0;
			this.printPreviewControl1.Zoom = 0.3840889649272883;
			this.printPreviewControl1.DoubleClick += new System.EventHandler(this.printPreviewControl1_DoubleClick);
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.AllowMargins = false;
			this.pageSetupDialog1.Document = this.printDocument1;
			this.pageSetupDialog1.ShowNetwork = false;
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.printButton);
			this.panel1.Controls.Add(this.printSetupButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 451);
			this.panel1.TabIndex = 2;
			// 
			// printButton
			// 
			this.printButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.printButton.ImageIndex = 2;
			this.printButton.ImageList = this.imageList1;
			this.printButton.Location = new System.Drawing.Point(16, 16);
			this.printButton.Name = "printButton";
			this.translator1.SetResourceTextID(this.printButton, "0508");
			this.translator1.SetResourceTranslation(this.printButton, true);
			this.printButton.Size = new System.Drawing.Size(152, 40);
			this.printButton.TabIndex = 0;
			this.printButton.Text = "&Print";
			this.printButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// printSetupButton
			// 
			this.printSetupButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.printSetupButton.ImageIndex = 1;
			this.printSetupButton.ImageList = this.imageList1;
			this.printSetupButton.Location = new System.Drawing.Point(16, 64);
			this.printSetupButton.Name = "printSetupButton";
			this.translator1.SetResourceTextID(this.printSetupButton, "0509");
			this.translator1.SetResourceTranslation(this.printSetupButton, true);
			this.printSetupButton.Size = new System.Drawing.Size(152, 40);
			this.printSetupButton.TabIndex = 0;
			this.printSetupButton.Text = "Print &setup";
			this.printSetupButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.printSetupButton.Visible = false;
			this.printSetupButton.Click += new System.EventHandler(this.printSetupButton_Click);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.printPreviewControl1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(200, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(528, 451);
			this.panel2.TabIndex = 3;
			// 
			// PatternCutPrint
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(728, 451);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PatternCutPrint";
			this.translator1.SetResourceTextID(this, "0614");
			this.translator1.SetResourceTranslation(this, true);
			this.Text = "Print preview";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		


		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// X offsets of the summary table's inner dividers, the same values drawTableBoards
			// starts from.
			int b_w = 50, c_w = 160, exl_w = 270, can_w = 350;
			SolidBrush brush;
			int xPos;
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			// Cummulate boards
			SortedList firstSide = new SortedList(new DescComparer());
			// Keys are the size strings built in cummulateBoards, kept in descending order by
			// DescComparer.
			SortedList secondSide = new SortedList(new DescComparer());

			int marginLeft = e.PageSettings.Margins.Left;
			int marginRight = e.PageSettings.Margins.Right;
			int portionWidth = e.PageSettings.PaperSize.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right;
			int portionHeight = e.PageSettings.PaperSize.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom;
			// PaperSize gives portrait dimensions, so width and height are swapped for landscape
			// pages.
			if(e.PageSettings.Landscape)
			{
				int tmp = portionWidth;
				portionWidth = portionHeight;
				portionHeight = tmp;
			}
			// Half the printable height, e.g. portrait A4 of 827 x 1169 with 39 margins gives 749
			// x 1091 and a 545-unit square.
			int pSide = portionHeight >> 1;  // pSide -  side of image equale half of height
			Bitmap b = new Bitmap(pSide,pSide);
			// pcd must point at the bitmap and be in print mode before RedrawPattern, or the
			// pattern is not drawn into this page's image.
			pcd.PatternImage = b;
			pcd.PrintMode = true;
			pcd.RedrawPattern();
			// Centred horizontally: 39 + (749 - 545) / 2 = 141; the right margin is used as the
			// top offset.
			e.Graphics.DrawImage(b, marginLeft + ((portionWidth - pSide)>>1), marginRight, pSide,pSide);
			brush = new SolidBrush(Color.Black);
			g.DrawString("CutLog optimizer",fnt,brush,marginLeft,portionHeight + marginRight);
			brush.Dispose();
			brush = new SolidBrush(Color.Black);
			g.DrawString(pcd.pcl.FullNormSize, fntBig, brush, marginLeft, marginRight);
			g.DrawRectangle(p,marginLeft,marginRight,portionWidth,portionHeight);

			// Cummulate boards
			cummulateBoards(pcd.pcl.BoardFirstPassSide, firstSide);
			// Boards from both passes go into firstSide, so equal sizes from the two passes merge
			// into one row.
			cummulateBoards(pcd.pcl.BoardSecondPassSide, firstSide);

			xPos = marginLeft + (portionWidth - 600)/3;
			// From here marginRight is the running vertical cursor, first moved below the pattern
			// image and then down by each block's height.
			marginRight += pSide;
			int ret1 = 0, ret2 = 0;

			// Saw balded
			Rectangle rct = new Rectangle(marginLeft + 10,marginRight,portionWidth - 20,25);
			g.DrawRectangle(p,rct);
			// Each pass gets a framed 25-unit strip with its numeral at the left and its blade
			// settings centred.
			g.DrawString("I.",fntSawBlades,brush,rct);
			g.DrawString(pcd.pcl.BladesI,fntSawBlades,brush,rct, sf);
			marginRight += 25;
			rct = new Rectangle(marginLeft + 10,marginRight, portionWidth - 20,25);
			g.DrawRectangle(p,rct);
			g.DrawString("II.",fntSawBlades,brush,rct);
			g.DrawString(pcd.pcl.BladesII,fntSawBlades,brush,rct, sf);
			marginRight += 40;


			// rs[767] is a format string filled with SED, LED and BoardLength divided by 100.
			string s = string.Format(rs[767], pcd.pcl.SED, pcd.pcl.LED, pcd.pcl.BoardLength/100.0);

			rct = new Rectangle(marginLeft + 10,marginRight,600,25);
			g.DrawString(s,fntHeader,brush, rct);
			marginRight += 30;
			s = rs[749] + " : " + Math.Round(pcd.pcl.TimberVolumeTotal,4) + " m3";
			rct = new Rectangle(marginLeft + 10,marginRight,400,25);
			g.DrawString(s,fntHeader,brush, rct);
			marginRight += 30;
			s = rs[748] + " : " + Math.Round(pcd.pcl.QuantitativeYield*100,0) + "%";
			rct = new Rectangle(marginLeft + 10,marginRight,400,25);
			g.DrawString(s,fntHeader,brush, rct);
			marginRight += 40;


			// Table area descriptions
			xPos = marginLeft + 30;
			// Gray title bar, then column titles whose dividers run 50 units down through the
			// single data row beneath.
			rct = new Rectangle(xPos ,					marginRight, 480, 25);
			g.FillRectangle(grayBrush, rct);
			g.DrawRectangle(p, xPos , marginRight, 480, 25);
			g.DrawString(rs[759], fntHeader,brush, rct, sf);
			marginRight += 25;
			g.DrawRectangle(p, xPos , marginRight, 480, 25);
			g.DrawString(rs[750], fntSawBlades,brush, xPos, marginRight);
			g.DrawString(rs[710], fntSawBlades,brush, xPos + b_w, marginRight);
			g.DrawString(rs[751] + "[m3]", fntSawBlades,brush, xPos + c_w, marginRight);
			g.DrawString(rs[765] + "[%]", fntSawBlades,brush, xPos + exl_w, marginRight);
			g.DrawString(rs[772] + "[%]", fntSawBlades,brush, xPos + can_w, marginRight);
			g.DrawLine(p, xPos + b_w, marginRight,xPos + b_w, marginRight + 50);
			g.DrawLine(p, xPos + c_w, marginRight,xPos + c_w, marginRight + 50);
			g.DrawLine(p, xPos + exl_w, marginRight,xPos + exl_w, marginRight + 50);
			g.DrawLine(p, xPos + can_w, marginRight,xPos + can_w, marginRight + 50);
			marginRight += 25;
			// Summary boards data
			g.DrawRectangle(p, xPos , marginRight,480,25);
			g.DrawString(pcd.pcl.BoardNumber.ToString(),fntBoard,brush,xPos + 5,marginRight);
			g.DrawString(pcd.pcl.NormSize,fntBoard,brush,xPos + b_w + 5,marginRight);
			g.DrawString(pcd.pcl.CentralTimberVolume.ToString(),fntBoard,brush,xPos + c_w + 5,marginRight);
			g.DrawString(pcd.pcl.CentralTimberYeldPercent.ToString(),fntBoard,brush,xPos + exl_w + 5,marginRight);
			// Central timber volume as a share of log volume, e.g. 0.12 / 0.30 gives 40.
			g.DrawString(Math.Round(pcd.pcl.CentralTimberVolume/pcd.pcl.LogVolume*100,2).ToString(),fntBoard,brush,xPos + can_w + 5,marginRight);
			marginRight += 45;

			// A table is drawn only for a non-empty list, starting 45 units below the summary row.
			if(firstSide.Count != 0)
			{
				ret1 = drawTableBoards(g, firstSide.GetEnumerator(), xPos, marginRight, 1);
			}
			// The second table's left edge, e.g. with width 749: 39 + 300 + (149 / 3) * 2 = 39 +
			// 300 + 98 = 437, using integer division.
			xPos = marginLeft + 300 + (portionWidth - 600)/3*2;
			if(secondSide.Count != 0)
			{
				ret2 = drawTableBoards(g, secondSide.GetEnumerator(), xPos, marginRight, 2);
			}

			// The bitmap is needed only until DrawImage has copied it onto the page.
			b.Dispose();
			brush.Dispose();
		}

		private void cummulateBoards(ArrayList boards, SortedList boardsBySize)
		{
			string key;
			Board sizeBoard;
			foreach(Board b in boards)
			{
				// Zero-padded size key, e.g. length 4000, thickness 50, width 150 gives
				// "004000000050000150". String order then matches length, thickness, then width
				// while each value fits in six digits.
				key = String.Format("{0:D6}{1:D6}{2:D6}",(int)b.Length,(int)b.Thickness, (int)b.Width);
				sizeBoard = boardsBySize[key] as Board;
				if(sizeBoard == null)
				{
					// A new size starts at QTY 2 and each further match adds 2, so QTY is always
					// even.
					b.QTY = 2;
					boardsBySize[key] = b;
					sizeBoard = boardsBySize[key] as Board;
				}
				else
					sizeBoard.QTY += 2;
				// Recomputed after every match, so the stored share reflects the final quantity
				// once the loop ends.
				sizeBoard.PortionInAllTimber = Math.Round(sizeBoard.VolumeQTY/pcd.pcl.TimberVolumeTotal*100,3);
			}
		}

		/// <summary>
		/// Вывод информации о досках (в таблице)
		/// </summary>
		/// <param name="g">Область вывода</param>
		/// <param name="ie">Хэш-таблица</param>
		/// <param name="cx">координата</param>
		/// <param name="by">координата</param>
		/// <param name="pass">Табличная или распиловочная зона</param>
		private int drawTableBoards(Graphics g, IDictionaryEnumerator ie, int cx, int by, int pass)
		{
			// Columns at 0, 50, 160, 300 and 395 with full width 545. Returns the y below the
			// totals row, e.g. rows start at by + 44 and three boards end at by + 124.
			int ret = 0,
				b_w = 50,
				c_w = 160,
				exl_w = c_w + 140,
				can_w = exl_w + 95,
				full_w = can_w + 150;
			// Running totals for the closing row: volume, share of all timber and share of log.
			double vol = 0,tpt = 0, loc= 0,cv=0;
			SolidBrush sb = new SolidBrush(Color.Black);

			// Заголовок
			Rectangle rc = new Rectangle(cx, by, full_w,22);
			g.FillRectangle(grayBrush,rc);
			g.DrawRectangle(p, cx, by, full_w,22);
			g.DrawString(rs[764],fntHeader,sb,rc,sf);
			by += 22;
			g.DrawString(rs[750],fntHeader,sb,cx,by);
			g.DrawString(rs[710],fntHeader,sb,cx + b_w, by);
			g.DrawString(rs[751] + "[m3]",fntHeader,sb,cx + c_w, by);
			g.DrawString(rs[765] + "[%]",fntHeader,sb,cx + exl_w, by);
			g.DrawString(rs[772] + "[%]",fntHeader,sb,cx + can_w, by);
			//vertical lines
			g.DrawLine(p, cx, by, cx, by + 22);
			g.DrawLine(p, cx + b_w, by, cx + b_w, by + 22);
			g.DrawLine(p, cx + c_w, by, cx + c_w, by + 22);
			g.DrawLine(p, cx + exl_w, by, cx + exl_w, by + 22);
			g.DrawLine(p, cx + can_w, by, cx + can_w, by + 22);
			g.DrawLine(p, cx + full_w, by, cx + full_w, by + 22);
			g.DrawLine(p, cx,by+20, cx + full_w, by + 22);
			// порождаем строки
			ret = ret + by + 22;
			// One 20-unit row per entry, in the list's descending key order.
			while(ie.MoveNext())
			{
				Board b = (Board)ie.Value;
				// Each board group's volume as a percent of log volume, rounded to two decimals.
				cv = Math.Round(b.VolumeQTY/pcd.pcl.LogVolume*100, 2);
				g.DrawString(b.QTY.ToString(),fntBoard,sb,cx + 3,ret);
				g.DrawString(b.GetNormSize(),fntBoard,sb,cx + b_w + 3,ret);
				g.DrawString(b.VolumeQTY.ToString(),fntBoard,sb,cx + c_w + 3,ret);
				g.DrawString(Math.Round(b.PortionInAllTimber,2).ToString(),fntBoard,sb,cx + exl_w + 3,ret);
				g.DrawString(Math.Round(cv, 2).ToString(),fntBoard,sb, cx + can_w + 3,ret);
				g.DrawLine(p, cx, ret, cx, ret + 20);
				g.DrawLine(p, cx + b_w, ret, cx + b_w, ret + 20);
				g.DrawLine(p, cx + c_w, ret, cx + c_w, ret + 20);
				g.DrawLine(p, cx + exl_w, ret, cx + exl_w, ret + 20);
				g.DrawLine(p, cx + can_w, ret, cx + can_w, ret + 20);
				g.DrawLine(p, cx + full_w, ret, cx + full_w, ret + 20);
				g.DrawLine(p, cx,ret + 20, cx + full_w, ret + 20);

				ret += 20;
				// loc sums the rounded row values, so the total can differ slightly from the
				// unrounded overall share.
				loc += cv; 
				vol += b.VolumeQTY;
				tpt += b.PortionInAllTimber;
			}
			// summary dimentions
			g.DrawLine(p, cx, ret, cx, ret + 20);
			// No divider is drawn at b_w, so the label centred in the first c_w units spans the
			// first two columns.
			g.DrawLine(p, cx + c_w, ret, cx + c_w, ret + 20);
			g.DrawLine(p, cx + exl_w, ret, cx + exl_w, ret + 20);
			g.DrawLine(p, cx + can_w, ret, cx + can_w, ret + 20);
			g.DrawLine(p, cx + full_w, ret, cx + full_w, ret + 20);
			g.DrawLine(p, cx,ret+20, cx + full_w, ret + 20);
			g.DrawString(rs[752],fntHeader,sb,new Rectangle(cx, ret, c_w, 20), sf);
			g.DrawString(Math.Round(vol, 2).ToString(),fntHeader,sb,cx + c_w + 3,ret);
			// Shares are summed unrounded and printed without rounding.
			g.DrawString(tpt.ToString(),fntHeader,sb,cx + exl_w + 3,ret);
			g.DrawString(loc.ToString(),fntHeader,sb, cx + can_w + 3,ret);
			ret += 20;
			sb.Dispose();
			return ret;
		}

		private void printButton_Click(object sender, System.EventArgs e)
		{
			// Print runs only after the user confirms the print dialog; any printing exception is
			// shown in a message box.
			DialogResult result = printDialog1.ShowDialog();
			if (result==DialogResult.OK)
			{
				try
				{
					printDocument1.Print();
				}
				catch(Exception ex)
				{
					MessageBox.Show("Error:" + ex.Message);;
				}
			}

		}

		private void printSetupButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Works on a clone, so a cancelled dialog leaves the stored settings unchanged;
				// each margin is multiplied by 2.54 and rounded, e.g. 39 becomes 99.
				pageSetupDialog1.PageSettings = (PageSettings)storedPageSettings.Clone();
				pageSetupDialog1.PageSettings.Margins.Top = (int) Math.Round(pageSetupDialog1.PageSettings.Margins.Top * 2.54,0);
				pageSetupDialog1.PageSettings.Margins.Bottom = (int) Math.Round(pageSetupDialog1.PageSettings.Margins.Bottom * 2.54,0);
				pageSetupDialog1.PageSettings.Margins.Left = (int) Math.Round(pageSetupDialog1.PageSettings.Margins.Left * 2.54,0);
				pageSetupDialog1.PageSettings.Margins.Right = (int) Math.Round(pageSetupDialog1.PageSettings.Margins.Right * 2.54,0);
				if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
				{
					// On OK the dialog's objects become the stored settings, and reassigning the
					// document makes the preview render again with them.
					storedPageSettings = pageSetupDialog1.PageSettings;
					storedPrinterSettings = pageSetupDialog1.PrinterSettings;
					printDocument1.DefaultPageSettings = storedPageSettings;
					printDocument1.PrinterSettings = storedPrinterSettings;
					printPreviewControl1.Document = printDocument1;
					printPreviewControl1.AutoZoom = true;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error:" + ex.Message);;
			}
		}


		private sealed class  DescComparer : IComparer
		{
		 public int Compare(object a, object b)
		 {
		  // Reverses the default ordering, so SortedList keys run from largest to smallest.
		  return -1 * Comparer.Default.Compare(a,b);
		 }
		};

		private void printPreviewControl1_DoubleClick(object sender, System.EventArgs e)
		{
			// Setting Zoom turns AutoZoom off, so double-clicks alternate between fitting the page
			// and doubling the current zoom.
			if(!printPreviewControl1.AutoZoom)
			{
				printPreviewControl1.AutoZoom = true;
				return;
			}
			printPreviewControl1.Zoom = printPreviewControl1.Zoom * 2;
		}

	}
}
