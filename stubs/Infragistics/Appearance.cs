// Stands in for the Infragistics WinForms controls (Infragistics.Win): appearance objects and the
// shared enums the designer code sets. Colours, images and fonts are applied by the controls
// where Windows Forms has the same thing; gradients, border styles and trimming are accepted only.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum GradientStyle { Default, None, Vertical, Horizontal }

	public enum GradientAlignment { Default, Element, Client, Container, Form }

	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, Raised }

	public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

	public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }

	public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand, WindowsVista }

	/// <summary>Colours, font and image of an element. Owners listen to Changed.</summary>
	public class Appearance
	{
		Color _backColor = Color.Empty;
		Color _foreColor = Color.Empty;
		Color _borderColor = Color.Empty;
		object _image;
		string _textHAlignAsString;

		public Appearance()
		{
			FontData = new FontData(this);
		}

		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
		public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }
		public Color BorderColor { get { return _borderColor; } set { _borderColor = value; OnChanged(); } }
		public Color BackColor2 { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public FontData FontData { get; private set; }
		public object Image { get { return _image; } set { _image = value; OnChanged(); } }
		public string TextHAlignAsString { get { return _textHAlignAsString; } set { _textHAlignAsString = value; OnChanged(); } }

		internal Image ImageValue { get { return _image as Image; } }

		/// <summary>"Left", "Center" or "Right"; anything else is Left.</summary>
		internal ContentAlignment TextAlign
		{
			get
			{
				if (string.Equals(_textHAlignAsString, "Right", StringComparison.OrdinalIgnoreCase)) return ContentAlignment.MiddleRight;
				if (string.Equals(_textHAlignAsString, "Center", StringComparison.OrdinalIgnoreCase)) return ContentAlignment.MiddleCenter;
				return ContentAlignment.MiddleLeft;
			}
		}
	}

	/// <summary>Font settings of an appearance; unset parts come from the control's own font.</summary>
	public class FontData
	{
		readonly Appearance _owner;
		string _name;
		float _sizeInPoints;
		string _boldAsString;

		internal FontData(Appearance owner)
		{
			_owner = owner;
		}

		public string Name { get { return _name; } set { _name = value; _owner.OnChanged(); } }
		public float SizeInPoints { get { return _sizeInPoints; } set { _sizeInPoints = value; _owner.OnChanged(); } }
		public string BoldAsString { get { return _boldAsString; } set { _boldAsString = value; _owner.OnChanged(); } }

		internal bool IsSet
		{
			get { return _name != null || _sizeInPoints > 0 || _boldAsString != null; }
		}

		/// <summary>The font this data gives on top of baseFont, or null when nothing is set.</summary>
		internal Font ToFont(Font baseFont)
		{
			if (!IsSet || baseFont == null) return null;
			FontStyle style = baseFont.Style;
			if (string.Equals(_boldAsString, "True", StringComparison.OrdinalIgnoreCase)) style |= FontStyle.Bold;
			if (string.Equals(_boldAsString, "False", StringComparison.OrdinalIgnoreCase)) style &= ~FontStyle.Bold;
			return new Font(_name ?? baseFont.FontFamily.Name, _sizeInPoints > 0 ? _sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point);
		}
	}
}
