/*
 * Extends the LED control with a designer-editable parameter key, a data type string and an
 * inverse flag. DataDirection is fixed to ServerToClient, making this a display of server values
 * rather than an input.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using LedCtrl.Leds;

namespace DataConnectionControls
{
	public class LedDC : CLed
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

		/// <summary>
		/// Defaults to false; this class only stores the flag and does not apply it to the LED
		/// state.
		/// </summary>
		private bool _UseInverse;
		[Description("Use Inverse Value")]
		[Category("Data")]
		public bool UseInverse
		{
			get { return _UseInverse; }
			set { _UseInverse = value; }
		}

		public DataDirectionType DataDirection
		{
			get { return DataDirectionType.ServerToClient; }
		}
	}
}
