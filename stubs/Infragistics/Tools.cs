// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): tools.
// A tool in the manager's Tools collection is the shared (root) tool and holds the state; a tool
// placed in a ribbon group, toolbar or application menu is an instance that finds its root by key
// and shows that state. The instance's own type decides how it shows (button, toggle, combo box).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum ToolDisplayStyle { Default, DefaultForToolType, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus }

	public enum RibbonToolSize { Default, Normal, Large }

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public delegate void ToolEventHandler(object sender, ToolEventArgs e);

	public class ToolEventArgs : EventArgs
	{
		public ToolEventArgs(ToolBase tool)
		{
			Tool = tool;
		}

		public ToolBase Tool { get; private set; }
	}

	public class ToolClickEventArgs : ToolEventArgs
	{
		public ToolClickEventArgs(ToolBase tool) : base(tool)
		{
		}
	}

	public abstract class ToolBase
	{
		readonly SharedProps _sharedProps;

		/// <summary>The collection holding this tool; it leads to the manager.</summary>
		internal ToolsCollection Collection;

		/// <summary>Refreshers of the controls showing this tool; kept on the root tool.</summary>
		internal readonly List<Action> Views = new List<Action>();

		protected ToolBase(string key)
		{
			Key = key;
			_sharedProps = new SharedProps(this);
			InstanceProps = new InstanceProps();
		}

		public string Key { get; private set; }

		/// <summary>The properties shared by every instance of the tool's key.</summary>
		public SharedProps SharedProps { get { return Root._sharedProps; } }

		public SharedProps SharedPropsInternal { get { return Root._sharedProps; } }

		/// <summary>The properties of this placement only.</summary>
		public InstanceProps InstanceProps { get; private set; }

		internal UltraToolbarsManager Manager
		{
			get { return Collection != null ? Collection.Manager : null; }
		}

		/// <summary>The tool of the same key in the manager's Tools, or this tool if there is none.</summary>
		internal ToolBase Root
		{
			get
			{
				UltraToolbarsManager manager = Manager;
				ToolBase root = manager != null ? manager.Tools.Find(Key) : null;
				return root ?? this;
			}
		}

		internal void RefreshViews()
		{
			foreach (Action view in Root.Views.ToArray())
			{
				view();
			}
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key)
		{
		}
	}

	/// <summary>A button that stays pressed while Checked; a click toggles it.</summary>
	public class StateButtonTool : ButtonTool
	{
		bool _checked;

		public StateButtonTool(string key, string optionSetKey) : base(key)
		{
		}

		/// <summary>Shared by all instances. Setting it does not raise ToolClick.</summary>
		public bool Checked
		{
			get
			{
				StateButtonTool root = Root as StateButtonTool;
				return root != null ? root._checked : _checked;
			}
			set
			{
				StateButtonTool root = Root as StateButtonTool ?? this;
				if (root._checked == value) return;
				root._checked = value;
				RefreshViews();
			}
		}

		/// <summary>Sets Checked without raising ToolClick.</summary>
		public void InitializeChecked(bool isChecked)
		{
			Checked = isChecked;
		}
	}

	/// <summary>
	/// A drop-down list of the ValueList's items. Value is the picked item's data value,
	/// SelectedIndex its place in ValueListItems; ToolValueChanged is raised when the user picks.
	/// </summary>
	public class ComboBoxTool : ToolBase
	{
		ValueList _valueList = new ValueList();
		object _value;

		public ComboBoxTool(string key) : base(key)
		{
			_valueList.Changed += valueListChanged;
		}

		public event ToolEventHandler ToolValueChanged;

		ComboBoxTool RootCombo
		{
			get { return Root as ComboBoxTool ?? this; }
		}

		public bool AutoComplete { get; set; }

		public ValueList ValueList
		{
			get { return RootCombo._valueList; }
			set
			{
				ComboBoxTool root = RootCombo;
				root._valueList.Changed -= root.valueListChanged;
				root._valueList = value ?? new ValueList();
				root._valueList.Changed += root.valueListChanged;
				RefreshViews();
			}
		}

		/// <summary>A value no item has leaves no item picked.</summary>
		public object Value
		{
			get { return RootCombo._value; }
			set
			{
				RootCombo._value = value;
				RefreshViews();
			}
		}

		public int SelectedIndex
		{
			get
			{
				ComboBoxTool root = RootCombo;
				if (root._value == null) return -1;
				for (int i = 0; i < root._valueList.ValueListItems.Count; i++)
				{
					if (Equals(root._valueList.ValueListItems[i].DataValue, root._value)) return i;
				}
				return -1;
			}
			set
			{
				ValueListItemsCollection items = RootCombo._valueList.ValueListItems;
				Value = value >= 0 && value < items.Count ? items[value].DataValue : null;
			}
		}

		void valueListChanged(object sender, EventArgs e)
		{
			RefreshViews();
		}

		/// <summary>Called when the user picks an item in a combo box showing this tool.</summary>
		internal void UserPicked(ValueListItem item)
		{
			ComboBoxTool root = RootCombo;
			root._value = item != null ? item.DataValue : null;
			RefreshViews();
			if (root.ToolValueChanged != null) root.ToolValueChanged(root, new ToolEventArgs(root));
			if (this != root && ToolValueChanged != null) ToolValueChanged(this, new ToolEventArgs(this));
		}
	}

	public class SharedProps
	{
		readonly ToolBase _tool;
		string _caption;
		bool _enabled = true;
		ToolDisplayStyle _displayStyle;

		internal SharedProps(ToolBase tool)
		{
			_tool = tool;
			AppearancesLarge = new AppearanceHolder(tool);
			AppearancesSmall = new AppearanceHolder(tool);
		}

		public string Caption { get { return _caption; } set { _caption = value; _tool.RefreshViews(); } }

		/// <summary>A disabled tool shows grey and can be neither clicked nor reached by its shortcut.</summary>
		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				_tool.RefreshViews();
			}
		}

		public Shortcut Shortcut { get; set; }

		public ToolDisplayStyle DisplayStyle { get { return _displayStyle; } set { _displayStyle = value; _tool.RefreshViews(); } }

		public AppearanceHolder AppearancesLarge { get; private set; }

		public AppearanceHolder AppearancesSmall { get; private set; }

		/// <summary>The large image (or the small one) when large is asked, else the other way round.</summary>
		internal Image GetImage(bool large)
		{
			Image first = large ? AppearancesLarge.Image : AppearancesSmall.Image;
			return first ?? (large ? AppearancesSmall.Image : AppearancesLarge.Image);
		}
	}

	public class AppearanceHolder
	{
		readonly ToolBase _tool;
		Appearance _appearance;

		internal AppearanceHolder(ToolBase tool)
		{
			_tool = tool;
		}

		public Appearance Appearance
		{
			get { return _appearance; }
			set { _appearance = value; _tool.RefreshViews(); }
		}

		internal Image Image
		{
			get { return _appearance != null ? _appearance.ImageValue : null; }
		}
	}

	public class InstanceProps
	{
		/// <summary>Sets a gap before the tool.</summary>
		public bool IsFirstInGroup { get; set; }

		public RibbonToolSize PreferredSizeOnRibbon { get; set; }
	}

	/// <summary>Tools in the order added; the manager's Tools are looked up by key.</summary>
	public class ToolsCollection : IEnumerable<ToolBase>
	{
		readonly Func<UltraToolbarsManager> _manager;
		readonly List<ToolBase> _tools = new List<ToolBase>();

		internal ToolsCollection(Func<UltraToolbarsManager> manager)
		{
			_manager = manager;
		}

		internal UltraToolbarsManager Manager
		{
			get { return _manager(); }
		}

		public ToolBase this[string key]
		{
			get
			{
				ToolBase tool = Find(key);
				if (tool == null) throw new KeyNotFoundException("No tool has the key '" + key + "'.");
				return tool;
			}
		}

		internal ToolBase Find(string key)
		{
			foreach (ToolBase tool in _tools)
			{
				if (tool.Key == key) return tool;
			}
			return null;
		}

		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools)
			{
				tool.Collection = this;
				_tools.Add(tool);
			}
			UltraToolbarsManager manager = Manager;
			if (manager != null) manager.ToolsChanged();
		}

		public IEnumerator<ToolBase> GetEnumerator()
		{
			return _tools.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
