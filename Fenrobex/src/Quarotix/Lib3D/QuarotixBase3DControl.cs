/*
 * Renders a cutting pattern as lit 3D boxes in an OpenGL control, and turns left-button drags into
 * stored rotation angles. The constructor sets the lighting, material and depth state once, after
 * the GL context exists. OnResize rebuilds the perspective projection and leaves the modelview
 * matrix selected and reset. wiDraw3DBoards turns a PatternCutLog into wiSolidDrawBox calls, and
 * each call draws one box relative to the current modelview matrix, then restores that matrix. The
 * drag handlers share mx and my as the last pointer position, with 0 meaning no drag is in
 * progress.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Tao.OpenGl;
using Tao.Platform.Windows;

using Fenrobex.Quarotix.woodbase;

namespace Fenrobex.Quarotix.Lib3D
{
	/// <summary>
	/// OpenGL control that draws the boards of a cutting pattern in 3D.
	/// </summary>
	public class QuarotixBase3DControl : SimpleOpenGlControl
	{
		private System.ComponentModel.Container components = null;

		private static float[] lightAmbient = {1.0f,1.0f, 1.0f, 1.0f};
		private static float[] lightDiffuse= {1.0f,1.0f,1.0f,1.0f};


		/// <summary>
		/// rx, ry and rz back the rotation properties below; mx and my hold the pointer position of
		/// the previous drag step, or 0 between drags.
		/// </summary>
		private float rx, ry, rz, mx, my;
		public float RotationX
		{
			get{ return rx;}
			set{ rx = value;}
		}
		public float RotationY
		{
			get{ return ry;}
			set{ ry = value;}
		}
		public float RotationZ
		{
			get{ return rz;}
			set{ rz = value;}
		}

		public QuarotixBase3DControl()
		{
			//[0]R [1]G [2]B [3]A 
			float[] MaterialAmbient = new float[]{1,1,1,1};
			float[] MaterialSpecular = new float[]{1,1,1,1};
			
			//[0]X [1]Y [2]Z [3]W
			float[] LightPosition = new float[]	{0,100,100,100};
			float[] LightAmbient = new float[]	{0.2f,0.2f,0.2f,1};

			InitializeComponent();
			// The GL calls below change the state of the current rendering context, so they must
			// run after InitializeContexts has created it.
			InitializeContexts();

			//global initialization
			Gl.glMaterialfv(Gl.GL_FRONT_AND_BACK,Gl.GL_AMBIENT,MaterialAmbient);
			Gl.glMaterialfv(Gl.GL_FRONT_AND_BACK,Gl.GL_SPECULAR,MaterialSpecular);
			Gl.glMaterialf(Gl.GL_FRONT_AND_BACK,Gl.GL_SHININESS,50f);

			// A nonzero W makes this a positional light; dividing by W puts it at (0, 1, 1),
			// transformed by whatever modelview matrix is current at this call.
			Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_POSITION,LightPosition);
			Gl.glLightModelfv(Gl.GL_LIGHT_MODEL_AMBIENT,LightAmbient);
			Gl.glClearColor( 0.0f, 0.0f, 0.0f, 0.5f );
			Gl.glClearDepth( 1.0f );    

			// LEQUAL lets a fragment at exactly the stored depth pass, so a coplanar face drawn
			// later still shows.
			Gl.glDepthFunc(Gl.GL_LEQUAL);   

				Gl.glEnable( Gl.GL_LIGHTING );
				Gl.glEnable( Gl.GL_LIGHT0 );    //global
				Gl.glEnable( Gl.GL_DEPTH_TEST );
			Gl.glShadeModel( Gl.GL_SMOOTH ); 
			Gl.glLineWidth(1.5f);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// wiProjControl
			// 
			this.Name = "wiProjControl";
			this.Size = new System.Drawing.Size(144, 112);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.wiProjControl_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.wiProjControl_MouseMove);

		}
		#endregion

		private void Resize(int pWidth, int pHeight)
		{
			// Viewport and aspect ratio come from the control's current Width and Height; the
			// default 144x112 gives an aspect of about 1.29.
			Gl.glViewport(0,0,Width,Height);
			Gl.glMatrixMode( Gl.GL_PROJECTION );
			// set up the projection matrix
			Gl.glLoadIdentity( );
			// 45-degree vertical field of view; anything nearer than 0.1 or farther than 5000
			// units is clipped.
			Glu.gluPerspective(45, (double)this.Width/(double)this.Height, 0.1, 5000);
    
			// set up the model view matrix
			Gl.glMatrixMode(Gl.GL_MODELVIEW);
			// Drawing code starts from an identity modelview, with the eye at the origin looking
			// down -Z.
			Gl.glLoadIdentity();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Resize(Width,Height);
		}

		private void wiProjControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// On the first move of a drag mx and my are 0, so they are seeded with the current
				// position, and that step adds no rotation.
				if(mx == 0) mx = e.X;
				if(my == 0) my = e.Y;
				// Each pixel of horizontal motion changes ry by one: with mx=100 and e.X=110, ry
				// grows by 10. Vertical motion drives rx in the same way.
				ry -= (mx-e.X);
				mx = e.X;
				rx -= (my-e.Y);
				my = e.Y;
				this.Refresh();	
			}
		}

		private void wiProjControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Resetting to 0 makes the next drag start fresh instead of jumping from the old
			// pointer position.
			this.mx = 0;
			this.my = 0;
		}
		public void wiSolidDrawBox(float xPos, float yPos, float zPos, float width, float height, float length, float[] cubeDiffuse)
		{
			// Push/pop keeps the translation local, so each box is placed from the caller's matrix
			// and offsets do not accumulate.
			Gl.glPushMatrix();
			
			Gl.glTranslatef(xPos,yPos,zPos);
			Gl.glScalef(1f,1f,1f);

			Gl.glColor3f( (float)1, (float)0, (float)0 );
			Gl.glMaterialfv(Gl.GL_FRONT_AND_BACK, Gl.GL_DIFFUSE, cubeDiffuse);
			
			Gl.glBegin(Gl.GL_QUADS);
			
			// The box spans x 0..width, y 0..height and z 0..-length from the translated origin;
			// each face carries its outward normal for lighting.
			Gl.glNormal3f(0.0f, -1.0f, 0.0f);       
			Gl.glVertex3f(0f, 0f, 0f); 
			Gl.glVertex3f(width, 0f, 0f); 
			Gl.glVertex3f(width, 0f, -length); 
			Gl.glVertex3f(0f, 0f, -length); 

			Gl.glNormal3f(0.0f, 1.0f, 0.0f);
			Gl.glVertex3f(0f, height, 0f);
			Gl.glVertex3f(0f, height, -length);
			Gl.glVertex3f(width, height, -length);
			Gl.glVertex3f(width, height, 0f);        

			Gl.glNormal3f(0.0f, 0.0f, 1.0f);
			Gl.glVertex3f(0f, 0f, 0f); 
			Gl.glVertex3f(0f, height, 0f);
			Gl.glVertex3f(width, height, 0f);
			Gl.glVertex3f(width, 0f, 0f); 

			Gl.glNormal3f(0.0f, 0.0f, -1.0f);
			Gl.glVertex3f(width, 0f, -length);
			Gl.glVertex3f(width, height, -length);
			Gl.glVertex3f(0f, height, -length);
			Gl.glVertex3f(0f, 0f, -length); 

			Gl.glNormal3f(-1.0f, 0.0f, 0.0f);
			Gl.glVertex3f(0f, 0f, -length); 
			Gl.glVertex3f(0f, height, -length);
			Gl.glVertex3f(0f, height, 0f);
			Gl.glVertex3f(0f, 0f, 0f); 

			Gl.glNormal3f(1.0f, 0.0f, 0.0f);
			Gl.glVertex3f(width, 0f, 0f); 
			Gl.glVertex3f(width, height, 0f);
			Gl.glVertex3f(width, height, -length);
			Gl.glVertex3f(width, 0f, -length); 


			Gl.glEnd();

			Gl.glPopMatrix();

		}

		public void wiDraw3DBoards(PatternCutLog pcl)
		{
			// Width, thickness and kerf are divided by 10, but BoardLength is not.
			float bn = pcl.BoardNumber;
			float bWidth = pcl.BoardWidth/10f;
			float bThick = pcl.BoardThickness/10f;
			float bLength = pcl.BoardLength;
			float sawWidth = (float)pcl.SawBladeWidth/10f;
			// Height of the central stack: 3 boards 2 thick with a kerf of 0.4 give 3*2 + 2*0.4 =
			// 6.8.
			float drawTotalBoardThickness = bn * bThick + (bn-1) *sawWidth;
			float zPos, yPos, xPos;
			float[] boardGreenColor = {0.0f,0.5f,0.0f,0.0f};
			float[] boardBlueColor = {0.0f,0.0f,0.5f,0.0f};
			float[] boardRedColor = {0.5f,0.0f,0.0f,0.0f};
			int cont;
			float[] actBoardColor;
			
			// Starting at minus half the stack centres it on y = 0; in the example the boards
			// start at -3.4, -1.0 and 1.4.
			zPos = -drawTotalBoardThickness/2;
			xPos = -(bWidth/2);
			
			for(cont=0;cont < bn;cont++)
			{
				// zPos is passed as the y argument, so the stack grows along Y; a z start of
				// bLength/2 centres the box on z = 0 because it extends toward -Z.
				wiSolidDrawBox(xPos,zPos,bLength/2,bWidth,bThick,bLength,boardGreenColor );
				zPos = zPos + bThick + sawWidth;
			}
			// Here zPos is one kerf above the stack top (3.8 in the example).
			foreach (Board b in pcl.BoardSecondPassSide)
			{
				actBoardColor = (b.MiddleZone) ? boardBlueColor : boardRedColor;
				
	// One board sits at zPos above the stack, and its mirror sits below with its top face at
	// -zPos; -Width/20 is half the scaled width, which centres it in X.
	wiSolidDrawBox(-(float)b.Width/20,zPos,bLength/2,(float)b.Width/10,(float)b.Thickness/10,(float)b.Length,actBoardColor );
	wiSolidDrawBox(-(float)b.Width/20,-(zPos+(float)b.Thickness/10),bLength/2,(float)b.Width/10,(float)b.Thickness/10,(float)b.Length,actBoardColor );

				zPos = zPos + (float)b.Thickness/10 + sawWidth;
			}
				
			// Restarting at half the scaled central width plus a kerf places the first-pass boards
			// beside the stack along X, mirrored to the negative side.
			zPos = +pcl.BoardWidth/20f + sawWidth;
			
			foreach (Board b in pcl.BoardFirstPassSide)
			{
				actBoardColor = (b.MiddleZone) ? boardBlueColor : boardRedColor;
	wiSolidDrawBox(zPos,-(float)b.Width/20,bLength/2,(float)b.Thickness/10,(float)b.Width/10,(float)b.Length,actBoardColor );
	wiSolidDrawBox(-(zPos+(float)b.Thickness/10),-(float)b.Width/20,bLength/2,(float)b.Thickness/10,(float)b.Width/10,(float)b.Length,actBoardColor );
				zPos = zPos + (float)b.Thickness/10 + sawWidth;			
			}

		}

		public void wiDrawAxes()
		{
			Gl.glTranslatef(0.0f,0.0f,0.0f);
			Gl.glScalef(1f,1f,1f);
	
			Gl.glColor3f( (float)0.3, (float)0.3, (float)0.3 );

			Gl.glPushMatrix();

			Gl.glRotatef(0f, 0f, 0f, 0.1f);
			// GL_LINES pairs vertices, so these six points give three 2000-unit axis lines
			// crossing at the origin.
			Gl.glBegin(Gl.GL_LINES);
			Gl.glVertex3f(-1000,0,0);
			Gl.glVertex3f(1000,0,0);
			Gl.glVertex3f(0,-1000,0);
			Gl.glVertex3f(0,1000,0);
			Gl.glVertex3f(0,0,-1000);
			Gl.glVertex3f(0,0,1000);
			Gl.glEnd();

			Gl.glPopMatrix();
		}

	}
}
