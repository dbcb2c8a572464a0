using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    public class PG7Tests
    {
        public static IEnumerable<object[]> PG7 => ProductGroup.Parts(70, 72, 73, 74, 75, 76, 77, 78, 7911, 7917, 7915, 7919, 7926, 793);

        [Theory, MemberData(nameof(PG7))]
        public void DrawsEveryPartFrontAndSide(int tag, string partNo) => ProductGroup.DrawFrontAndSide(tag, partNo);
    }
}
