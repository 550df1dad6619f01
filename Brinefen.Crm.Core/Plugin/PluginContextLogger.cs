/*
 * Writes snapshots of a plugin execution context to XML files for collecting test data. Each
 * Entity found in the input and output parameters, and each pre- and post-image, is wrapped in a
 * LogImage with its collection and key. The list is serialized to one file per stage. Files are
 * written only when the plugin's folder under the CRM trace directory already exists.
 */
namespace Brinefen.Crm.Core.Plugin
{
    using Brinefen.Core;
    using Microsoft.Xrm.Sdk;
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Collections.Generic;

    /// <summary>
    /// Utility to persist plugin content to disk. Used to collect test data. 
    /// This is not intended for use in production.
    /// </summary>
    public class PluginContextLogger
    {
        /// <summary>
        /// File names start with the construction time in this format, so all stages logged by one
        /// instance share a prefix, e.g. &lt;time&gt;_UpdateBeforeExecute.XML and
        /// &lt;time&gt;_UpdateAfterExecute.XML.
        /// </summary>
        private const string LogFileFormat = @"yyyy-MM-dd_HHmmss_fff";
        private const string LogFileExtension = @".XML";
        public readonly string LogDirectoryPath;
        public readonly string LogFileNameBase;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginContextLogger"/> class.
        /// </summary>
        /// <param name="pluginName">Name of the plugin.</param>
        public PluginContextLogger(string pluginName)
        {
            try
            {
                Trace.Core.Debug("Initialize Plugin context logger for: {0}", pluginName);
                // Yields <TraceDirectory>\PlugInData\<pluginName>; the folder is never created
                // here.
                string dirPath = Path.Combine(CrmServer.TraceDirectory, @"PlugInData\");
                dirPath = Path.Combine(dirPath, pluginName);
                this.LogDirectoryPath = dirPath;
                this.LogFileNameBase = DateTime.Now.ToString(LogFileFormat);
            }
            catch (Exception ex)
            {
                // Failures are logged, then rethrown to the code constructing the logger.
                LoggerExtension.LogException2(Trace.Core, ex, true);
                throw;
            }
        }

        /// <summary>
        /// Logs the context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="stage">The stage.</param>
        public void LogContext(IPluginExecutionContext context, string stage)
        {
            // A missing folder turns snapshot logging off without any error.
            if (!Directory.Exists(this.LogDirectoryPath))
                return;

            // create list of Images
            var Images = new List<LogImage>();

            if (context.InputParameters != null)
            {
                // Only parameters whose value is an Entity are kept; other parameter types are
                // skipped.
                foreach (var item in context.InputParameters.Where(ip => ip.Value is Entity))
                    Images.Add(new LogImage("InputParameters", item.Key, item.Value as Entity));
            }

            if (context.OutputParameters != null)
            {
                foreach (var item in context.OutputParameters.Where(ip => ip.Value is Entity))
                    Images.Add(new LogImage("OutputParameters", item.Key, item.Value as Entity));
            }

            if (context.PreEntityImages != null)
            {
                // Image collections hold only entities, so every entry is kept.
                foreach (var item in context.PreEntityImages)
                    Images.Add(new LogImage("PreEntityImages", item.Key, item.Value));
            }

            if (context.PostEntityImages != null)
            {
                foreach (var item in context.PostEntityImages)
                    Images.Add(new LogImage("PostEntityImages", item.Key, item.Value));
            }

            var path = Path.Combine(this.LogDirectoryPath, this.LogFileNameBase + "_" + stage + LogFileExtension);
            // Written as UTF-16 text. A file of the same name is overwritten, as when one instance
            // logs the same stage twice.
            File.WriteAllText(path, SerializationHelper.SerializeDc(Images, null), Encoding.Unicode);
        }

        /// <summary>
        /// Data contract pairing an entity with the collection and key it came from; Order fixes
        /// the element order in the XML.
        /// </summary>
        [DataContract]
        public class LogImage
        {
            public LogImage(string collectionName, string imageName, Entity entityImage)
            {
                this.CollectionName = collectionName;
                this.ImageName = imageName;
                this.EntityImage = entityImage;
            }

            [DataMember(Order = 10)]
            public string CollectionName { get; set; }

            [DataMember(EmitDefaultValue = true, Order = 20)]
            public string ImageName { get; set; }

            [DataMember(Order = 30)]
            public Entity EntityImage { get; set; }
        }

    }
}
