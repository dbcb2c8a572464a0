/*
 * Checks that angles convert between degrees and radians and print as whole degrees, and that a
 * Feature keeps its value within its range.
 */
using System;
using Interface2D;
using Xunit;

namespace Interface2D.Tests
{
    public class Interface2DTests
    {
        [Fact]
        public void AngleKeepsBothUnits()
        {
            Assert.Equal(Math.PI, new Degree(180).Radian, 10);
            Assert.Equal(90.0, new Radian(Math.PI / 2).Degree, 10);
            Assert.Equal("90°", new Degree(89.6).ToString());
        }

        [Fact]
        public void FeatureClampsAndRoundsLengths()
        {
            var f = new Feature("mm", 5, 20);
            Assert.Equal(5, f.Value);
            f.Value = 30;
            Assert.Equal(20, f.Value);
            f.Value = 2;
            Assert.Equal(5, f.Value);

            // An LG feature also steps its value down: 57 reads back as 50, while 10 stays 10.
            var lg = new Feature("LG", 0, 100);
            lg.Value = 57;
            Assert.Equal(50, lg.Value);
            lg.Value = 10;
            Assert.Equal(10, lg.Value);
        }
    }
}
