/*
 * These tests check the part factory singleton in three ways. Reflection reads its private creator
 * list and compares it with every concrete nested IPartCreator declared in a class whose name
 * starts with TTyp. CreatePart must throw for a type number that no creator claims. An internal
 * line-intersection helper is invoked by reflection, writing its result into the point passed
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Draw2D;
using uTypes;
using Xunit;

namespace Draw2D.Tests
{
    public class PartFactoryTests
    {
        [Fact]
        public void FactoryHoldsACreatorForEveryPartClass()
        {
            var factory = DRALAVIKPartFactory.Instance;
            // The private field "creators" is read by name, so renaming it or changing its type
            // from List<IPartCreator> breaks this cast and the test.
            var creators = (List<IPartCreator>)typeof(DRALAVIKPartFactory)
                .GetField("creators", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(factory);

            // Only nested, non-abstract creator types inside TTyp classes are counted; a creator
            // declared anywhere else is not checked against the list.
            var declared = typeof(DRALAVIKPartFactory).Assembly.GetTypes()
                .Where(t => t.IsNested && t.DeclaringType.Name.StartsWith("TTyp") && typeof(IPartCreator).IsAssignableFrom(t) && !t.IsAbstract)
                .ToList();

            // Guards the filter: if it matched nothing, the loop below would pass with no checks
            // at all.
            Assert.True(declared.Count > 60);
            foreach (var t in declared)
                Assert.Contains(creators, c => c.GetType() == t);
        }

        [Fact]
        public void CreatePartRefusesAnUnclaimedTypeNumber()
        {
            // Assert.Throws matches the exact type, so a subclass of Exception thrown here would
            // fail the test.
            var e = Assert.Throws<Exception>(() => DRALAVIKPartFactory.Instance.CreatePart(new CreateParameter() { TypeNo = "000000" }));
            Assert.Contains("000000", e.Message);
            Assert.Contains("no delegator shows responsibility", e.Message);
        }

        [Fact]
        public void LinesMeetWhereTheyCrossAlsoOnTheXAxis()
        {
            // calcUnit is internal; the part classes round and cut their outlines through it.
            var intersect = typeof(DRALAVIKPartFactory).Assembly.GetType("calcUnit.calcUnit")
                .GetMethod("GetGeradenSchnittPkt4Pts", new[] { typeof(Point2D), typeof(Point2D), typeof(Point2D), typeof(Point2D), typeof(Point2D) });

            // The x axis and y = 5x - 30 cross at (6, 0).
            var crossing = new Point2D();
            // The method is static, hence the null target; the first point receives the result.
            // The second line rises 10 over 2 from (5, -5), so y reaches 0 one unit on, at x = 6.
            intersect.Invoke(null, new object[] { crossing, new Point2D(0, 0), new Point2D(10, 0), new Point2D(5, -5), new Point2D(7, 5) });
            // Precision 9 compares to nine decimal places.
            Assert.Equal(6, crossing.x, 9);
            Assert.Equal(0, crossing.y, 9);
        }
    }
}
