/*
 * Exposes two native GLU camera-setup calls to managed code, accepting floats and widening them to
 * the doubles the native functions take.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace GluBindings
{
	public class GluInterop {
		/// <summary>
		/// The library named GLU is loaded on the first call, so if it is missing that call throws
		/// DllNotFoundException.
		/// </summary>
		[DllImport("GLU", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern void gluPerspective(double fovY, double aspect, double zNear, double zFar);

		[DllImport("GLU", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern void gluLookAt( double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ );

		public GluInterop() {
		}

		public static void Perspective(float fovY, float aspect, float zNear, float zFar) {
			// Widening float to double is exact, so no precision is lost.
			gluPerspective(fovY, aspect, zNear, zFar);
		}

		public static void LookAt(float eyeX, float eyeY, float eyeZ, float centerX, float centerY, float centerZ, float upX, float upY, float upZ) {
			gluLookAt(eyeX, eyeY, eyeZ, centerX, centerY, centerZ, upX, upY, upZ);
		}
	}
}
