using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    public class PG2Tests
    {
        public static IEnumerable<object[]> PG2 => ProductGroup.Parts(20, 209, 21, 22, 25, 26, 27, 28, 291, 299);

        [Theory, MemberData(nameof(PG2))]
        public void DrawsEveryPartFrontAndSide(int tag, string partNo) => ProductGroup.DrawFrontAndSide(tag, partNo);
    }
}
