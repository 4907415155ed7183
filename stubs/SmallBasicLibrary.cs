// Stand-in for Microsoft's Small Basic library, on Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
	public delegate void SmallBasicCallback();

	public struct Primitive
	{
		private string text;
		private decimal number;

		public static implicit operator Primitive(string value)
		{
			Primitive primitive = new Primitive { text = value };
			decimal.TryParse(value, out primitive.number);
			return primitive;
		}

		public static implicit operator Primitive(decimal value) => new Primitive { text = value.ToString(), number = value };

		public static implicit operator int(Primitive value) => (int)value.number;

		/// <summary>
		/// Always adds numerically, unparsed text counting as zero; the real library concatenates
		/// non-numeric operands.
		/// </summary>
		public static Primitive operator +(Primitive left, Primitive right) => left.number + right.number;

		public static Primitive operator -(Primitive left, Primitive right) => left.number - right.number;

		public static Primitive operator ==(Primitive left, Primitive right) => left.text == right.text ? "True" : "False";

		public static Primitive operator !=(Primitive left, Primitive right) => left.text != right.text ? "True" : "False";

		public static bool ConvertToBoolean(Primitive value) => value.text == "True";
	}

	public static class GraphicsWindow
	{
		private static Bitmap bitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
		private static Graphics graphics = Graphics.FromImage(bitmap);
		/// <summary>
		/// Null until PenColor is set, so earlier drawing throws; the real library has a default
		/// pen.
		/// </summary>
		private static Pen pen;
		internal static Form form = new Form { StartPosition = FormStartPosition.Manual, BackgroundImage = bitmap };

		public static event SmallBasicCallback KeyDown;

		public static Primitive LastKey { get; private set; }

		static GraphicsWindow()
		{
			form.KeyDown += (sender, e) =>
			{
				LastKey = e.KeyCode.ToString();
				KeyDown?.Invoke();
			};
		}

		public static int Top { set => form.Top = value; }

		public static int Left { set => form.Left = value; }

		public static int Width { set => form.ClientSize = new Size(value, form.ClientSize.Height); }

		public static int Height { set => form.ClientSize = new Size(form.ClientSize.Width, value); }

		public static string CanResize { set => form.FormBorderStyle = value == "False" ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable; }

		public static string BackgroundColor { set => form.BackColor = Color.FromName(value); }

		public static string PenColor { set => pen = new Pen(Color.FromName(value), 2); }

		public static void Clear() => graphics.Clear(Color.Transparent);

		public static void DrawRectangle(int x, int y, int width, int height)
		{
			graphics.DrawRectangle(pen, x, y, width, height);
			form.Invalidate();
		}

		public static void DrawLine(int x1, int y1, int x2, int y2)
		{
			graphics.DrawLine(pen, x1, y1, x2, y2);
			form.Invalidate();
		}
	}

	public static class TextWindow
	{
		/// <summary>
		/// Empty; the real library waits for a key press when the text window is visible.
		/// </summary>
		public static void PauseIfVisible()
		{
		}
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	public static class SmallBasicApplication
	{
		public static void BeginProgram() => Application.EnableVisualStyles();

		public static void EndProgram() => Application.Run(GraphicsWindow.form);
	}
}
