/*
 * Reads solutions, solution components and web resources from the organization service through a
 * ServiceContext. Each method builds its own context from the stored service and materializes
 * results with ToList or FirstOrDefault before the context is disposed, so callers can use them
 * after return.
 */
using Crm2011.Framework.Core.helper;
using Microsoft.Xrm.Sdk;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreVex
{
    internal class CrmSolution
    {
        /// <summary>
        /// Shared by every query; each method wraps it in a fresh ServiceContext instead of keeping
        /// one open.
        /// </summary>
        private readonly IOrganizationService _orgService;

        public CrmSolution(IOrganizationService orgService)
        {
            _orgService = orgService;
        }
         
        public IEnumerable<Solution> GetSolutions()
        {
            // Only solutions whose IsVisible flag is set are returned, and the list is built
            // before the context is disposed.
            using (ServiceContext ctx = new ServiceContext(_orgService))
            {
                return ctx.SolutionSet.Where(so => so.IsVisible.Value).ToList();
            }
        }

        public List<SolutionComponent> GetSolutionWebResourceComponents(Guid solutionId)
        {
            // Disposed in the finally block, which has the same effect as a using statement.
            ServiceContext ctx = new ServiceContext(_orgService);
            try
            {
                // Keeps components of the given solution whose type equals the web resource
                // component type; components with no solution reference are skipped.
                return ctx.SolutionComponentSet.Where(sc => sc.SolutionId != null && sc.SolutionId.Id == solutionId && sc.ComponentType.Value == Convert.ToInt32(componenttype.WebResource)).ToList();
            }
            finally
            {
                if (ctx != null)
                {
                    ctx.Dispose();
                }
            }
        }

        public IEnumerable<WebResource> GetWebResources(bool includeManaged, bool includeSystem)
        {

            using (ServiceContext ctx = new ServiceContext(_orgService))
            {
                // Only these web resource type codes are fetched from the server; the managed and
                // customizable filters then run in memory after ToList.
                // The in-memory Where is deferred but runs only over the list already fetched, so
                // enumerating after the context is disposed does not go back to the server.
                return ctx.WebResourceSet.Where(
                wr => (wr.WebResourceType.Value == WebResourceType.Script ||
                        wr.WebResourceType.Value == WebResourceType.StylesheetXsl ||
                        wr.WebResourceType.Value == WebResourceType.StyleSheetCss ||
                        wr.WebResourceType.Value == WebResourceType.Data ||
                        wr.WebResourceType.Value == WebResourceType.Webpage))
                    .ToList()
                    .Where(
                        wr => (includeManaged || wr.IsManaged.GetValueOrDefault() == false)
                              && (includeSystem || wr.IsCustomizable.Value));
            }
        }

        public WebResource GetWebResource(string webResourceName)
        {

            using (ServiceContext ctx = new ServiceContext(_orgService))
            {
                // Returns the first customizable web resource whose name matches exactly, or null
                // when none does.
                return ctx.WebResourceSet.FirstOrDefault(wr => wr.IsCustomizable.Value && wr.Name == webResourceName);
            }
        }
    }
}
