// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinEditors and
// Infragistics.Win.Misc): text editor, check editor and button on the plain Windows Forms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>A TextBox; Text, PasswordChar, Enabled and Visible are the TextBox's own.</summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		UIElementBorderStyle _borderStyle;

		/// <summary>None shows no border, any other style a single line, Default the usual 3D border.</summary>
		public new UIElementBorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set
			{
				_borderStyle = value;
				switch (value)
				{
					case UIElementBorderStyle.None: base.BorderStyle = System.Windows.Forms.BorderStyle.None; break;
					case UIElementBorderStyle.Default: base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D; break;
					default: base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; break;
				}
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	/// <summary>A CheckBox; Checked, Text and CheckedChanged are the CheckBox's own.</summary>
	public class UltraCheckEditor : CheckBox
	{
	}
}

namespace Infragistics.Win.Misc
{
	/// <summary>A Button; Text, DialogResult and Click are the Button's own.</summary>
	public class UltraButton : Button
	{
	}
}
