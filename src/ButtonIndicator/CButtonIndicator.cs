using System;
using System.Windows.Forms;
using ButtonCtrl.Buttons;
using LedCtrl.Leds;

namespace ButtonIndicator
{
	/// <summary>
	/// A CButton with a CLed beside it. Both are public so that a host reaches the button's events
	/// and sets the LED half itself.
	/// </summary>
	public class CButtonIndicator : System.Windows.Forms.UserControl
	{
		public CButton cButton1;
		public CLed cLed1;

		public CButtonIndicator()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cButton1 = new ButtonCtrl.Buttons.CButton();
			this.cLed1 = new LedCtrl.Leds.CLed();
			this.SuspendLayout();
			// 
			// cButton1
			// 
			this.cButton1.Location = new System.Drawing.Point(0, 0);
			this.cButton1.Name = "cButton1";
			this.cButton1.Size = new System.Drawing.Size(75, 24);
			this.cButton1.TabIndex = 0;
			// 
			// cLed1
			// 
			this.cLed1.Location = new System.Drawing.Point(80, 2);
			this.cLed1.Name = "cLed1";
			this.cLed1.Size = new System.Drawing.Size(20, 20);
			this.cLed1.TabIndex = 1;
			// 
			// CButtonIndicator
			// 
			this.Controls.Add(this.cLed1);
			this.Controls.Add(this.cButton1);
			this.Name = "CButtonIndicator";
			this.Size = new System.Drawing.Size(102, 24);
			this.ResumeLayout(false);
		}
	}
}
