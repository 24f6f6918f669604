/*
 * Extends the WinForms Button with designer-editable binding settings under the Data category: a
 * parameter key, a data type string and an inch/metric flag. DataDirection is fixed to
 * ClientToServer and has no setter.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DataConnectionControls
{
	public class ButtonDC : System.Windows.Forms.Button 
	{
		private string _ParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		public string ParamName
		{
			get { return _ParamName; }
			set { _ParamName = value; }
		}

		private string _DataType;
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		public DataDirectionType DataDirection
		{
			get { return DataDirectionType.ClientToServer; }
		}

		/// <summary>
		/// Starts true, so a newly placed button reports inch/metric as needed until the designer
		/// clears it.
		/// </summary>
		private bool _inchMetricNeeded = true;
		[Description("Inch/Metric Needed")]
		[Category("Data")]
		public bool InchMetricNeeded
		{
			get { return _inchMetricNeeded; }
			set { _inchMetricNeeded = value; }
		}
	}
}
