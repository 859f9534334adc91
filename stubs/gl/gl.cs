// Stand-in for the `gl` OpenGL and GLUT binding, which is not served here: the members its callers
// use, P/Invoking Debian's libGL and libglut with the C prototypes' own types.
using System.Runtime.InteropServices;

namespace gl
{
	public static class gl
	{
		public const uint GL_DEPTH_BUFFER_BIT = 0x0100, GL_COLOR_BUFFER_BIT = 0x4000, GL_FRONT = 0x0404,
			GL_LIGHTING = 0x0B50, GL_COLOR_MATERIAL = 0x0B57, GL_DEPTH_TEST = 0x0B71,
			GL_MODELVIEW_MATRIX = 0x0BA6, GL_PROJECTION_MATRIX = 0x0BA7, GL_DIFFUSE = 0x1201,
			GL_SPECULAR = 0x1202, GL_POSITION = 0x1203, GL_AMBIENT_AND_DIFFUSE = 0x1602,
			GL_MODELVIEW = 0x1700, GL_PROJECTION = 0x1701, GL_LIGHT0 = 0x4000;

		[DllImport("GL", EntryPoint = "glEnable")] public static extern void Enable(uint cap);
		[DllImport("GL", EntryPoint = "glDisable")] public static extern void Disable(uint cap);
		[DllImport("GL", EntryPoint = "glClearColor")] public static extern void ClearColor(float red, float green, float blue, float alpha);
		[DllImport("GL", EntryPoint = "glClear")] public static extern void Clear(uint mask);
		[DllImport("GL", EntryPoint = "glLightfv")] public static extern void Lightfv(uint light, uint pname, float[] parameters);
		[DllImport("GL", EntryPoint = "glMatrixMode")] public static extern void MatrixMode(uint mode);
		[DllImport("GL", EntryPoint = "glLoadIdentity")] public static extern void LoadIdentity();
		[DllImport("GL", EntryPoint = "glFrustum")] public static extern void Frustum(double left, double right, double bottom, double top, double zNear, double zFar);
		[DllImport("GL", EntryPoint = "glTranslatef")] public static extern void Translatef(float x, float y, float z);
		[DllImport("GL", EntryPoint = "glRotatef")] public static extern void Rotatef(float angle, float x, float y, float z);
		[DllImport("GL", EntryPoint = "glPushMatrix")] public static extern void PushMatrix();
		[DllImport("GL", EntryPoint = "glPopMatrix")] public static extern void PopMatrix();
		[DllImport("GL", EntryPoint = "glColor3f")] public static extern void Color3f(float red, float green, float blue);
		[DllImport("GL", EntryPoint = "glColor3fv")] public static extern void Color3fv(float[] v);
		[DllImport("GL", EntryPoint = "glColorMaterial")] public static extern void ColorMaterial(uint face, uint mode);
		[DllImport("GL", EntryPoint = "glFlush")] public static extern void Flush();
		[DllImport("GL", EntryPoint = "glGetFloatv")] public static extern void GetFloatv(uint pname, float[] parameters);
	}

	public static class glut
	{
		public const uint RGBA = 0, DOUBLE = 2, DEPTH = 16;

		public delegate void VoidCB();

		// Referenced here so that the collector does not free what GLUT calls back.
		private static VoidCB display, idle;
		private static bool initialized;

		[DllImport("glut", EntryPoint = "glutInitDisplayMode")] public static extern void InitDisplayMode(uint mode);
		[DllImport("glut", EntryPoint = "glutInitWindowPosition")] public static extern void InitWindowPosition(int x, int y);
		[DllImport("glut", EntryPoint = "glutInitWindowSize")] public static extern void InitWindowSize(int width, int height);
		[DllImport("glut", EntryPoint = "glutMainLoop")] public static extern void MainLoop();
		[DllImport("glut", EntryPoint = "glutPostRedisplay")] public static extern void PostRedisplay();
		[DllImport("glut", EntryPoint = "glutSwapBuffers")] public static extern void SwapBuffers();
		[DllImport("glut", EntryPoint = "glutWireCube")] public static extern void WireCube(double size);
		[DllImport("glut", EntryPoint = "glutSolidSphere")] public static extern void SolidSphere(double radius, int slices, int stacks);
		[DllImport("glut")] private static extern void glutInit(ref int argc, string[] argv);
		[DllImport("glut")] private static extern int glutCreateWindow(string title);
		[DllImport("glut")] private static extern void glutDisplayFunc(VoidCB callback);
		[DllImport("glut")] private static extern void glutIdleFunc(VoidCB callback);

		/// <summary>
		/// Makes a window and its current GL context, initialising GLUT before the first.
		/// </summary>
		public static int CreateWindow(string title)
		{
			if (!initialized)
			{
				int argc = 1;
				glutInit(ref argc, new[] { title });
				initialized = true;
			}
			return glutCreateWindow(title);
		}

		public static void DisplayFunc(VoidCB callback) { glutDisplayFunc(display = callback); }

		public static void IdleFunc(VoidCB callback) { glutIdleFunc(idle = callback); }
	}
}
