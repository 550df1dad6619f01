// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinStatusBar): a status
// bar of text panels, shown as a StatusStrip with one label per panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// Keeps text panels as labels on the status strip. AddRange attaches each panel's label to the
	/// bar. Apply sets a label's sizing, alignment, colours and font from the panel's own
	/// Appearance, then from the bar's PanelAppearance, then from defaults. Any change to either
	/// appearance, or to a panel's Width or SizingMode, applies again.
	/// </summary>
	public enum PanelSizingMode { Fixed, Adjustable, Spring, Automatic }

	public class UltraStatusBar : StatusStrip
	{
		Appearance _panelAppearance;

		public UltraStatusBar()
		{
			Panels = new UltraStatusPanelsCollection(this);
			SizingGrip = false;
		}

		public UltraStatusPanelsCollection Panels { get; private set; }

		/// <summary>Font and colours every panel starts from.</summary>
		public Appearance PanelAppearance
		{
			get { return _panelAppearance; }
			set
			{
				if (_panelAppearance != null) _panelAppearance.Changed -= panelAppearanceChanged;
				_panelAppearance = value;
				if (_panelAppearance != null) _panelAppearance.Changed += panelAppearanceChanged;
				RefreshPanels();
			}
		}

		void panelAppearanceChanged(object sender, EventArgs e)
		{
			RefreshPanels();
		}

		internal void RefreshPanels()
		{
			foreach (UltraStatusPanel panel in Panels)
			{
				panel.Apply();
			}
		}
	}

	public class UltraStatusPanel
	{
		string _text;
		int _width = 100;
		PanelSizingMode _sizingMode;
		Appearance _appearance;

		internal UltraStatusBar Owner;
		internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel
		{
			BorderSides = ToolStripStatusLabelBorderSides.All,
			BorderStyle = Border3DStyle.SunkenOuter
		};

		public string Key { get; set; }

		public string Text
		{
			get { return _text; }
			set { _text = value; Label.Text = value; }
		}

		public int Width { get { return _width; } set { _width = value; Apply(); } }

		public PanelSizingMode SizingMode { get { return _sizingMode; } set { _sizingMode = value; Apply(); } }

		public Appearance Appearance
		{
			get { return _appearance; }
			set
			{
				if (_appearance != null) _appearance.Changed -= appearanceChanged;
				_appearance = value;
				if (_appearance != null) _appearance.Changed += appearanceChanged;
				Apply();
			}
		}

		void appearanceChanged(object sender, EventArgs e)
		{
			Apply();
		}

		/// <summary>Spring fills the free room, Fixed keeps Width, the others fit their text.</summary>
		internal void Apply()
		{
			Label.Spring = _sizingMode == PanelSizingMode.Spring;
			Label.AutoSize = _sizingMode != PanelSizingMode.Fixed;
			if (_sizingMode == PanelSizingMode.Fixed) Label.Width = _width;
			Appearance shared = Owner != null ? Owner.PanelAppearance : null;
			Appearance own = _appearance;
			Label.TextAlign = own != null && own.TextHAlignAsString != null ? own.TextAlign : shared != null ? shared.TextAlign : ContentAlignment.MiddleLeft;
			Color back = own != null && !own.BackColor.IsEmpty ? own.BackColor : shared != null ? shared.BackColor : Color.Empty;
			Color fore = own != null && !own.ForeColor.IsEmpty ? own.ForeColor : shared != null ? shared.ForeColor : Color.Empty;
			Label.BackColor = back;
			Label.ForeColor = fore;
			Font baseFont = Owner != null ? Owner.Font : Control.DefaultFont;
			Font font = own != null ? own.FontData.ToFont(baseFont) : null;
			if (font == null && shared != null) font = shared.FontData.ToFont(baseFont);
			Label.Font = font ?? baseFont;
		}
	}

	public class UltraStatusPanelsCollection : IEnumerable<UltraStatusPanel>
	{
		readonly UltraStatusBar _owner;
		readonly List<UltraStatusPanel> _panels = new List<UltraStatusPanel>();

		internal UltraStatusPanelsCollection(UltraStatusBar owner)
		{
			_owner = owner;
		}

		public UltraStatusPanel this[int index] { get { return _panels[index]; } }

		public UltraStatusPanel this[string key]
		{
			get
			{
				foreach (UltraStatusPanel panel in _panels)
				{
					if (panel.Key == key) return panel;
				}
				throw new KeyNotFoundException("No status panel has the key '" + key + "'.");
			}
		}

		public void AddRange(UltraStatusPanel[] panels)
		{
			foreach (UltraStatusPanel panel in panels)
			{
				panel.Owner = _owner;
				_panels.Add(panel);
				_owner.Items.Add(panel.Label);
				panel.Apply();
			}
		}

		public IEnumerator<UltraStatusPanel> GetEnumerator()
		{
			return _panels.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
