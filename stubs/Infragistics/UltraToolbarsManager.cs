// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): the
// toolbars manager with its ribbon (tabs, groups, application menu), toolbars and dock areas.
// After EndInit the manager shows the ribbon and toolbars in its top dock area (ToolbarsView.cs);
// clicks and shortcuts raise ToolClick with the tool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Tools, toolbars and the ribbon report additions and visibility changes to the manager. After
	/// EndInit, with DockWithinContainer set, each such change rebuilds one ToolbarsView in the Top
	/// dock area, creating that area if none is registered. Shortcuts are read only when the
	/// container is a Form, with KeyPreview turned on. The first enabled tool whose Shortcut equals
	/// the pressed key data is clicked, the same way a click on it would be.
	/// </summary>
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }

	public enum MenuAnimationStyle { Default, None, Random, Unfold, Slide, Fade }

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		bool _initializing;
		bool _built;
		Control _dockWithinContainer;
		Form _keyForm;
		ToolbarsView _view;
		readonly List<UltraToolbarsDockArea> _dockAreas = new List<UltraToolbarsDockArea>();

		public UltraToolbarsManager()
		{
			Tools = new ToolsCollection(() => this);
			Toolbars = new ToolbarsCollection(this);
			Ribbon = new Ribbon(this);
			ToolbarSettings = new ToolbarSettings();
		}

		public UltraToolbarsManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		/// <summary>Raised when a tool is clicked or its shortcut pressed; e.Tool is the clicked instance.</summary>
		public event ToolClickEventHandler ToolClick;

		public ToolsCollection Tools { get; private set; }

		public ToolbarsCollection Toolbars { get; private set; }

		public Ribbon Ribbon { get; private set; }

		public ToolbarSettings ToolbarSettings { get; private set; }

		/// <summary>Its font is used for the tools.</summary>
		public Appearance Appearance { get; set; }

		public int DesignerFlags { get; set; }

		public bool MdiMergeable { get; set; }

		public int ShowFullMenusDelay { get; set; }

		public MenuAnimationStyle MenuAnimationStyle { get; set; }

		public Type DockWithinContainerBaseType { get; set; }

		/// <summary>The form the tools live on; shortcuts are taken from its key presses.</summary>
		public Control DockWithinContainer
		{
			get { return _dockWithinContainer; }
			set { _dockWithinContainer = value; Rebuild(); }
		}

		void ISupportInitialize.BeginInit()
		{
			_initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			_initializing = false;
			Rebuild();
		}

		internal void RegisterDockArea(UltraToolbarsDockArea dockArea)
		{
			if (!_dockAreas.Contains(dockArea)) _dockAreas.Add(dockArea);
			Rebuild();
		}

		internal void ToolsChanged()
		{
			if (_built) Rebuild();
		}

		/// <summary>Builds the controls anew, in the top dock area (one is made if the form has none).</summary>
		internal void Rebuild()
		{
			if (_initializing || _dockWithinContainer == null) return;
			// Only the Top area ever receives controls, so areas registered at other positions
			// stay empty here; the real manager docks toolbars in the dock area for each toolbar's
			// position.
			UltraToolbarsDockArea top = _dockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
			if (top == null)
			{
				top = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top };
				_dockAreas.Add(top);
				_dockWithinContainer.Controls.Add(top);
			}
			if (_view != null)
			{
				_view.Dispose();
			}
			_view = new ToolbarsView(this);
			int height = _view.Height;
			top.Controls.Clear();
			top.Controls.Add(_view);
			top.Height = height;
			_built = true;
			hookShortcuts();
		}

		internal void SelectedTabChanged()
		{
			if (_view != null) _view.ShowSelectedTab();
		}

		void hookShortcuts()
		{
			Form form = _dockWithinContainer as Form;
			if (form == _keyForm) return;
			if (_keyForm != null) _keyForm.KeyDown -= formKeyDown;
			_keyForm = form;
			if (_keyForm == null) return;
			_keyForm.KeyPreview = true;
			_keyForm.KeyDown += formKeyDown;
		}

		void formKeyDown(object sender, KeyEventArgs e)
		{
			foreach (ToolBase tool in Tools)
			{
				Shortcut shortcut = tool.SharedProps.Shortcut;
				if (shortcut == Shortcut.None || (Keys)shortcut != e.KeyData || !tool.SharedProps.Enabled) continue;
				e.Handled = true;
				e.SuppressKeyPress = true;
				Click(tool);
				return;
			}
		}

		/// <summary>A click on a tool: a toggle button flips Checked first, then ToolClick is raised.</summary>
		internal void Click(ToolBase tool)
		{
			if (!tool.SharedProps.Enabled) return;
			StateButtonTool stateTool = tool as StateButtonTool;
			if (stateTool != null) stateTool.Checked = !stateTool.Checked;
			if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _keyForm != null)
			{
				_keyForm.KeyDown -= formKeyDown;
				_keyForm = null;
			}
			base.Dispose(disposing);
		}
	}

	public class ToolbarSettings
	{
		public DefaultableBoolean UseLargeImages { get; set; }

		public ToolDisplayStyle ToolDisplayStyle { get; set; }
	}

	/// <summary>A row of tools; toolbars show one after another by DockedRow, then DockedColumn.</summary>
	public class UltraToolbar
	{
		public UltraToolbar(string key)
		{
			Key = key;
			NonInheritedTools = new ToolsCollection(() => Manager);
			Settings = new ToolbarSettings();
		}

		internal UltraToolbarsManager Manager;

		public string Key { get; private set; }

		public string Text { get; set; }

		public int DockedColumn { get; set; }

		public int DockedRow { get; set; }

		public Point FloatingLocation { get; set; }

		public Size FloatingSize { get; set; }

		public ToolsCollection NonInheritedTools { get; private set; }

		public ToolbarSettings Settings { get; private set; }
	}

	public class ToolbarsCollection : IEnumerable<UltraToolbar>
	{
		readonly UltraToolbarsManager _owner;
		readonly List<UltraToolbar> _toolbars = new List<UltraToolbar>();

		internal ToolbarsCollection(UltraToolbarsManager owner)
		{
			_owner = owner;
		}

		public int Count { get { return _toolbars.Count; } }

		public void AddRange(UltraToolbar[] toolbars)
		{
			foreach (UltraToolbar toolbar in toolbars)
			{
				toolbar.Manager = _owner;
				_toolbars.Add(toolbar);
			}
			_owner.ToolsChanged();
		}

		public IEnumerator<UltraToolbar> GetEnumerator()
		{
			return _toolbars.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The ribbon: tabs of groups of tools, and the application menu at its left.</summary>
	public class Ribbon
	{
		readonly UltraToolbarsManager _manager;
		bool _visible;
		RibbonTab _selectedTab;

		internal Ribbon(UltraToolbarsManager manager)
		{
			_manager = manager;
			Tabs = new RibbonTabsCollection(this);
			ApplicationMenu = new ApplicationMenu(this);
		}

		internal UltraToolbarsManager Manager { get { return _manager; } }

		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible == value) return;
				_visible = value;
				_manager.ToolsChanged();
			}
		}

		public RibbonTabsCollection Tabs { get; private set; }

		/// <summary>The same collection as Tabs.</summary>
		public RibbonTabsCollection NonInheritedRibbonTabs { get { return Tabs; } }

		public ApplicationMenu ApplicationMenu { get; private set; }

		public Image ApplicationMenuButtonImage { get; set; }

		/// <summary>The shown tab; the first tab until one is chosen.</summary>
		public RibbonTab SelectedTab
		{
			get
			{
				if (_selectedTab != null && Tabs.Contains(_selectedTab)) return _selectedTab;
				return Tabs.Count > 0 ? Tabs[0] : null;
			}
			set
			{
				_selectedTab = value;
				_manager.SelectedTabChanged();
			}
		}
	}

	public class RibbonTab
	{
		public RibbonTab(string key)
		{
			Key = key;
			Groups = new RibbonGroupsCollection(this);
		}

		internal Ribbon Ribbon;

		public string Key { get; private set; }

		public string Caption { get; set; }

		public RibbonGroupsCollection Groups { get; private set; }
	}

	public class RibbonTabsCollection : IEnumerable<RibbonTab>
	{
		readonly Ribbon _owner;
		readonly List<RibbonTab> _tabs = new List<RibbonTab>();

		internal RibbonTabsCollection(Ribbon owner)
		{
			_owner = owner;
		}

		public int Count { get { return _tabs.Count; } }

		public RibbonTab this[int index] { get { return _tabs[index]; } }

		public RibbonTab this[string key]
		{
			get
			{
				RibbonTab tab = _tabs.Find(t => t.Key == key);
				if (tab == null) throw new KeyNotFoundException("No ribbon tab has the key '" + key + "'.");
				return tab;
			}
		}

		internal bool Contains(RibbonTab tab)
		{
			return _tabs.Contains(tab);
		}

		public void AddRange(RibbonTab[] tabs)
		{
			foreach (RibbonTab tab in tabs)
			{
				tab.Ribbon = _owner;
				_tabs.Add(tab);
			}
			_owner.Manager.ToolsChanged();
		}

		public IEnumerator<RibbonTab> GetEnumerator()
		{
			return _tabs.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>A captioned group of tools on a tab; tools show large or normal by PreferredToolSize.</summary>
	public class RibbonGroup
	{
		bool _visible = true;

		public RibbonGroup(string key)
		{
			Key = key;
			Tools = new ToolsCollection(() => Tab != null && Tab.Ribbon != null ? Tab.Ribbon.Manager : null);
		}

		internal RibbonTab Tab;

		public string Key { get; private set; }

		public string Caption { get; set; }

		public RibbonToolSize PreferredToolSize { get; set; }

		public ToolsCollection Tools { get; private set; }

		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible == value) return;
				_visible = value;
				if (Tab != null && Tab.Ribbon != null) Tab.Ribbon.Manager.ToolsChanged();
			}
		}
	}

	public class RibbonGroupsCollection : IEnumerable<RibbonGroup>
	{
		readonly RibbonTab _owner;
		readonly List<RibbonGroup> _groups = new List<RibbonGroup>();

		internal RibbonGroupsCollection(RibbonTab owner)
		{
			_owner = owner;
		}

		public RibbonGroup this[string key]
		{
			get
			{
				RibbonGroup group = _groups.Find(g => g.Key == key);
				if (group == null) throw new KeyNotFoundException("No ribbon group has the key '" + key + "'.");
				return group;
			}
		}

		public void AddRange(RibbonGroup[] groups)
		{
			foreach (RibbonGroup group in groups)
			{
				group.Tab = _owner;
				_groups.Add(group);
			}
			if (_owner.Ribbon != null) _owner.Ribbon.Manager.ToolsChanged();
		}

		public IEnumerator<RibbonGroup> GetEnumerator()
		{
			return _groups.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The menu dropped from the button at the ribbon's left.</summary>
	public class ApplicationMenu
	{
		internal ApplicationMenu(Ribbon ribbon)
		{
			ToolAreaLeft = new ApplicationMenuArea(ribbon);
		}

		public ApplicationMenuArea ToolAreaLeft { get; private set; }
	}

	public class ApplicationMenuArea
	{
		internal ApplicationMenuArea(Ribbon ribbon)
		{
			NonInheritedTools = new ToolsCollection(() => ribbon.Manager);
		}

		public ToolsCollection NonInheritedTools { get; private set; }
	}

	/// <summary>The form's edge holding the manager's controls; docked at its DockedPosition.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		DockedPosition _dockedPosition;
		UltraToolbarsManager _toolbarsManager;

		public UltraToolbarsDockArea()
		{
			Dock = DockStyle.Top;
		}

		public DockedPosition DockedPosition
		{
			get { return _dockedPosition; }
			set
			{
				_dockedPosition = value;
				switch (value)
				{
					case DockedPosition.Top: Dock = DockStyle.Top; break;
					case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
					case DockedPosition.Left: Dock = DockStyle.Left; break;
					case DockedPosition.Right: Dock = DockStyle.Right; break;
					default: Dock = DockStyle.None; break;
				}
			}
		}

		public int InitialResizeAreaExtent { get; set; }

		public UltraToolbarsManager ToolbarsManager
		{
			get { return _toolbarsManager; }
			set
			{
				_toolbarsManager = value;
				if (value != null) value.RegisterDockArea(this);
			}
		}
	}
}
