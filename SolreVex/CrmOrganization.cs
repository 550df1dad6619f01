/*
 * Reads solutions, solution components and web resources from a CRM organization through one
 * shared IOrganizationService. Each method opens its own ServiceContext, runs a query and
 * materializes the results with ToList or FirstOrDefault before the context is disposed, so
 * callers get plain in-memory objects. Nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xrm.Sdk;

namespace SolreVex
{
    /// <summary>
    ///   Helper methods to retrieve basic data from the CRM-database.
    /// </summary>
    internal class CrmOrganization
    {
        private readonly IOrganizationService _orgService;

        public CrmOrganization(IOrganizationService orgService)
        {
            _orgService = orgService;
        }

        /// <summary>
        /// Returns only solutions whose IsVisible flag is true.
        /// </summary>
        public IEnumerable<Solution> GetSolutions()
        {
            using (var db = new ServiceContext(_orgService))
            {
                return db.SolutionSet.Where(so => so.IsVisible.Value).ToList();
            }
        }

        public List<SolutionComponent> GetSolutionWebResourceComponents(Guid solutionId)
        {
            using (var db = new ServiceContext(_orgService))
            {
                // Keeps components that belong to the given solution and whose component type is
                // WebResource; components with no SolutionId are dropped.
                return db.SolutionComponentSet
                    .Where(sc => sc.SolutionId != null && sc.SolutionId.Id == solutionId && sc.ComponentType.Value == Convert.ToInt32(componenttype.WebResource))
                    .ToList();
            }
        }

        public IEnumerable<WebResource> GetWebResources(bool includeManaged, bool includeSystem)
        {
            using (var db = new ServiceContext(_orgService))
            {
                // The type filter runs in the query and keeps five text-like types, leaving out
                // images, Silverlight and icons.
                var query = from wr in db.WebResourceSet
                            where wr.WebResourceType.Value == WebResourceType.Script
                                    || wr.WebResourceType.Value == WebResourceType.StylesheetXsl
                                    || wr.WebResourceType.Value == WebResourceType.StyleSheetCss
                                    || wr.WebResourceType.Value == WebResourceType.Data
                                    || wr.WebResourceType.Value == WebResourceType.Webpage
                            select wr;
                // The managed and system filters run in memory on the fetched list. A resource
                // with no IsManaged value counts as unmanaged; with includeSystem false, only
                // customizable resources remain.
                return query.ToList()
                    .Where(wr => (includeManaged || !wr.IsManaged.GetValueOrDefault())
                        && (includeSystem || wr.IsCustomizable.Value));
            }
        }


        public WebResource GetWebResource(string webResourceName)
        {
            using (var db = new ServiceContext(_orgService))
            {
                var query = from wr in db.WebResourceSet
                            where wr.IsCustomizable.Value
                                && wr.Name == webResourceName
                            select wr;

                // Yields null when no customizable web resource has exactly this name.
                return query.FirstOrDefault();
            }
        }
    }
}
