// Stands in for the Infragistics WinForms controls (Infragistics.Win.UltraWinToolbars): the
// controls the toolbars manager shows. The ribbon is a row of tab buttons after the application
// menu button, over the selected tab's groups; each group lays its tools out left to right, a
// large tool taking a whole column and normal tools stacking three to a column. Toolbars are rows
// of buttons under the ribbon. Every control shows its root tool's state and is refreshed when
// that state changes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	internal class ToolbarsView : Panel
	{
		const int HeaderHeight = 26;
		const int LargeHeight = 68;
		const int GroupCaptionHeight = 16;
		const int GroupHeight = LargeHeight + GroupCaptionHeight + 8;
		const int Gap = 6;

		readonly UltraToolbarsManager _manager;
		readonly List<KeyValuePair<ToolBase, Action>> _registrations = new List<KeyValuePair<ToolBase, Action>>();
		readonly Dictionary<RibbonTab, CheckBox> _tabButtons = new Dictionary<RibbonTab, CheckBox>();
		readonly Dictionary<RibbonTab, Panel> _tabBodies = new Dictionary<RibbonTab, Panel>();
		readonly Dictionary<KeyValuePair<Image, int>, Image> _scaledImages = new Dictionary<KeyValuePair<Image, int>, Image>();
		readonly int _rowHeight;
		readonly Font _boldFont;

		public ToolbarsView(UltraToolbarsManager manager)
		{
			_manager = manager;
			Dock = DockStyle.Fill;
			Font font = manager.Appearance != null ? manager.Appearance.FontData.ToFont(manager.DockWithinContainer.Font) : null;
			if (font != null) Font = font;
			_rowHeight = Math.Max(22, Font.Height + 8);
			_boldFont = new Font(Font, FontStyle.Bold);

			int height = 0;
			if (manager.Ribbon.Visible)
			{
				Control ribbon = createRibbon();
				Controls.Add(ribbon);
				height += ribbon.Height;
			}
			List<UltraToolbar> toolbars = new List<UltraToolbar>(manager.Toolbars);
			toolbars.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			for (int i = 0; i < toolbars.Count; )
			{
				int row = toolbars[i].DockedRow;
				List<UltraToolbar> rowToolbars = new List<UltraToolbar>();
				for (; i < toolbars.Count && toolbars[i].DockedRow == row; i++)
				{
					rowToolbars.Add(toolbars[i]);
				}
				Control toolbarRow = createToolbarRow(rowToolbars);
				Controls.Add(toolbarRow);
				// Docked after the controls above it, so it sits below them.
				toolbarRow.BringToFront();
				height += toolbarRow.Height;
			}
			Height = height;
			ShowSelectedTab();
		}

		/// <summary>Shows the ribbon's selected tab's groups and marks its tab button.</summary>
		internal void ShowSelectedTab()
		{
			RibbonTab selected = _manager.Ribbon.SelectedTab;
			foreach (KeyValuePair<RibbonTab, Panel> body in _tabBodies)
			{
				bool isSelected = body.Key == selected;
				// All bodies stay visible; the selected one lies on top.
				if (isSelected) body.Value.BringToFront();
				CheckBox tabButton = _tabButtons[body.Key];
				tabButton.Checked = isSelected;
				tabButton.BackColor = isSelected ? SystemColors.Window : SystemColors.Control;
				tabButton.Font = isSelected ? _boldFont : Font;
			}
		}

		Control createRibbon()
		{
			Ribbon ribbon = _manager.Ribbon;
			Panel panel = new Panel { Dock = DockStyle.Top, Height = HeaderHeight + GroupHeight + 6 };
			Panel header = new Panel { Dock = DockStyle.Top, Height = HeaderHeight };
			Panel bodies = new Panel { Dock = DockStyle.Fill };
			panel.Controls.Add(bodies);
			panel.Controls.Add(header);

			int x = 2;
			Button menuButton = new Button
			{
				Text = "File",
				Image = scale(ribbon.ApplicationMenuButtonImage, 16),
				TextImageRelation = TextImageRelation.ImageBeforeText,
				Location = new Point(x, 2),
				Size = new Size(measure("File") + (ribbon.ApplicationMenuButtonImage != null ? 36 : 16), HeaderHeight - 4)
			};
			menuButton.Click += (sender, e) => showApplicationMenu(menuButton);
			header.Controls.Add(menuButton);
			x += menuButton.Width + Gap;

			foreach (RibbonTab tab in ribbon.Tabs)
			{
				RibbonTab thisTab = tab;
				CheckBox tabButton = new CheckBox
				{
					Appearance = System.Windows.Forms.Appearance.Button,
					AutoCheck = false,
					Text = tab.Caption ?? tab.Key,
					TextAlign = ContentAlignment.MiddleCenter,
					Location = new Point(x, 2),
					Size = new Size(measure(tab.Caption ?? tab.Key) + 20, HeaderHeight - 4)
				};
				tabButton.Click += (sender, e) => ribbon.SelectedTab = thisTab;
				header.Controls.Add(tabButton);
				x += tabButton.Width + 2;
				_tabButtons[tab] = tabButton;

				Panel body = new Panel { Dock = DockStyle.Fill };
				int groupX = 3;
				foreach (RibbonGroup group in tab.Groups)
				{
					if (!group.Visible) continue;
					Control groupView = createGroup(group);
					groupView.Location = new Point(groupX, 3);
					body.Controls.Add(groupView);
					groupX += groupView.Width + 3;
				}
				bodies.Controls.Add(body);
				_tabBodies[tab] = body;
			}
			return panel;
		}

		void showApplicationMenu(Control menuButton)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (ToolBase tool in _manager.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools)
			{
				ToolBase thisTool = tool;
				if (tool.InstanceProps.IsFirstInGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
				ToolStripMenuItem item = new ToolStripMenuItem(tool.SharedProps.Caption ?? tool.Key, scale(tool.SharedProps.GetImage(false), 16))
				{
					Enabled = tool.SharedProps.Enabled
				};
				item.Click += (sender, e) => _manager.Click(thisTool);
				menu.Items.Add(item);
			}
			menu.Closed += (sender, e) => menuButton.BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(menuButton, new Point(0, menuButton.Height));
		}

		Control createGroup(RibbonGroup group)
		{
			Panel groupView = new Panel { BorderStyle = BorderStyle.FixedSingle, Height = GroupHeight };
			Label caption = new Label
			{
				Text = group.Caption,
				Dock = DockStyle.Bottom,
				Height = GroupCaptionHeight,
				TextAlign = ContentAlignment.MiddleCenter,
				ForeColor = SystemColors.GrayText
			};
			groupView.Controls.Add(caption);

			int x = 3;
			int row = 0;
			int columnWidth = 0;
			bool first = true;
			foreach (ToolBase tool in group.Tools)
			{
				RibbonToolSize size = tool.InstanceProps.PreferredSizeOnRibbon != RibbonToolSize.Default ? tool.InstanceProps.PreferredSizeOnRibbon : group.PreferredToolSize;
				bool large = size == RibbonToolSize.Large;
				// A large tool, a new group of tools or a full column starts the next column.
				if (row > 0 && (large || tool.InstanceProps.IsFirstInGroup || row == 3))
				{
					x += columnWidth + 2;
					row = 0;
					columnWidth = 0;
				}
				if (tool.InstanceProps.IsFirstInGroup && !first) x += Gap;
				first = false;
				Control control = createTool(tool, large);
				control.Location = new Point(x, large ? 2 : 2 + row * (_rowHeight + 1));
				groupView.Controls.Add(control);
				if (large)
				{
					x += control.Width + 2;
				}
				else
				{
					columnWidth = Math.Max(columnWidth, control.Width);
					row++;
				}
			}
			if (row > 0) x += columnWidth + 2;
			groupView.Width = Math.Max(x + 3, measure(group.Caption) + 16);
			return groupView;
		}

		Control createToolbarRow(List<UltraToolbar> toolbars)
		{
			Panel row = new Panel { Dock = DockStyle.Top, Height = _rowHeight + 4 };
			int x = 2;
			foreach (UltraToolbar toolbar in toolbars)
			{
				if (x > 2)
				{
					row.Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Location = new Point(x + 2, 3), Size = new Size(2, _rowHeight - 2) });
					x += Gap + 2;
				}
				bool first = true;
				foreach (ToolBase tool in toolbar.NonInheritedTools)
				{
					if (tool.InstanceProps.IsFirstInGroup && !first) x += Gap;
					first = false;
					Control control = createTool(tool, false);
					control.Location = new Point(x, 2);
					row.Controls.Add(control);
					x += control.Width + 2;
				}
			}
			return row;
		}

		/// <summary>The control for one placed tool, kept in step with its root tool.</summary>
		Control createTool(ToolBase tool, bool large)
		{
			ToolBase root = tool.Root;
			ComboBoxTool comboTool = tool as ComboBoxTool;
			if (comboTool != null) return createCombo(comboTool, root);

			ButtonBase button;
			StateButtonTool stateTool = tool as StateButtonTool;
			if (stateTool != null)
			{
				button = new CheckBox { Appearance = System.Windows.Forms.Appearance.Button, AutoCheck = false };
			}
			else
			{
				button = new Button();
			}
			button.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
			button.ImageAlign = large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft;
			button.TextAlign = large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleCenter;
			button.Click += (sender, e) => _manager.Click(tool);

			Action refresh = () =>
			{
				SharedProps props = root.SharedProps;
				Image image = scale(props.GetImage(large), large ? 32 : 16);
				bool showText = large || image == null || props.DisplayStyle != ToolDisplayStyle.ImageOnlyOnToolbars;
				button.Text = showText ? props.Caption ?? "" : "";
				button.Image = image;
				button.Enabled = props.Enabled;
				if (stateTool != null) ((CheckBox)button).Checked = stateTool.Checked;
			};
			register(root, refresh);
			// Sized once to its first text and image; the form may scale it later.
			int textWidth = measure(button.Text);
			int imageWidth = button.Image != null ? button.Image.Width : 0;
			button.Size = large
				? new Size(Math.Max(48, Math.Max(textWidth, imageWidth) + 14), LargeHeight)
				: new Size(imageWidth + textWidth + (imageWidth > 0 && textWidth > 0 ? 4 : 0) + 16, _rowHeight);
			return button;
		}

		Control createCombo(ComboBoxTool tool, ToolBase root)
		{
			ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
			List<ValueListItem> shown = new List<ValueListItem>();
			bool updating = false;
			combo.SelectedIndexChanged += (sender, e) =>
			{
				if (updating) return;
				tool.UserPicked(combo.SelectedIndex >= 0 ? shown[combo.SelectedIndex] : null);
			};
			Action refresh = () =>
			{
				updating = true;
				try
				{
					List<ValueListItem> items = tool.ValueList.ShownItems();
					if (!sameItems(items, shown))
					{
						shown = items;
						combo.Items.Clear();
						foreach (ValueListItem item in items)
						{
							combo.Items.Add(item);
						}
					}
					int index = shown.FindIndex(item => tool.Value != null && Equals(item.DataValue, tool.Value));
					if (combo.SelectedIndex != index) combo.SelectedIndex = index;
					combo.Enabled = root.SharedProps.Enabled;
				}
				finally
				{
					updating = false;
				}
			};
			register(root, refresh);
			return combo;
		}

		static bool sameItems(List<ValueListItem> a, List<ValueListItem> b)
		{
			if (a.Count != b.Count) return false;
			for (int i = 0; i < a.Count; i++)
			{
				if (a[i] != b[i]) return false;
			}
			return true;
		}

		void register(ToolBase root, Action refresh)
		{
			root.Views.Add(refresh);
			_registrations.Add(new KeyValuePair<ToolBase, Action>(root, refresh));
			refresh();
		}

		int measure(string text)
		{
			return string.IsNullOrEmpty(text) ? 0 : TextRenderer.MeasureText(text, Font).Width;
		}

		/// <summary>The image shrunk to fit a square of the given side; smaller images stay as they are.</summary>
		Image scale(Image image, int side)
		{
			if (image == null || (image.Width <= side && image.Height <= side)) return image;
			KeyValuePair<Image, int> key = new KeyValuePair<Image, int>(image, side);
			Image scaled;
			if (_scaledImages.TryGetValue(key, out scaled)) return scaled;
			float factor = Math.Min((float)side / image.Width, (float)side / image.Height);
			scaled = new Bitmap(image, Math.Max(1, (int)(image.Width * factor)), Math.Max(1, (int)(image.Height * factor)));
			_scaledImages[key] = scaled;
			return scaled;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (KeyValuePair<ToolBase, Action> registration in _registrations)
				{
					registration.Key.Views.Remove(registration.Value);
				}
				_registrations.Clear();
				foreach (Image image in _scaledImages.Values)
				{
					image.Dispose();
				}
				_scaledImages.Clear();
				_boldFont.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
