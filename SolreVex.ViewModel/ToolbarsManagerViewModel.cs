/*
 * Keeps the tool-key-to-command map that the toolbar view looks up, taken by reference from the
 * context given to Initialize, and two flags whose setters tell bound views through
 * PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Brinefen.Core.WinForm;

namespace SolreVex.ViewModel
{
    public class ToolbarsManagerViewModelContext : IViewModelContext
    {
        /// <summary>
        /// Commands by tool key.
        /// </summary>
        public Dictionary<String, ICommand> Commands { get; set; }
    }

    /// <summary>
    /// The ribbon's commands by tool key, and the state of its two state buttons.
    /// </summary>
    public class ToolbarsManagerViewModel : IViewModel
    {
        bool _autoUpdate;
        bool _autoPublish;

        public IView View { get; private set; }

        public Dictionary<String, ICommand> Commands { get; private set; }

        public void Initialize(IView view, IViewModelContext viewModelContext)
        {
            View = view;
            // The cast needs a ToolbarsManagerViewModelContext: any other context type throws
            // InvalidCastException and a null context throws NullReferenceException. Commands
            // stays null until this runs.
            Commands = ((ToolbarsManagerViewModelContext)viewModelContext).Commands;
        }

        public bool AutoUpdate
        {
            get { return _autoUpdate; }
            set
            {
                // PropertyChanged is raised on every set, even when the new value equals the old
                // one, so a view that writes back on change must guard against loops.
                _autoUpdate = value;
                onPropertyChanged(nameof(AutoUpdate));
            }
        }

        public bool AutoPublish
        {
            get { return _autoPublish; }
            set
            {
                _autoPublish = value;
                onPropertyChanged(nameof(AutoPublish));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
