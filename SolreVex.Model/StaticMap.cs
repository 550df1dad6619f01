/*
 * Maps a web resource name to a local file path using a mapping file that is read on the first
 * lookup and cached afterwards. If the mapping file is missing at construction, its path is
 * cleared and every lookup returns null. If reading or deserializing fails, the exception is
 * traced and the lookup returns null, and the next lookup reads the file again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Brinefen.Core;
using SolreVex.Crm.ServiceContext;

namespace SolreVex.Model {
    internal class StaticMap : IWorkspaceMapper {
        private readonly string _baseDirectory;
        private readonly string _staticMappingFileFullPath;
        /// <summary>
        /// Null until a read succeeds. Once set, it is kept for the object's lifetime, so later
        /// edits to the mapping file are not seen.
        /// </summary>
        private LocalWorkspace _workspaceMap;

        public StaticMap(string staticMappingFileFullPath, string baseDirectory) {
            _staticMappingFileFullPath = staticMappingFileFullPath;
            _baseDirectory = baseDirectory;
            if( _staticMappingFileFullPath != null ) {
                if( !File.Exists( _staticMappingFileFullPath ) ) {
                    Trace.Default.Error( "Static mapping file is configured but it was not found!" );
                    _staticMappingFileFullPath = null;
                }
            }
        }

        string IWorkspaceMapper.GetFilePath( string webResourceName, string defaultExtension ) {
            Trace.Default.Debug( string.Format( "GetFilePath({0})", webResourceName ) );
            if( _staticMappingFileFullPath == null ) {
                return null;
            }
            if( _workspaceMap == null ) {
                initialize();
                if( _workspaceMap == null ) {
                    return null;
                }
            }
            // Names compare case-insensitively and the first matching mapping wins. Its local name
            // is passed with _baseDirectory to FileNDirectory.GetFullPath.
            var item = _workspaceMap.Mappings.FirstOrDefault( item1 => item1.WebResourceName.Equals( webResourceName, StringComparison.InvariantCultureIgnoreCase ) );
            if( item != null ) {
                return FileNDirectory.GetFullPath( item.LocalFileName, _baseDirectory );
            }
            return null;
        }

        private void initialize() {
            try {
                Trace.Default.Info( string.Format( "Reading static mappings from {0}", _staticMappingFileFullPath ) );
                var contents = File.ReadAllText( _staticMappingFileFullPath, Encoding.UTF8 );
                _workspaceMap = SerializationHelper.DeserializeDc<LocalWorkspace>( contents );
            }
            catch( Exception e ) {
                Trace.LogException( Trace.Default, e );
                _workspaceMap = null;
            }
        }
    }
}
