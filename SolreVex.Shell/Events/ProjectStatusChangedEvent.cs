/*
 * Defines a Prism composite event, exported through MEF, whose payload carries a new project
 * status together with the project it applies to.
 */
namespace SolreVex.Shell.Events
{
	using Microsoft.Practices.Prism.Events;
	using System.ComponentModel.Composition;

	[Export]
	public class ProjectStatusChangedEvent : CompositePresentationEvent<ProjectStatusChangedEventArgs> { }

	[Export]
	public class ProjectStatusChangedEventArgs
	{
		public ProjectStatusChangedEventArgs(ProjectStatus projectStatus, Project project)
		{
			this.Project = project;
			Status = projectStatus;
		}

		public ProjectStatus Status { get; private set; }
		public Project Project { get; private set; }
	}
}
