/*
 * A WinForms radio button that stores a parameter name, a data type string and an inverse flag,
 * and can replace its round indicator with a filled, bordered box. Setting any of the four
 * hidden-indicator properties raises PropertyChanged. A handler the constructor attaches
 * invalidates the control for those names, so the next OnPaint draws the new look. OnPaint lets
 * the base control draw first and then, when HideIndicator is on, paints over the whole client
 * area.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;


namespace DataConnectionControls
{
    public class RadioButtonDC : RadioButton
    {    
        private string _ParamName;
        private string _DataType;
        private bool _UseInverse;
        /// <summary>
        /// Defaults used by OnPaint while the indicator is hidden: the fill and border colours
        /// apply only when checked, and the text colour applies in both states.
        /// </summary>
        private Color _HiddenColor = Color.LimeGreen;
        private Color _HiddenBorderColor = Color.Black;
        private Color _HiddenTextColor = Color.Black;
        private bool _HideIndicator = false;

        [Browsable(true), Description("NamedParameter Key String"), Category("Custom")]
        public string ParamName
        {
            get { return _ParamName; }
            set {  _ParamName = value; }
        }

        [Browsable(true), Description("NamedParameter Data Type"), Category("Custom")]
        public string DataType
        {
            get { return _DataType; }
            set {  _DataType = value; }
        }

        [Browsable(true), Description("Use Inverse Value"), Category("Custom")]
        public bool UseInverse
        {
            get { return _UseInverse; }
            set { _UseInverse = value; }
        }

        [Browsable(true), Description("Hidden Indicator Background Color"), Category("Custom")]
        public Color HiddenColor
        {
            get { return _HiddenColor; }
            set { _HiddenColor = value; OnPropertyChanged("HiddenColor"); }
        }
        [Browsable(true), Description("Hidden Indicator Border Color"), Category("Custom")]
        public Color HiddenBorderColor
        {
            get { return _HiddenBorderColor; }
            set { _HiddenBorderColor = value; OnPropertyChanged("HiddenBorderColor"); }
        }
        [Browsable(true), Description("Hidden Indicator Text Color"), Category("Custom")]
        public Color HiddenTextColor
        {
            get { return _HiddenTextColor; }
            set { _HiddenTextColor = value; OnPropertyChanged("HiddenTextColor"); }
        }
        [Browsable(true), Description("Hide Radio Button Indicator"), Category("Custom")]
        public bool HideIndicator
        {
            get { return _HideIndicator; }
            set { _HideIndicator = value; OnPropertyChanged("HideIndicator"); }
        }

        /// <summary>
        /// The `new` modifier hides the base TextAlign so that a change raises
        /// PropertyChanged("TextAlign"), and assigning the current value raises nothing. Code
        /// holding a plain RadioButton reference reaches the base property, and no event is raised.
        /// </summary>
        public new ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                if (base.TextAlign != value)
                {
                    base.TextAlign = value;
                    OnPropertyChanged("TextAlign");
                }
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public RadioButtonDC()
        {
            // HideIndicator and the hidden colours change what OnPaint draws, so each repaints.
            this.PropertyChanged += new PropertyChangedEventHandler((s, e) =>
            {
                // Only these four names lead to Invalidate here; a TextAlign change raises the
                // event but this handler does not repaint for it.
                if (e.PropertyName == "HideIndicator" || e.PropertyName == "HiddenColor" ||
                    e.PropertyName == "HiddenBorderColor" || e.PropertyName == "HiddenTextColor")
                {
                    this.Invalidate();
                }
            });
        }
        #endregion

        #region ExternalInterface
        public DataDirectionType DataDirection
        {
            // The value is fixed at ServerToClient, and there is no setter.
            get { return DataDirectionType.ServerToClient; }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base RadioButton draws its normal look first; when HideIndicator is on,
            // everything below covers that output completely.
            base.OnPaint(pevent);

            if (HideIndicator)
            {
                // The area is cleared to the parent's background and then filled with HiddenColor
                // when checked, or with the parent's colour again when unchecked. An unchecked
                // button therefore shows only its text and a gray border.
                pevent.Graphics.Clear(Parent.BackColor);
                using (Brush fillbrush = new SolidBrush(Checked ? HiddenColor : Parent.BackColor))
                {
                    pevent.Graphics.FillRectangle(fillbrush, ClientRectangle);
                }
                TextFormatFlags textalign = TextFormatFlags.Default ;
                // The nine alignments collapse into three horizontal columns, and the text is
                // always centred vertically, so TopLeft and BottomLeft draw the same as
                // MiddleLeft. The left cases need only VerticalCenter because Default already
                // places text at the left.
                switch (TextAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:
                        textalign = TextFormatFlags.VerticalCenter;
                        break;

                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        textalign = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                        break;

                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        textalign = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                        break;
                }

                // Shrinking the rectangle by one pixel keeps the right and bottom edges drawn by
                // DrawRectangle inside the control. For a 100x20 client area, the border spans x 0
                // to 99 and y 0 to 19.
                Rectangle textrect = this.ClientRectangle;
                textrect.Width--;
                textrect.Height--;

                TextRenderer.DrawText(pevent.Graphics, Text, Font,
                    textrect, HiddenTextColor, textalign);

                // A checked button gets a HiddenBorderColor outline and an unchecked one gets
                // DarkGray, so the box frame signals the state even when the fill matches the
                // parent.
                using (Pen border = new Pen(Checked ? HiddenBorderColor : Color.DarkGray))
                {
                    pevent.Graphics.DrawRectangle(border, textrect);
                }
                
            }
        }
    }
}
