// Example of GluInterop: on the GL context of a GLUT window, the projection that Perspective gives
// for fovY aspect zNear zFar, and the view that LookAt gives from eyeX eyeY eyeZ toward the origin.
using System;
using System.Linq;
using GluBindings;

static class Example
{
	static void Main(string[] args)
	{
		float[] v = args.Select(float.Parse).ToArray();
		gl.glut.CreateWindow("GluExample");
		gl.gl.MatrixMode(gl.gl.GL_PROJECTION);
		GluInterop.Perspective(v[0], v[1], v[2], v[3]);
		Show("Perspective", gl.gl.GL_PROJECTION_MATRIX);
		gl.gl.MatrixMode(gl.gl.GL_MODELVIEW);
		GluInterop.LookAt(v[4], v[5], v[6], 0, 0, 0, 0, 1, 0);
		Show("LookAt", gl.gl.GL_MODELVIEW_MATRIX);
	}

	static void Show(string name, uint matrix)
	{
		float[] m = new float[16];
		gl.gl.GetFloatv(matrix, m);
		Console.WriteLine(name + ":");
		for (int row = 0; row < 4; row++)
			Console.WriteLine(string.Join(" ", Enumerable.Range(0, 4).Select(column => m[column * 4 + row].ToString("F4").PadLeft(9))));
	}
}
