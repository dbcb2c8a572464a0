using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Draw2D;
using Xunit;

namespace Draw2D.Tests
{
    public class PartFactoryTests
    {
        [Fact]
        public void FactoryHoldsACreatorForEveryPartClass()
        {
            var factory = DRALAVIKPartFactory.Instance;
            // Reads the private field by name, so renaming creators breaks this test.
            var creators = (List<IPartCreator>)typeof(DRALAVIKPartFactory)
                .GetField("creators", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(factory);

            // Every concrete creator nested in a TTyp class must be registered.
            var declared = typeof(DRALAVIKPartFactory).Assembly.GetTypes()
                .Where(t => t.IsNested && t.DeclaringType.Name.StartsWith("TTyp") && typeof(IPartCreator).IsAssignableFrom(t) && !t.IsAbstract)
                .ToList();

            // A lower bound keeps an empty match from passing vacuously.
            Assert.True(declared.Count > 60);
            foreach (var t in declared)
                Assert.Contains(creators, c => c.GetType() == t);
        }

        [Fact]
        public void CreatePartRefusesAnUnclaimedTypeNumber()
        {
            // Assert.Throws needs exactly Exception, not a subclass.
            var e = Assert.Throws<Exception>(() => DRALAVIKPartFactory.Instance.CreatePart(new CreateParameter() { TypeNo = "000000" }));
            Assert.Contains("000000", e.Message);
            Assert.Contains("no delegator shows responsibility", e.Message);
        }
    }
}
