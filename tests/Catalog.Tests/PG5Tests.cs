using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    public class PG5Tests
    {
        public static IEnumerable<object[]> PG5 => ProductGroup.Parts(51, 52, 5319, 5329, 54, 57, 58);

        [Theory, MemberData(nameof(PG5))]
        public void DrawsEveryPartFrontAndSide(int tag, string partNo) => ProductGroup.DrawFrontAndSide(tag, partNo);
    }
}
