namespace SolreVex.Model
{
    /// <summary>
    /// Compile-time information provider about the workspace
    /// </summary>
    public interface IProjectConfigurationProvider
    {
        /// <summary>
        /// Supplies the project configuration for the workspace.
        /// </summary>
        ProjectConfiguration GetConfiguration();
    }
}
