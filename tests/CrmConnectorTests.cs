/*
 * Tests CrmOrganization against the CRM data folder that CrmDataFixture copies for the "CRM data"
 * collection. The tests cover listing solutions and their web resource components, bulk and single
 * downloads, an update followed by a publish, and a login that fails. Each test opens its own
 * CrmOrganization from the fixture's connection string, so no connection carries from one test to
 * the next. The GUID fields name the seeded web resources by id, and the tests sort both sides of
 * each id set before comparing them.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using SolreVex.Connector.Crm2011;
using SolreVex.Crm.ServiceContext.OptionSet;
using Xunit;

namespace SolreVex.Tests
{
    /// <summary>
    /// Joining this collection makes xUnit inject the shared CrmDataFixture and keeps these tests
    /// from running in parallel with the other members of the collection.
    /// </summary>
    [Collection("CRM data")]
    public class CrmConnectorTests
    {
        /// <summary>
        /// From the assertions below, Data is downloadable but is not a component of the solution,
        /// while Hidden is a component that the download calls never return.
        /// </summary>
        static readonly Guid Script = new Guid("11111111-aaaa-4bbb-8ccc-000000000001");
        static readonly Guid Css = new Guid("11111111-aaaa-4bbb-8ccc-000000000002");
        static readonly Guid Page = new Guid("11111111-aaaa-4bbb-8ccc-000000000003");
        static readonly Guid Data = new Guid("11111111-aaaa-4bbb-8ccc-000000000004");
        static readonly Guid ManagedXsl = new Guid("11111111-aaaa-4bbb-8ccc-000000000005");
        static readonly Guid Hidden = new Guid("11111111-aaaa-4bbb-8ccc-000000000006");

        /// <summary>
        /// Held only for OrganizationFile, so the update test can compare the file on disk before
        /// and after.
        /// </summary>
        readonly CrmDataFixture _data;

        public CrmConnectorTests(CrmDataFixture data)
        {
            _data = data;
        }

        [Fact]
        public void Organization_ListsVisibleSolutionsAndTheirWebResourceComponents()
        {
            using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
            {
                // Assert.Single checks that exactly one solution is visible and returns it for the
                // checks that follow.
                var solution = Assert.Single(organization.GetSolutions());
                Assert.Equal("SolreVexWeb", solution.UniqueName);
                Assert.Equal("SolreVex Web", solution.FriendlyName);

                // The component filter asks for web resources only, and the test compares ObjectId
                // values, so every returned component must carry one.
                var components = organization.GetSolutionComponents(solution.Id, componenttype.WebResource);
                Assert.Equal(new[] {Script, Css, Page, ManagedXsl, Hidden}.OrderBy(g => g),
                    components.Select(c => c.ObjectId.Value).OrderBy(g => g));
            }
        }

        [Fact]
        public void DownloadAllWebResources_KeepsTextTypesDropsHiddenAndHonoursManagedFlags()
        {
            using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
            {
                var editable = new[] {Script, Css, Page, Data}.OrderBy(g => g);
                // With both flags false, only the four editable resources come back.
                Assert.Equal(editable, organization.DownloadAllWebResources(false, false).Keys.OrderBy(g => g));
                // The managed XSL is also not customizable, so it needs both flags.
                Assert.Equal(editable, organization.DownloadAllWebResources(true, false).Keys.OrderBy(g => g));
                // Each flag alone still leaves ManagedXsl out, because that resource needs both
                // flags.
                Assert.Equal(editable, organization.DownloadAllWebResources(false, true).Keys.OrderBy(g => g));
                var all = organization.DownloadAllWebResources(true, true);
                // Only with both flags set does ManagedXsl join. The result is keyed by id, and
                // the value carries the resource name.
                Assert.Equal(editable.Concat(new[] {ManagedXsl}).OrderBy(g => g), all.Keys.OrderBy(g => g));
                Assert.Equal("new_/xsl/transform.xslt", all[ManagedXsl].Name);
            }
        }

        [Fact]
        public void DownloadWebResource_ReturnsContentOrNullForUnknownId()
        {
            using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
            {
                var script = organization.DownloadWebResource(Script);
                // Content comes back base64-encoded, so it is decoded as UTF-8 before the prefix
                // check.
                Assert.StartsWith("function onLoad(executionContext)", FileEncoding.UTF8DecodeFrom64(script.Content));
                // An id the organization does not hold yields null rather than an exception.
                Assert.Null(organization.DownloadWebResource(Guid.NewGuid()));
            }
        }

        [Fact]
        public void UpdateThenPublish_CallsBackAndStoresTheNewContent()
        {
            // The upload takes base64 text, the same form DownloadWebResource returns, so the
            // final check compares encoded strings directly.
            var content64 = FileEncoding.UTF8EncodeTo64("body { color: red; }\n");
            // There is one slot per callback; a slot stays null when its call reported no error.
            var errors = new Exception[2];
            // The callbacks can arrive on other threads, so the test waits on this countdown,
            // which needs both signals, rather than on the calls themselves.
            var done = new CountdownEvent(2);
            var before = File.ReadAllText(_data.OrganizationFile);
            using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
            {
                // The publish is issued without waiting for the update's callback.
                organization.ServerUpdateWebResource(Css, content64, (response, data, error) => { errors[0] = error; done.Signal(); }, null);
                organization.ServerPublishWebResource(Css, (response, data, error) => { errors[1] = error; done.Signal(); }, null);
                // Assert.True fails the test within 20 seconds if either callback never fires,
                // instead of hanging.
                Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
            }
            // Assert.Equal compares the arrays element by element, so both errors must be null.
            Assert.Equal(new Exception[2], errors);
            // The update reached the organization file on disk.
            Assert.NotEqual(before, File.ReadAllText(_data.OrganizationFile));
            // A second connection sees the published content.
            using (var organization = new CrmOrganization(CrmDataFixture.ConnectionString, "SolreVex"))
                Assert.Equal(content64, organization.DownloadWebResource(Css).Content);
        }

        [Fact]
        public void WrongPassword_KeepsTheClientButTheFirstQueryFails()
        {
            // Only the password in the connection string is replaced. The constructor still
            // succeeds, and the object is not disposed.
            var organization = new CrmOrganization(CrmDataFixture.ConnectionString.Replace("Pass@word1", "wrong"), "SolreVex");
            // The failure surfaces on the first query, as an InvalidOperationException whose
            // message names the wrong password.
            var error = Assert.Throws<InvalidOperationException>(() => organization.GetSolutions());
            Assert.Contains("wrong password", error.Message);
        }
    }
}
