/*
 * Links Infragistics toolbar tools to view models. ToolbarsComboBoxController keeps a combo box
 * tool in step with a view model's selected-item property and fills the combo from a BindingList,
 * reading properties by name through reflection. ToolbarsManagerView sends tool clicks to view
 * model commands keyed by tool key, and every 500 ms enables or disables each command's tool from
 * its CanExecute result. It also shows the AutoPublish and AutoUpdate flags as checked states.
 * BindViewModel or Initialize must run before events arrive, since the handlers rely on the fields
 * they set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brinefen.Core.WinForm;
using SolreVex.Model;
using SolreVex.ViewModel;
using Infragistics.Win.UltraWinToolbars;
using ButtonTool = Infragistics.Win.UltraWinToolbars.ButtonTool;
using ComboBoxTool = Infragistics.Win.UltraWinToolbars.ComboBoxTool;
using ValueList = Infragistics.Win.ValueList;

namespace SolreVex.View
{
	/// <summary>
	/// Matches combo entries to items by the property named in _dataMember and shows the property
	/// named in _displayMember; T can be any type that has both.
	/// </summary>
	internal class ToolbarsComboBoxController<T>: IDisposable
	{
		readonly Control _parentControl;
		readonly ComboBoxTool _comboBoxTool;
		IViewModel _viewModel;
		string _dataMember;
		string _displayMember;
		string _selectedItemPropertyName;
		BindingList<T> _items;

		public ToolbarsComboBoxController(Control parentControl, ComboBoxTool comboBoxTool)
		{
			_parentControl = parentControl;
			_comboBoxTool = comboBoxTool;
			_comboBoxTool.ToolValueChanged += comboBoxToolOnToolValueChanged;
		}

		public void BindViewModel(IViewModel viewModel, BindingList<T> items, string selectedItemPropertyName, 
			string dataMember, string displayMember)
		{
			_viewModel = viewModel;  
			_viewModel.PropertyChanged += viewModelOnPropertyChanged;
			_dataMember = dataMember;
			_displayMember = displayMember;
			_selectedItemPropertyName = selectedItemPropertyName;
			_items = items;
			_items.ListChanged += itemsOnListChanged;
		}

		void comboBoxToolOnToolValueChanged(object sender, ToolEventArgs e)
		{
			// The first item whose data member equals the combo value becomes the view model's
			// selected item; if none matches, the view model is left unchanged.
			var value = ((ComboBoxTool)e.Tool).Value; //selected item's value
			foreach (var item in _items)
			{
				// loop through each item to try to find a match
				if (item.GetType().GetProperty(_dataMember).GetValue(item, null).Equals(value))
				{
					_viewModel.GetType().GetProperty(_selectedItemPropertyName).SetValue(_viewModel, item);
					return;
				}
			}
		}

		void viewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Events raised on another thread are re-run on the parent control's thread through
			// Invoke, because the tool may only be touched there.
			if (_parentControl.InvokeRequired)
			{
				_parentControl.Invoke(new PropertyChangedEventHandler(viewModelOnPropertyChanged), sender, e);
				return;
			}
			Trace.Default.Debug("EVT: ToolbarsComboBoxController.viewModelOnPropertyChanged({0})", e.PropertyName);
			var viewModel = (IViewModel)sender;
			// Changes to any other view model property do not affect the combo.
			if (e.PropertyName != _selectedItemPropertyName)
				return;
			var selectedItem = viewModel.GetType().GetProperty(_selectedItemPropertyName).GetValue(viewModel, null);
			if (selectedItem == null)
			{
				// An index of -1 clears the combo's selection when the view model has no selected
				// item.
				_comboBoxTool.SelectedIndex = -1;
				return;
			}
			// The combo is driven by the key value, not the item; for example, a selected item
			// whose data member is 7 sets Value to 7.
			_comboBoxTool.Value = selectedItem.GetType().GetProperty(_dataMember).GetValue(selectedItem, null);
		}

		void itemsOnListChanged(object sender, ListChangedEventArgs e)
		{
			if (_parentControl.InvokeRequired)
			{
				_parentControl.Invoke(new ListChangedEventHandler(itemsOnListChanged), sender, e);
				return;
			}

			var items = (BindingList<T>)sender;
			// Only Reset and ItemAdded update the combo; other change types, such as deletions,
			// leave the value list as it is.
			switch (e.ListChangedType)
			{
				case ListChangedType.Reset:
					// Rebuilds the displayed entries from the items the list still holds.
					_comboBoxTool.ValueList = new ValueList();
					foreach (var listItem in items)
						addToValueList(listItem);
					break;
				case ListChangedType.ItemAdded:
					// The new entry is appended at the end of the value list, whatever e.NewIndex
					// is.
					addToValueList(items[e.NewIndex]);
					break;
			}
		}

		void addToValueList(T newItem)
		{
			var value = newItem.GetType().GetProperty(_dataMember).GetValue(newItem, null);
			// The text shown is the display member's ToString result.
			var item = newItem.GetType().GetProperty(_displayMember).GetValue(newItem, null).ToString();
			_comboBoxTool.ValueList.ValueListItems.Add(value, item);
		}

		void disposeManagedResources()
		{
			_items.ListChanged -= itemsOnListChanged;
			_viewModel.PropertyChanged -= viewModelOnPropertyChanged;
			_comboBoxTool.ToolValueChanged -= comboBoxToolOnToolValueChanged;
		}

		#region IDisposable Implementation
		bool _disposed;

		public void Dispose()
		{
			dispose(true);
			GC.SuppressFinalize(this);
		}

		void dispose(bool calledFromCode)
		{
			// The flag makes later calls skip the unsubscribing.
			if (!_disposed)
			{
				if (calledFromCode)
				{
					disposeManagedResources();
				}
			}
			_disposed = true;
		}
		#endregion
	}

	internal class ToolbarsManagerView : IView
	{
		readonly Timer _canExecuteTimer;
		ToolbarsManagerViewModel _viewModel;
		readonly UltraToolbarsManager _toolbarsManager;
		Control _parentControl;

		public ToolbarsManagerView(UltraToolbarsManager toolbarsManager)
		{
			_toolbarsManager = toolbarsManager;
			_toolbarsManager.ToolClick += toolbarsManagerToolClick;

			// This timer ticks on the UI thread. It stays off until Initialize supplies the view
			// model that the Tick handler reads.
			_canExecuteTimer = new Timer { Enabled = false, Interval = 500 };
			_canExecuteTimer.Tick += canExecuteTimerTick;
		}

		public void Initialize(IViewModel viewModel, Control parentControl)
		{
			_viewModel = (ToolbarsManagerViewModel)viewModel;
			_viewModel.PropertyChanged += viewModelOnPropertyChanged;
			_parentControl = parentControl;
			_canExecuteTimer.Enabled = true;
		}

		void toolbarsManagerToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				// A tool key with no matching command throws, and the catch below logs it.
				// CanExecute is checked with null, but Execute receives this view.
				var command = _viewModel.Commands[e.Tool.Key];
				if (command.CanExecute(null))
					command.Execute(this);
			}
			catch (Exception ex)
			{
				Trace.LogException(Trace.Default, ex);
			}
		}

		void viewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (_parentControl.InvokeRequired)
			{
				_parentControl.Invoke(new PropertyChangedEventHandler(viewModelOnPropertyChanged), sender, e);
				return;
			}
			var viewModel = (ToolbarsManagerViewModel)sender;
			switch (e.PropertyName)
			{
				// Each property name is mapped to the key of a state button tool.
				case "AutoPublish":
					((StateButtonTool)_toolbarsManager.Tools["toolAutoPublish"]).Checked = viewModel.AutoPublish;
					break;
				case "AutoUpdate":
					((StateButtonTool)_toolbarsManager.Tools["toolAutoUpdate"]).Checked = viewModel.AutoUpdate;
					break;
			}
		}

		void canExecuteTimerTick(object sender, EventArgs e)
		{
			// Every command key must also be the key of a tool in the manager.
			foreach (var item in _viewModel.Commands)
			{
				bool enabled = item.Value.CanExecute(null);
				_toolbarsManager.Tools[item.Key].SharedProps.Enabled = enabled;
			}
		}

		/// <summary>
		/// Unsubscribes from both sources and stops and disposes the timer; Dispose calls this as
		/// well.
		/// </summary>
		public void CloseView()
		{
					_viewModel.PropertyChanged -= viewModelOnPropertyChanged;
			_toolbarsManager.ToolClick -= toolbarsManagerToolClick;
			_canExecuteTimer.Enabled = false;
			_canExecuteTimer.Dispose();
		}

		#region IDisposable Implementation
		bool _disposed;

		public void Dispose()
		{
			dispose(true);
			GC.SuppressFinalize(this);
		}

		void dispose(bool calledFromCode)
		{
			if (!_disposed)
			{
				if (calledFromCode)
				{
					CloseView();
				}
			}
			_disposed = true;
		}
		#endregion
	}
}
