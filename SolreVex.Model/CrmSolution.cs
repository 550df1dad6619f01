/*
 * Holds a solution's Guid id, friendly name and unique name, which only the constructor sets
 * because each setter is private.
 */
using System;

namespace SolreVex.Model
{
    public class CrmSolution
    {
        public CrmSolution(Guid id, string friendlyName, string uniqueName)
        {
            Id = id;
            FriendlyName = friendlyName;
            UniqueName = uniqueName;
        }

        public Guid Id { get; private set; }

        public string FriendlyName { get; private set; }

        public string UniqueName { get; private set; }
    }
}
