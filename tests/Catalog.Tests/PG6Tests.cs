using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    public class PG6Tests
    {
        public static IEnumerable<object[]> PG6 => ProductGroup.Parts(60, 61, 62, 63, 64, 65);

        [Theory, MemberData(nameof(PG6))]
        public void DrawsEveryPartFrontAndSide(int tag, string partNo) => ProductGroup.DrawFrontAndSide(tag, partNo);
    }
}
