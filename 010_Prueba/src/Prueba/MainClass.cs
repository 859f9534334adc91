/*
 * Animates colored spheres bouncing inside a wireframe cube using GLUT and OpenGL. Main opens a
 * double-buffered window, and Initgl sets up lighting, projection and the view and builds the
 * spheres. GLUT then calls Display for each frame and Idle between frames. Display draws each
 * sphere and then moves it, and it keeps turning a modelview matrix that carries over from one
 * frame to the next.
 */
using System;
using System.Threading;
using gl;

namespace Prueba
{
	public class MainClass
	{

		static int NUM_SPHERES = 75;
		static float SPHERE_RADIUS = 0.3f;
		static float[] light_color = {1.0f, 1.0f, 1.0f, 1.0f}; 
		static float[] light_pos = {1.0f, 1.0f, 1.0f, 0.0f}; 
		static float[] pos;
		static TSphere[] spheres = new TSphere[NUM_SPHERES];
		static Random rnd = new Random();

		static void Initgl() {
			gl.gl.Enable(gl.gl.GL_DEPTH_TEST);
			gl.gl.ClearColor(0, 0, 0, 0);
			gl.gl.Lightfv(gl.gl.GL_LIGHT0, gl.gl.GL_DIFFUSE, light_color);
			gl.gl.Lightfv(gl.gl.GL_LIGHT0, gl.gl.GL_SPECULAR, light_color);
			gl.gl.Enable(gl.gl.GL_LIGHT0);
			gl.gl.MatrixMode(gl.gl.GL_PROJECTION);
			gl.gl.LoadIdentity();
			gl.gl.Frustum(-1.0, 1.0, -1.0, 1.0, 1, 600);
			for (int i = 0; i < NUM_SPHERES; i++) {
				// Speed is (Next() % 10) / 20 + 0.1, which gives steps from 0.1 to 0.55 units per
				// frame; maxpos 5 matches the half-side of the 10-unit cube.
				spheres[i] = new TSphere(5.0f, (rnd.Next() % 10) / 20.0f + 0.1f);
			}
			gl.gl.MatrixMode(gl.gl.GL_MODELVIEW);
			gl.gl.Translatef(0, 0, -15);
			gl.gl.Rotatef(30, 0, 1, 0);
			gl.gl.PushMatrix();
			gl.gl.Rotatef(30, 1, 0, 1);
			gl.gl.Lightfv(gl.gl.GL_LIGHT0, gl.gl.GL_POSITION, light_pos);
		}

		static void Idle() {
			// Sleeping 33 ms before each redraw holds the rate near 30 frames per second.
			Thread.Sleep (33);
			glut.PostRedisplay ();
		}
					
		static void Display() {
			gl.gl.Clear(gl.gl.GL_COLOR_BUFFER_BIT | gl.gl.GL_DEPTH_BUFFER_BIT);
			gl.gl.Disable(gl.gl.GL_LIGHTING);
			gl.gl.Color3f (1,1,1);
			gl.glut.WireCube (10);
			gl.gl.Enable(gl.gl.GL_LIGHTING);
			gl.gl.ColorMaterial(gl.gl.GL_FRONT, gl.gl.GL_AMBIENT_AND_DIFFUSE);
			gl.gl.Enable(gl.gl.GL_COLOR_MATERIAL);
			for (int i = 0; i < spheres.Length; i++) {
				gl.gl.PushMatrix();
				gl.gl.Color3fv(spheres[i].Color);
				pos = spheres[i].Posv;
				gl.gl.Translatef(pos[0], pos[1], pos[2]);
				gl.glut.SolidSphere(SPHERE_RADIUS, 10, 10);
				gl.gl.PopMatrix();
				spheres[i].Move();
			}
			gl.gl.Disable(gl.gl.GL_COLOR_MATERIAL);

			gl.gl.Flush();
			gl.glut.SwapBuffers();

			// This 5-degree turn comes after the swap and builds up in the modelview matrix, so
			// each following frame is rotated a little further.
			gl.gl.Rotatef(5, 0, 1, 0);
		}

		public static void Main(){
			gl.glut.InitDisplayMode (gl.glut.RGBA | gl.glut.DOUBLE | gl.glut.DEPTH);
			gl.glut.InitWindowPosition(20,20);
			gl.glut.InitWindowSize(400,400);
			gl.glut.CreateWindow("aloha");
			Initgl();
			gl.glut.DisplayFunc (new gl.glut.VoidCB (Display));
			gl.glut.IdleFunc (new gl.glut.VoidCB (Idle));
			gl.glut.MainLoop ();
		}
	}
}
