/*
 * Draws a green rectangle in the 1200 by 600 window, with a line from each window corner to the
 * matching rectangle corner. Four static fields hold the rectangle's position and size, shared by
 * the key handler and the drawing routine. W, S, A or D clears the window and changes them, then
 * it is redrawn.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram
{
	private static Primitive xdaparedei;
	private static Primitive ydaparedei;
	private static Primitive wdaparedei;
	private static Primitive hdaparedei;

	internal static void _Main()
	{
		SmallBasicApplication.BeginProgram();
		GraphicsWindow.Top = 50;
		GraphicsWindow.Left = 25;
		GraphicsWindow.Height = 600;
		GraphicsWindow.Width = 1200;
		GraphicsWindow.CanResize = "False";
		GraphicsWindow.KeyDown += verificaçãodetecla;
		// The rectangle starts centered: x 450 plus half of 300 is 600, and y 225 plus half of 150
		// is 300.
		xdaparedei = 450;
		ydaparedei = 225;
		wdaparedei = 300;
		hdaparedei = 150;
		desenhandointerface();
		TextWindow.PauseIfVisible();
		SmallBasicApplication.EndProgram();
	}

	internal static void verificaçãodetecla()
	{
		if (Primitive.ConvertToBoolean(GraphicsWindow.LastKey == "W"))
		{
			GraphicsWindow.Clear();
			// Growing by 4 and 2 while moving left 2 and up 1 keeps the center fixed, so 450 to
			// 750 becomes 448 to 752.
			wdaparedei += 4;
			hdaparedei += 2;
			xdaparedei -= 2;
			ydaparedei -= 1;
		}

		if (Primitive.ConvertToBoolean(GraphicsWindow.LastKey == "S"))
		{
			GraphicsWindow.Clear();
			wdaparedei -= 4;
			hdaparedei -= 2;
			xdaparedei += 2;
			ydaparedei += 1;
		}

		if (Primitive.ConvertToBoolean(GraphicsWindow.LastKey == "D"))
		{
			GraphicsWindow.Clear();
			xdaparedei -= 4;
		}

		if (Primitive.ConvertToBoolean(GraphicsWindow.LastKey == "A"))
		{
			GraphicsWindow.Clear();
			xdaparedei += 4;
		}

		desenhandointerface();
	}

	internal static void desenhandointerface()
	{
		GraphicsWindow.BackgroundColor = "Black";
		GraphicsWindow.PenColor = "Green";
		GraphicsWindow.DrawRectangle(xdaparedei, ydaparedei, wdaparedei, hdaparedei);
		GraphicsWindow.DrawLine(0, 0, xdaparedei, ydaparedei);
		// The corner points 1200 and 600 match the window size set in _Main.
		GraphicsWindow.DrawLine(1200, 0, xdaparedei + wdaparedei, ydaparedei);
		GraphicsWindow.DrawLine(0, 600, xdaparedei, ydaparedei + hdaparedei);
		GraphicsWindow.DrawLine(1200, 600, xdaparedei + wdaparedei, ydaparedei + hdaparedei);
	}
}
