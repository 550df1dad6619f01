using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Crm2011.Connect;
using Crm2011.Framework.Core;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using SolreVex;
using SolreVex.UI.Common;

namespace ScripEase.UI
{

	/// <summary>
	/// Holds the single open Project and publishes every change of its load and connection state
	/// through Prism events.
	/// </summary>
	[Export(typeof(ShellModel))]
	public class ShellModel : NotificationObject
	{
		public const string MruListName = "SolreVex.Projects.MRU.xml";
		private ProjectStatus _projectLoadStatus;
		private ShellView _view;


		/// <summary>
		/// Injection of EventAgraggegator (Prism)
		/// </summary>
		[Import]
		public IEventAggregator EventAggregator { get; set; }

		public Project Project { get; private set; }

		/// <summary>
		/// Value determining Toolbar button if project is loaded.
		/// </summary>
		public ProjectStatus ProjectLoadStatus
		{
			get { return _projectLoadStatus; }
			// Every assignment publishes ProjectStatusChangedEvent, even for an unchanged value,
			// so EventAggregator must be imported before the first set. The event carries whatever
			// Project holds at that moment.
			private set
			{
				_projectLoadStatus = value;

				// raise Project laoded status change event
				var eventPublisher = EventAggregator.GetEvent<ProjectStatusChangedEvent>();
				eventPublisher.Publish(new ProjectStatusChangedEventArgs(value, Project));
			}
		}

		public void Initialize(ShellView view)
		{
			_view = view;

			// Published before the subscriptions and the MRU reload, so listeners start from
			// Disconnected.
			ProjectLoadStatus = ProjectStatus.Disconnected;

			// Setup listener for connection changed events.
			var connectionEvent = EventAggregator.GetEvent<ConnectionChangedEvent>();
			// Both callbacks run on a background thread. UI work is marshalled in
			// projectConnectionStatusChanged.
			connectionEvent.Subscribe(connectionChanged, ThreadOption.BackgroundThread);

			// Setup listener for control changes
			var changeEvent = EventAggregator.GetEvent<MappingInformationChanged>();
			changeEvent.Subscribe(mappingInformationChanged, ThreadOption.BackgroundThread);

			// load most recent project
			var mru = new MruList(MruListName);
			if (mru.MostRecent != null)
				OpenProject(mru.MostRecent);
		}

		public void OpenProject(string projectFileName)
		{
			try
			{
				var config = Project.LoadFromFile(projectFileName);
				initializeProject(config);

				// then send connection changed event
				var connection = new CrmConnectionString(config.ConnectionString);
				var cleartext = connection.GetConnectionStringClearText();
				// An empty clear-text string means no connection is stored, so the user is asked
				// for one. Otherwise the stored one is replayed through connectionChanged.
				if (string.IsNullOrEmpty(cleartext))
				{
					// call connect command
					var command = new CrmConnectCommand(this);
					command.Execute(_view);
				}
				else
				{
					var connectEvent = EventAggregator.GetEvent<ConnectionChangedEvent>();
					connectEvent.Publish(new ConnectionChangedEventArgs(cleartext));
				}
			}
			catch (Exception ex)
			{
				// Failures are only logged. If loading throws, the previous project stays open.
				Trace.LogException(Trace.Default, ex);
			}
		}

		private void initializeProject(ProjectConfiguration projectConfiguration)
		{
			// Detaches and disconnects the previous project before it is replaced.
			CloseProject();
			Project = new Project(projectConfiguration);
			Project.SynchronizationStatusChanged += projectFileSyncStatusChanged;
			ProjectLoadStatus = ProjectStatus.Loaded;
			var mru = new MruList(MruListName);
			// Moves this path to the front of the MRU list, so it reopens on the next start.
			mru.Add(Project.Data.FilePath);
		}

		public void CloseProject()
		{
			if (Project == null)
				return;
			Project.SynchronizationStatusChanged -= projectFileSyncStatusChanged;
			Project.Disconnect();
			// Cleared before the status is set, so the Disconnected event carries a null project.
			Project = null;
			ProjectLoadStatus = ProjectStatus.Disconnected;
		}

		/// <summary>
		/// Callback called if Filestatus changes.
		/// </summary>
		private void projectFileSyncStatusChanged(object sender, FileSyncStatusChangedEventArgs e)
		{
			Trace.Default.Debug("FileSync status changed {0}--> {1}", e.WebResourceName, e.FileInfo.LastWriteTime);

			// raise Control changed
			var eventPublisher = EventAggregator.GetEvent<ControlledItemChangedEvent>();
			eventPublisher.Publish(new ControlledItemChangedEventArgs(e.WebResourceName, e.Enabled, e.FileName, e.Status,
				e.FileInfo, e.DirectoryName, e.WebResourceType));
		}

		/// <summary>
		/// Callback called if connection changes.
		/// </summary>
		private void connectionChanged(ConnectionChangedEventArgs args)
		{
			try
			{
				// Update Project and connect to it
				var connection = new CrmConnectionString(args.ConnectionStringClearText);
				Project.Data.ConnectionString = connection.GetConnectionStringSecure();
				Project.SaveToFile(Project.Data);

				ProjectLoadStatus = ProjectStatus.Connecting;
				Project.Connect();
				// A null exception means success. Both outcomes continue on the UI thread.
				projectConnectionStatusChanged(null, Project);
			}
			catch (Exception ex)
			{
				projectConnectionStatusChanged(ex, Project);
			}
		}

		/// <summary>
		/// callback called if a mapping information is changing.
		/// </summary>
		private void mappingInformationChanged(ControlledItemChangedEventArgs obj)
		{
			// Requires a loaded project, because Project is null after CloseProject.
			Project.EnableMapping(obj.WebResourceName, obj.Enabled);
		}

		/// <summary>
		/// Callback called if project is connected to/disconnected from CRM.
		/// </summary>
		private void projectConnectionStatusChanged(Exception result, Project connectedProject)
		{
			// may take long to complete, therefore call from UI-thread
			if (_view.InvokeRequired)
			{
				// Invoke blocks the background thread until the UI thread has handled the result.
				_view.Invoke((MethodInvoker)(() => projectConnectionStatusChanged(result, connectedProject)));
				return;
			}

			if (result == null)
			{
				ProjectLoadStatus = ProjectStatus.Connected;
				// only if connecting succeeded, write the last connection to the project
				Project.SaveToFile(connectedProject.Data);
			}
			else
			{
				// A failed connection falls back to Loaded and keeps the project open.
				ProjectLoadStatus = ProjectStatus.Loaded;
				Trace.LogException(Trace.Default, result);
			}
		}

		public void CloseApp()
		{
			// Closes the project first so it is disconnected before the view goes away.
			CloseProject();
			_view.Close();
		}
	}
}
