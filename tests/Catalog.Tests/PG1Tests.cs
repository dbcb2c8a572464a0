using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    public class PG1Tests
    {
        public static IEnumerable<object[]> PG1 => ProductGroup.Parts(11, 12, 1615, 1625, 169, 71, 18, 191, 193);

        [Theory, MemberData(nameof(PG1))]
        public void DrawsEveryPartFrontAndSide(int tag, string partNo) => ProductGroup.DrawFrontAndSide(tag, partNo);
    }
}
