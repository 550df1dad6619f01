/*
 * Gives an IPluginExecutionContext filled only with the three ids passed to the constructor, for
 * code that expects a plugin context. All properties are get-only, so the ids are fixed once
 * built. Every member not set here or initialized below keeps its default: Guid.Empty, 0, false or
 * null.
 */
namespace Brinefen.Crm.Core.Client
{
    using Microsoft.Xrm.Sdk;
    using System;

    /// <summary>
    /// The execution context of a call made from outside the server: only organization and users
    /// are known. The collections are empty rather than null.
    /// </summary>
    public class SimulatedExecutionContext : IPluginExecutionContext
    {
        public SimulatedExecutionContext(Guid organizationId, Guid userId, Guid initiatingUserId)
        {
            this.OrganizationId = organizationId;
            this.UserId = userId;
            this.InitiatingUserId = initiatingUserId;
        }

        public Guid OrganizationId { get; }
        public Guid UserId { get; }
        public Guid InitiatingUserId { get; }
        /// <summary>
        /// Each instance gets its own collections, and the getters return the same objects every
        /// time, so callers can add parameters to them and read them back.
        /// </summary>
        public ParameterCollection InputParameters { get; } = new ParameterCollection();
        public ParameterCollection OutputParameters { get; } = new ParameterCollection();
        public ParameterCollection SharedVariables { get; } = new ParameterCollection();
        public EntityImageCollection PreEntityImages { get; } = new EntityImageCollection();
        public EntityImageCollection PostEntityImages { get; } = new EntityImageCollection();
        /// <summary>
        /// Depth, Mode and Stage read 0, and MessageName, PrimaryEntityName, RequestId and
        /// ParentContext read null, since nothing assigns them.
        /// </summary>
        public Guid BusinessUnitId { get; }
        public Guid CorrelationId { get; }
        public int Depth { get; }
        public bool IsExecutingOffline { get; }
        public bool IsInTransaction { get; }
        public bool IsOfflinePlayback { get; }
        public int IsolationMode { get; }
        public string MessageName { get; }
        public int Mode { get; }
        public DateTime OperationCreatedOn { get; }
        public Guid OperationId { get; }
        public string OrganizationName { get; }
        public EntityReference OwningExtension { get; }
        public Guid PrimaryEntityId { get; }
        public string PrimaryEntityName { get; }
        public Guid? RequestId { get; }
        public string SecondaryEntityName { get; }
        public IPluginExecutionContext ParentContext { get; }
        public int Stage { get; }
    }
}
