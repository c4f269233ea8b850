/*
 * Declares members for a drawing control: mouse, draw and window-selection events, a GLMatrCont
 * property, zoom and wheel settings, and screenshot and graphics access.
 */
using System;
using System.Windows;

namespace Genel
{
	public interface IglControl
	{
		/// <summary>
		/// Move and down use MouseEvntDel, while MouseUp2 uses plain EventHandler.
		/// </summary>
		event MouseEvntDel MouseMove2;

		event MouseEvntDel MouseDown2;

		event EventHandler DrawWorld;

		event EventHandler MouseUp2;

		event EventHandler SelectWindow;

		GLMatrCont glMatrCont { get; set; }

		bool PressedButtonOnMouseMoveEnabled { get; set; }

		double Cad2PixOrtho();

		void Draw3D();

		void MakeCurrent();

		System.Drawing.Bitmap GrabScreenshot();

		System.Drawing.Graphics CreateGraphics();

		bool AnimZoom { get; set; }

		double WheelRatio { get; set; }

		object DrawData { get; set; }
	}
}
