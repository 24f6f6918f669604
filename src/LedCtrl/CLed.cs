using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace LedCtrl.Leds
{
	/// <summary>
	/// Round LED: lit while State is not Off, dark while it is Off.
	/// </summary>
	public class CLed : System.Windows.Forms.Control
	{
		/// <summary>
		/// Off is the zero value, so a new LED is dark.
		/// </summary>
		public enum LedState
		{
			Off,
			On
		}

		private LedState _State;
		[Description("LED State")]
		[Category("Appearance")]
		[DefaultValue(LedState.Off)]
		public LedState State
		{
			get { return _State; }
			set
			{
				_State = value;
				this.Invalidate();
			}
		}

		public CLed()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.Size = new Size(20, 20);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush fill = new SolidBrush(_State == LedState.Off ? Color.DarkGreen : Color.Lime))
			{
				e.Graphics.FillEllipse(fill, 0, 0, Width - 1, Height - 1);
			}
			e.Graphics.DrawEllipse(Pens.DimGray, 0, 0, Width - 1, Height - 1);
		}
	}
}
