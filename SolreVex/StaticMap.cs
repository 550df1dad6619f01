/*
 * Maps web resources to local files using a static XML mapping file. Initialize checks that the
 * configured file exists. The first GetFilePath call then deserializes it into a LocalWorkspace,
 * and later calls answer from that in-memory list. Every failure path returns null instead of
 * throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace SolreVex
{
    internal class StaticMap : IWorkspaceMapper
    {
        private readonly string _baseDirectory;
        private Workspace _workspace;
        private string _staticMappingFileFullPath;
        private LocalWorkspace _workspaceMap;

        public StaticMap(string staticMappingFileFullPath, string baseDirectory)
        {
            _staticMappingFileFullPath = staticMappingFileFullPath;
            _baseDirectory = baseDirectory;
        }

        public void Initialize(Workspace workspace)
        {
            // With no mapping file configured, the mapper stays inert and GetFilePath always
            // returns null.
            if (_staticMappingFileFullPath == null)
                return;
            if (!File.Exists(_staticMappingFileFullPath))
            {
                Trace.Default.Error("Static mapping file is configured but it was not found!");
                // Clearing the path turns the mapper inert after a missing-file error.
                _staticMappingFileFullPath = null;
            }
            _workspace = workspace;
        }

        string IWorkspaceMapper.GetFilePath(WebResource webResource)
        {
            if (_staticMappingFileFullPath == null)
                return null;
            // Loads lazily. If loading fails, the map stays null, so the next call tries again.
            if (_workspaceMap == null)
            {
                initialize();
                if (_workspaceMap == null)
                    return null;
            }
            // Names are compared ignoring culture-invariant case, and the first matching entry
            // wins.
            WorkspaceMapping match = _workspaceMap.Mappings.FirstOrDefault(item => item.WebResourceName.Equals(webResource.Name, StringComparison.InvariantCultureIgnoreCase));
            if (match != null)
                return Workspace.GetFullPath(match.LocalFileName, _baseDirectory);
            return null;
        }

        private void initialize()
        {
            // Any read or deserialization error is logged and leaves the map null.
            try
            {
                Trace.Default.Info("Reading static mappings from {0}", _staticMappingFileFullPath);
                string xml = System.IO.File.ReadAllText(_staticMappingFileFullPath, Encoding.UTF8);
                _workspaceMap = Crm2011.Framework.Core.SerializationHelper.DeserializeDc<LocalWorkspace>(xml);
            }
            catch (Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
                _workspaceMap = null;
            }
        }
    }
}
