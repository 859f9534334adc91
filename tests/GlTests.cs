/*
 * Checks the OpenGL code: the GLU wrappers by the matrices they leave on the GL stacks, the
 * bouncing sphere by its bounds and step length, and Prueba by finding its window in the X window
 * tree.
 */
using System;
using System.Linq;
using System.Threading;
using GluBindings;
using Xunit;

public class GlTests
{
	/// <summary>
	/// Reads the 4x4 matrix named by which from GL in column-major order, rounded to four places so
	/// float noise does not break exact comparison.
	/// </summary>
	static double[] Matrix(uint which)
	{
		float[] m = new float[16];
		gl.gl.GetFloatv(which, m);
		return m.Select(x => Math.Round(x, 4)).ToArray();
	}

	[Fact]
	public void GluInteropMultipliesPerspectiveAndLookAtMatrices()
	{
		gl.glut.CreateWindow("GlTests");
		gl.gl.MatrixMode(gl.gl.GL_PROJECTION);
		gl.gl.LoadIdentity();
		GluInterop.Perspective(90, 1, 1, 100);
		// With a 90 degree view and aspect 1 the scale is 1/tan(45) = 1; near 1 and far 100 give
		// (100+1)/(1-100) = -1.0202 and 2*100*1/(1-100) = -2.0202.
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, -1.0202, -1, 0, 0, -2.0202, 0 }, Matrix(gl.gl.GL_PROJECTION_MATRIX));
		gl.gl.MatrixMode(gl.gl.GL_MODELVIEW);
		gl.gl.LoadIdentity();
		GluInterop.LookAt(5, 0, 0, 0, 0, 0, 0, 1, 0);
		Assert.Equal(new double[] { 0, 0, 1, 0, 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, -5, 1 }, Matrix(gl.gl.GL_MODELVIEW_MATRIX));
	}

	[Fact]
	public void SpheresBounceWithinOneStepOfTheirBound()
	{
		for (int n = 0; n < 20; n++)
		{
			TSphere sphere = new TSphere(5, 0.55f);
			for (int step = 0; step < 500; step++)
			{
				sphere.Move();
				// A sphere may pass its bound of 5 by at most one step of 0.55 before turning
				// back.
				Assert.All(sphere.Posv, p => Assert.InRange(Math.Abs(p), 0, 5 + 0.55f));
			}
		}
	}

	[Fact]
	public void ModifySpeedScalesTheStepByTheRatioOfSpeeds()
	{
		TSphere sphere = new TSphere(5, 0.2f);
		float[] before = (float[])sphere.Posv.Clone();
		sphere.Move();
		float step = Distance(before, sphere.Posv);
		sphere.ModifySpeed(0.1f);
		before = (float[])sphere.Posv.Clone();
		sphere.Move();
		Assert.Equal(0.2f, step, 4);
		Assert.Equal(step * 1.5f, Distance(before, sphere.Posv), 4);
	}

	static float Distance(float[] a, float[] b) => (float)Math.Sqrt(a.Zip(b, (x, y) => (x - y) * (x - y)).Sum());

	[Fact]
	public void PruebaKeepsItsWindowUp()
	{
		using (var prueba = Run.Start("Prueba", ""))
		{
			Thread.Sleep(3000);
			var windows = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
			string tree = windows.StandardOutput.ReadToEnd();
			Assert.False(prueba.HasExited);
			prueba.Kill();
			Assert.Contains("\"aloha\"", tree);
		}
	}
}
