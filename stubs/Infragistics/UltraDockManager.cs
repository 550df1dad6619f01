// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinDock): a dock
// manager whose panes stay docked at their edge of the host form. The pane's control fills a
// DockableWindow under a caption, inside a WindowDockingArea docked at the pane's edge, with a
// splitter to resize it. Floating, pinning and auto-hide are not offered; the unpinned tab areas
// and the auto-hide control are plain, empty containers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }

	public class UltraDockManager : Component, ISupportInitialize
	{
		bool _initializing;
		Control _hostControl;

		public UltraDockManager()
		{
			DockAreas = new DockAreasCollection(this);
		}

		public UltraDockManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public bool CompressUnpinnedTabs { get; set; }

		public DockAreasCollection DockAreas { get; private set; }

		/// <summary>The form the panes dock on.</summary>
		public Control HostControl
		{
			get { return _hostControl; }
			set { _hostControl = value; Arrange(); }
		}

		void ISupportInitialize.BeginInit()
		{
			_initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			_initializing = false;
			Arrange();
		}

		/// <summary>
		/// Docks each pane's control at its edge. A control the designer already placed in a
		/// DockableWindow keeps that window; one placed nowhere gets a window and area of its own.
		/// </summary>
		internal void Arrange()
		{
			if (_initializing || _hostControl == null) return;
			foreach (DockAreaPane area in DockAreas)
			{
				foreach (DockableControlPane pane in area.ControlPanes())
				{
					if (pane.Control == null || pane.Arranged) continue;
					DockableWindow window = pane.Control.Parent as DockableWindow;
					if (window == null)
					{
						window = new DockableWindow { Owner = this };
						window.Controls.Add(pane.Control);
					}
					WindowDockingArea dockingArea = window.Parent as WindowDockingArea;
					if (dockingArea == null)
					{
						dockingArea = new WindowDockingArea { Owner = this, Size = area.Size };
						dockingArea.Controls.Add(window);
						_hostControl.Controls.Add(dockingArea);
						dockingArea.SendToBack();
					}
					pane.Control.Dock = DockStyle.Fill;
					window.Dock = DockStyle.Fill;
					window.Controls.Add(new Label
					{
						Text = pane.Text,
						Dock = DockStyle.Top,
						Height = 18,
						TextAlign = ContentAlignment.MiddleLeft,
						BackColor = SystemColors.ActiveCaption,
						ForeColor = SystemColors.ActiveCaptionText
					});
					dockingArea.Dock = toDockStyle(area.DockedLocation);
					if (dockingArea.Dock != DockStyle.None && dockingArea.Parent != null)
					{
						Splitter splitter = new Splitter { Dock = dockingArea.Dock };
						Control host = dockingArea.Parent;
						host.Controls.Add(splitter);
						host.Controls.SetChildIndex(splitter, host.Controls.GetChildIndex(dockingArea));
					}
					pane.Arranged = true;
				}
			}
		}

		static DockStyle toDockStyle(DockedLocation location)
		{
			switch (location)
			{
				case DockedLocation.DockedLeft: return DockStyle.Left;
				case DockedLocation.DockedRight: return DockStyle.Right;
				case DockedLocation.DockedTop: return DockStyle.Top;
				case DockedLocation.DockedBottom: return DockStyle.Bottom;
				default: return DockStyle.None;
			}
		}
	}

	public class DockAreasCollection : IEnumerable<DockAreaPane>
	{
		readonly UltraDockManager _owner;
		readonly List<DockAreaPane> _areas = new List<DockAreaPane>();

		internal DockAreasCollection(UltraDockManager owner)
		{
			_owner = owner;
		}

		public void AddRange(DockAreaPane[] areas)
		{
			_areas.AddRange(areas);
			_owner.Arrange();
		}

		public IEnumerator<DockAreaPane> GetEnumerator()
		{
			return _areas.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public abstract class DockablePaneBase
	{
		public Size Size { get; set; }

		public string Text { get; set; }
	}

	/// <summary>An edge of the host holding panes.</summary>
	public class DockAreaPane : DockablePaneBase
	{
		public DockAreaPane(DockedLocation dockedLocation, Guid id)
		{
			DockedLocation = dockedLocation;
			Panes = new DockablePanesCollection();
		}

		public DockedLocation DockedLocation { get; private set; }

		public DockablePanesCollection Panes { get; private set; }

		internal IEnumerable<DockableControlPane> ControlPanes()
		{
			foreach (DockablePaneBase pane in Panes)
			{
				DockableControlPane controlPane = pane as DockableControlPane;
				if (controlPane != null) yield return controlPane;
			}
		}
	}

	/// <summary>A pane showing one control, with Text as its caption.</summary>
	public class DockableControlPane : DockablePaneBase
	{
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
		{
		}

		public Control Control { get; set; }

		public Rectangle OriginalControlBounds { get; set; }

		internal bool Arranged;
	}

	public class DockablePanesCollection : IEnumerable<DockablePaneBase>
	{
		readonly List<DockablePaneBase> _panes = new List<DockablePaneBase>();

		public void AddRange(DockablePaneBase[] panes)
		{
			_panes.AddRange(panes);
		}

		public IEnumerator<DockablePaneBase> GetEnumerator()
		{
			return _panes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>The container docked at a pane's edge.</summary>
	public class WindowDockingArea : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>The container of one pane's control and caption.</summary>
	public class DockableWindow : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>Plain container; panes are never unpinned here.</summary>
	public class UnpinnedTabArea : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>Plain container; panes never auto-hide here.</summary>
	public class AutoHideControl : Panel
	{
		public UltraDockManager Owner { get; set; }
	}
}
