/*
 * Exercises CriteriaBuilder, which turns management pack references and property expressions into
 * criteria for type projection queries. Each builder registers packs under aliases with
 * AddReferences, and those aliases are what the Type='Alias!Class' parts of the expressions refer
 * to. Matches are then read through SCSMServer.GetObjectProjectionReader.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EnterpriseManagement.Common;
using Xunit;

namespace System.ServiceManager.Facade.Tests
{
    public class CriteriaBuilderTests
    {
        [Fact]
        public void AndExpressionPicksTheObjectThatMeetsBothExpressions()
        {
            // Two of the three incidents share the title Alpha, so only the Id expression narrows
            // the match to one. Single then fails if the And expression matches zero incidents or
            // more than one.
            foreach (var values in new[] { new[] { "IR-AND-1", "Alpha" }, new[] { "IR-AND-2", "Beta" }, new[] { "IR-AND-3", "Alpha" } })
            {
                var incident = SCSMIncident.CreateIncident();
                incident.Object[null, "Id"].Value = values[0];
                incident.Object[null, "Title"].Value = values[1];
                incident.Commit();
            }

            var builder = new CriteriaBuilder();
            // Each alias must equal the prefix used in the expression strings, for example
            // IncidentMP.
            builder.AddReferences("System.Library", "SystemMP");
            builder.AddReferences("System.WorkItem.Incident.Library", "IncidentMP");
            var and = new AndExpression(CriteriaBuilder.NameSpace, new List<SimpleExpression>
            {
                new SimpleExpression(CriteriaBuilder.NameSpace, "$Target/Property[Type='IncidentMP!System.WorkItem.Incident']/Title$", "Alpha", ExpressionOperator.Equal),
                new SimpleExpression(CriteriaBuilder.NameSpace, "$Target/Property[Type='IncidentMP!System.WorkItem.Incident']/Id$", "IR-AND-3", ExpressionOperator.Equal)
            });
            var criteria = builder.CreateCriteria(SCSMServer.CommonTypeProjections.IncidentProjection, and);

            var found = SCSMServer.GetObjectProjectionReader(criteria, ObjectQueryOptions.Default).Single();
            Assert.Equal("IR-AND-3", found.Object[null, "Id"].Value);
        }

        [Fact]
        public void ABuilderInItsOwnNamespaceLeavesOtherBuildersInTheDefaultOne()
        {
            var incident = SCSMIncident.CreateIncident();
            incident.Object[null, "Id"].Value = "IR-NS-1";
            incident.Commit();

            var other = new CriteriaBuilder("http://example.org/Criteria/");
            other.AddReferences("System.WorkItem.Incident.Library", "IncidentMP");
            // Criteria built by a builder with its own namespace are rejected with an
            // ArgumentException. Its message names the Criteria element qualified by that
            // namespace.
            var error = Assert.Throws<ArgumentException>(() => other.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.IncidentProjection, "$Target/Property[Type='IncidentMP!System.WorkItem.Incident']/Id$", "IR-NS-1"));
            Assert.Contains("{http://example.org/Criteria/}Criteria", error.Message);

            // GetIncident still works afterwards, so a namespace given to one builder must not
            // leak into other builders.
            Assert.Same(incident.Object, SCSMIncident.GetIncident("IR-NS-1").Object);
        }

        [Fact]
        public void ReferencesAreCheckedWhenAddedAndWhenTheCriteriaIsBuilt()
        {
            var builder = new CriteriaBuilder();
            // An empty pack name counts as missing and raises ArgumentNullException. ParamName
            // shows which argument was rejected.
            Assert.Equal("managementPackName", Assert.Throws<ArgumentNullException>(() => builder.AddReferences("", "Alias")).ParamName);
            Assert.Equal("alias", Assert.Throws<ArgumentNullException>(() => builder.AddReferences("System.Library", null)).ParamName);
            // A builder with no references throws InvalidOperationException when it builds the
            // criteria.
            Assert.Throws<InvalidOperationException>(() => builder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.IncidentProjection, "$Target/Property[Type='IncidentMP!System.WorkItem.Incident']/Id$", "IR-1"));

            // An unknown pack name is accepted here and only fails, as an ArgumentException, when
            // the criteria is built. Pack lookup therefore happens at build time.
            builder.AddReferences("No.Such.Library", "Unknown");
            Assert.Throws<ArgumentException>(() => builder.CreateSimpleCriteria(SCSMServer.CommonTypeProjections.IncidentProjection, "$Target/Property[Type='Unknown!System.WorkItem.Incident']/Id$", "IR-1"));
        }
    }
}
