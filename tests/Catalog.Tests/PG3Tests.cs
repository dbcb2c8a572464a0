using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    public class PG3Tests
    {
        public static IEnumerable<object[]> PG3 => ProductGroup.Parts(30, 31, 32, 33, 34, 35, 36, 37, 39);

        [Theory, MemberData(nameof(PG3))]
        public void DrawsEveryPartFrontAndSide(int tag, string partNo) => ProductGroup.DrawFrontAndSide(tag, partNo);
    }
}
