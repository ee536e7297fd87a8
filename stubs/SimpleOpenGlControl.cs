// Stands in for Tao.Platform.Windows.SimpleOpenGlControl (Tao Framework), which makes its OpenGL
// context through Windows' WGL and cannot make one here. This one is a plain UserControl with the
// properties the forms set; InitializeContexts makes no context, so painting raises Paint as usual.
using System.Windows.Forms;

namespace Tao.Platform.Windows
{
	public class SimpleOpenGlControl : UserControl
	{
		public byte AccumBits { get; set; }
		public bool AutoCheckErrors { get; set; }
		public bool AutoFinish { get; set; }
		public bool AutoMakeCurrent { get; set; }
		public bool AutoSwapBuffers { get; set; }
		public byte ColorBits { get; set; }
		public byte DepthBits { get; set; }
		public byte StencilBits { get; set; }

		public void InitializeContexts()
		{
		}
	}
}
