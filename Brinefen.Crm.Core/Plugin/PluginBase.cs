/*
 * Runs a CRM plugin in a fixed sequence: it builds a service factory from the platform's service
 * provider, snapshots the context, checks optional requirements, calls the subclass OnExecute and
 * snapshots again. Any failure is logged and rethrown as InvalidPluginExecutionException with
 * status Failed, and an END entry is logged in every case. Helpers fetch required entity images
 * and overlay changed attributes onto a pre-image.
 */
namespace Brinefen.Crm.Core.Plugin
{
    using Brinefen.Core;
    using System;
    using System.Linq;
    using Microsoft.Xrm.Sdk;
    using System.Collections.Generic;

    /// <summary>
    /// Base class for Crm Plugins
    /// </summary>
    public abstract class PluginBase : IPlugin
    {
        /// <summary>
        /// Stays null unless a subclass sets it; while null, no pre-conditions are checked.
        /// </summary>
        private PluginExecutionRequirements _pluginExecutionRequirements;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginBase"/> class.
        /// </summary>
        protected PluginBase()
        {
            // NLog is configured each time a plugin instance is constructed, before the first log
            // entry.
            TraceHost.ConfigureNLog(new NlogCrmServerFileConfiguration());
            Trace.Core.Info("Plugin({0}) instance created.", this.GetType().Name);
        }

        protected void SetPluginExecutionRequirements(PluginExecutionRequirements value)
        {
            this._pluginExecutionRequirements = value;
        }

        void IPlugin.Execute(IServiceProvider serviceProvider)
        {
            ICrmServiceFactory serviceFactory = new PluginServiceFactory(serviceProvider, this.GetType().Name);
            IPluginLogger logger = serviceFactory.Logger;

            try
            {
                IPluginExecutionContext context = serviceFactory.PluginExecutionContext;
                logger.Debug("EXE: {0}:{1}({2}) {3}({4}) {5} - UserId={6}"
                    , context.Depth
                    , context.MessageName
                    , context.Stage
                    , context.PrimaryEntityName
                    , context.Mode
                    , this.GetType().Name
                    , context.UserId);

                PluginContextLogger contextLogger = new PluginContextLogger(this.GetType().Name);
                // The Before and After snapshots share one timestamped file prefix from this
                // logger instance.
                contextLogger.LogContext(context, context.MessageName + "BeforeExecute");

                // When requirements are not met, the run ends quietly. The caller sees success and
                // OnExecute is skipped, but the finally block still logs END.
                if (this._pluginExecutionRequirements != null && !this._pluginExecutionRequirements.CanExecute(context))
                {
                    logger.Info("{0}: Pre-Conditions not statisfied.", this.GetType().Name);
                    return;
                }

                this.OnExecute(serviceFactory);

                contextLogger.LogContext(context, context.MessageName + "AfterExecute");

                logger.Debug("{0}: Plugin completed successfully", this.GetType().Name);
            }
            catch (AggregateException aex)
            {
                // This clause must precede the general one, which would otherwise catch
                // AggregateException and keep only its outer message.
                logger.Exception(aex);
                string errMessages = string.Empty;

                // Each flattened inner exception is logged, and messages of all but cancellations
                // are joined, each followed by a line break. For example, failures 'A' and 'B'
                // plus a cancellation give 'A' and 'B' on separate lines. Returning true marks
                // every exception handled, so Handle does not throw.
                aex.Flatten().Handle(ex =>
                {
                    logger.Exception(ex);

                    if (!(ex is System.OperationCanceledException))
                    {
                        errMessages += ex.Message + Environment.NewLine;
                    }

                    return true; // suppress exception;
                });

                throw new InvalidPluginExecutionException(OperationStatus.Failed, errMessages);
            }
            catch (Exception ex)
            {
                IPluginExecutionContext context = serviceFactory.PluginExecutionContext;
                logger.Warn("ERR: {0}:{1}({2}) {3}({4}) {5}: {6}"
                    , context.Depth
                    , context.MessageName
                    , context.Stage
                    , context.PrimaryEntityName
                    , context.Mode
                    , this.GetType().Name
                    , ex.Message);

                logger.Exception(ex);
                // Only the message text reaches the platform; the full details go to the log.
                throw new InvalidPluginExecutionException(OperationStatus.Failed, ex.Message);
            }
            finally
            {
                // Runs after success, early return or failure, so every run logs END.
                IPluginExecutionContext context = serviceFactory.PluginExecutionContext;
                logger.Debug("END: {0}:{1}({2}) {3}({4}) {5}"
                    , context.Depth
                    , context.MessageName
                    , context.Stage
                    , context.PrimaryEntityName
                    , context.Mode
                    , this.GetType().Name);
            }
        }

        /// <summary>
        /// When the plugin is executed, forward to subclasses for implementation.
        /// </summary>
        protected abstract void OnExecute(ICrmServiceFactory serviceFactory);

        /// <summary>
        /// For object-valued collections such as input parameters. The entry must exist and hold an
        /// Entity, which is converted to the early-bound TEntity.
        /// </summary>
        protected TEntity GetRequiredImage<TEntity>(string imageName, DataCollection<string, object> images) where TEntity : Entity
        {
            if (!images.Contains(imageName))
                throw new InvalidOperationException("The required '" + imageName + "' is missing!");

            if (!(images[imageName] is Entity))
                throw new InvalidOperationException("The image '" + imageName + "' is not of type Entity!");

            return ((Entity)images[imageName]).ToEntity<TEntity>();
        }
        /// <summary>
        /// For Entity-valued collections such as pre-images, only the key's presence is checked
        /// before conversion.
        /// </summary>
        protected TEntity GetRequiredImage<TEntity>(string imageName, DataCollection<string, Entity> images) where TEntity : Entity
        {
            if (!images.Contains(imageName))
                throw new InvalidOperationException("The required '" + imageName + "' is missing!");

            return images[imageName].ToEntity<TEntity>();
        }

        /// <summary>
        /// Copies every target attribute onto the pre-image, overwriting matches, so the pre-image
        /// becomes the merged record. For example, pre {name A, city X} with target {name B} gives
        /// {name B, city X}. Null target values are copied as well.
        /// </summary>
        protected void OverlayImage(Entity preImage, Entity target)
        {
            foreach (KeyValuePair<string, object> kv in target.Attributes)
            {
                preImage[kv.Key] = kv.Value;
            }
        }
    }
}
