/*
 * Lays out four 40-pixel CButtons as a cross in a 120 by 120 control: Z+ above and Z- below the
 * middle column, X- to the left and X+ to the right; it handles no events itself.
 */
using System;
using System.Windows.Forms;
using ButtonCtrl.Buttons;

namespace JogStick
{
	/// <summary>
	/// Four CButtons laid out as a cross, Z on the vertical and X on the horizontal; a host
	/// subscribes to each direction's ButtonStateDown/ButtonStateUp.
	/// </summary>
	public class CJogStick : System.Windows.Forms.UserControl
	{
		public CButton cButtonZPositive;
		public CButton cButtonZNegative;
		public CButton cButtonXPositive;
		public CButton cButtonXNegative;

		public CJogStick()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cButtonZPositive = new ButtonCtrl.Buttons.CButton();
			this.cButtonZNegative = new ButtonCtrl.Buttons.CButton();
			this.cButtonXPositive = new ButtonCtrl.Buttons.CButton();
			this.cButtonXNegative = new ButtonCtrl.Buttons.CButton();
			this.SuspendLayout();
			// 
			// cButtonZPositive
			// 
			this.cButtonZPositive.Location = new System.Drawing.Point(40, 0);
			this.cButtonZPositive.Name = "cButtonZPositive";
			this.cButtonZPositive.Size = new System.Drawing.Size(40, 40);
			this.cButtonZPositive.TabIndex = 0;
			this.cButtonZPositive.Text = "Z+";
			// 
			// cButtonZNegative
			// 
			this.cButtonZNegative.Location = new System.Drawing.Point(40, 80);
			this.cButtonZNegative.Name = "cButtonZNegative";
			this.cButtonZNegative.Size = new System.Drawing.Size(40, 40);
			this.cButtonZNegative.TabIndex = 1;
			this.cButtonZNegative.Text = "Z-";
			// 
			// cButtonXPositive
			// 
			this.cButtonXPositive.Location = new System.Drawing.Point(80, 40);
			this.cButtonXPositive.Name = "cButtonXPositive";
			this.cButtonXPositive.Size = new System.Drawing.Size(40, 40);
			this.cButtonXPositive.TabIndex = 2;
			this.cButtonXPositive.Text = "X+";
			// 
			// cButtonXNegative
			// 
			this.cButtonXNegative.Location = new System.Drawing.Point(0, 40);
			this.cButtonXNegative.Name = "cButtonXNegative";
			this.cButtonXNegative.Size = new System.Drawing.Size(40, 40);
			this.cButtonXNegative.TabIndex = 3;
			this.cButtonXNegative.Text = "X-";
			// 
			// CJogStick
			// 
			this.Controls.Add(this.cButtonXNegative);
			this.Controls.Add(this.cButtonXPositive);
			this.Controls.Add(this.cButtonZNegative);
			this.Controls.Add(this.cButtonZPositive);
			this.Name = "CJogStick";
			this.Size = new System.Drawing.Size(120, 120);
			this.ResumeLayout(false);
		}
	}
}
