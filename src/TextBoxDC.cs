/*
 * Extends the WinForms TextBox with designer-editable binding settings and an optional debounce.
 * Each TextChanged stops a private timer and, when UseDebounce is on, restarts it; when the timer
 * ticks it stops itself and raises DebounceValueChanged once. Unlike the other controls,
 * DataDirection here is settable; its field starts at ClientToServer, the enum's zero value.
 * ActualValue holds an optional number that this class does not derive from Text.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms.Design.Behavior;

namespace DataConnectionControls
{
	public class TextBoxDC : System.Windows.Forms.TextBox 
	{
		private string _ParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		[Browsable(true)]
		public string ParamName
		{
			get { return _ParamName; }
			set { _ParamName = value; }
		}

		private string _DataType;
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		[Browsable(true)]
		public string DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		private DataDirectionType _DataDirection;
		[Description("Data direction")]
		[Category("Data")]
		[Browsable(true)]
		public DataDirectionType DataDirection
		{
			get { return _DataDirection; }
			set { _DataDirection = value; }
		}

		private string _FormatString;
		[Description("Format String")]
		[Category("Data")]
		[Browsable(true)]
		public string FormatString
		{
			get { return _FormatString; }
			set { _FormatString = value; }
		}

		private string _ExtraToolTip;
		[Description("Extra Tooltip String")]
		[Category("Data")]
		[Browsable(true)]
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", "System.Drawing.Design.UITypeEditor")]
		public string ExtraToolTip
		{
			get { return _ExtraToolTip; }
			set { _ExtraToolTip = value; }
		}

		private bool _inchMetricNeeded = true;
		[Description("Inch/Metric Needed")]
		[Category("Data")]
		[Browsable(true)]
		public bool InchMetricNeeded
		{
			get { return _inchMetricNeeded; }
			set { _inchMetricNeeded = value; }
		}

		/// <summary>
		/// Defaults to true; the class only stores the flag.
		/// </summary>
		private bool _restorable = true;
		[Description("Restorable Value")]
		[Category("Data")]
		[Browsable(true)]
		public bool Restorable
		{
			get { return _restorable; }
			set { _restorable = value; }
		}
		
		/// <summary>
		/// Created in the constructor with a 1000 ms interval; DebounceTime reads and writes this
		/// timer's Interval directly, so it has no backing field of its own.
		/// </summary>
		private System.Windows.Forms.Timer debounceTimer;
		private bool _useDebounce = false;
		[Description("Use Debounce")]
		[Category("Behavior"), Browsable(true), DefaultValue(false)]
		public bool UseDebounce
		{
			get { return _useDebounce; }
			set 
			{ 
				_useDebounce = value;
				// Turning debounce off stops any countdown in progress, so a pending
				// DebounceValueChanged is dropped rather than fired.
				if (!_useDebounce)
				{
					debounceTimer.Stop();
				}
			}
		}		

		[Description("Debounce Time")]
		[Category("Behavior"), Browsable(true), DefaultValue(1000)]
		public int DebounceTime
		{
			get { return debounceTimer.Interval;}
			// A WinForms Timer rejects an Interval below 1 with ArgumentOutOfRangeException, so 0
			// or a negative value throws here.
			set { debounceTimer.Interval = value;}
		}

		/// <summary>
		/// Defaults to false, unlike InchMetricNeeded, which starts true.
		/// </summary>
		private bool _inchMetricToggleable;
		[Description("Inch/Metric can be toggled")]
		[Category("Data")]
		[Browsable(true)]
		public bool InchMetricToggleable
		{
			get { return _inchMetricToggleable; }
			set { _inchMetricToggleable = value; }
		}

		/// <summary>
		/// Null means no number is held; the property only stores and returns the value.
		/// </summary>
		private System.Nullable<double> _actualValue;
		public System.Nullable<double> ActualValue
		{
			get
			{
				return _actualValue;
			}
			set
			{
				_actualValue = value;
			}
		}

		public event System.EventHandler DebounceValueChanged;

		public TextBoxDC() : base()
		{
			// The timer is built before TextChanged is wired, since the handler dereferences it.
			this.debounceTimer = new System.Windows.Forms.Timer();
			this.debounceTimer.Interval = 1000;
			this.debounceTimer.Tick += new EventHandler(DebounceTimer_Tick);

			this.TextChanged += new EventHandler(this.TextBoxDC_TextChanged);
		}

		/// <summary>
		/// Restarts the countdown on every edit, so DebounceValueChanged fires once, DebounceTime
		/// after the last keystroke. With 1000 ms, typing "12.5" fires once, 1 s after the "5".
		/// It runs only while UseDebounce is set.
		/// </summary>
		void TextBoxDC_TextChanged(object sender, EventArgs e)
		{
			this.debounceTimer.Stop();
			if (_useDebounce)
				this.debounceTimer.Start();
		}

		void DebounceTimer_Tick(object sender, EventArgs e)
		{
			// Stopped first so the event fires once per pause, not again every interval while the
			// text stays unchanged.
			this.debounceTimer.Stop();
		
			OnTextBoxDC_ValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Overriding this lets a subclass act on each debounced change; the null check skips
		/// raising when nobody has subscribed.
		/// </summary>
		protected virtual void OnTextBoxDC_ValueChanged(EventArgs e)
		{
			if (DebounceValueChanged != null)
			{
				DebounceValueChanged(this, e);
			}
		}
	
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (debounceTimer != null)
				{
					// Managed cleanup runs only when disposing is true; removing the Tick handler
					// drops the timer's reference back to this control before it is disposed.
					this.debounceTimer.Tick -= new EventHandler(DebounceTimer_Tick);
					this.debounceTimer.Dispose();
					this.debounceTimer = null;
				}
			}
			
			base.Dispose(disposing);
		}
	}
}
