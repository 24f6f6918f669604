/*
 * Extends the WinForms TrackBar with a designer-editable parameter key and data type string under
 * the Data category. DataDirection is fixed to ClientToServer, and the slider's Value is inherited
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DataConnectionControls
{
	public class SliderDC: System.Windows.Forms.TrackBar 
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
	}
}
