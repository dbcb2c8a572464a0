using System.Collections.Generic;
using Xunit;

namespace Catalog.Tests
{
    public class PG4Tests
    {
        public static IEnumerable<object[]> PG4 => ProductGroup.Parts(40, 41, 4217, 42, 43, 44, 45, 46, 48, 492, 491);

        [Theory, MemberData(nameof(PG4))]
        public void DrawsEveryPartFrontAndSide(int tag, string partNo) => ProductGroup.DrawFrontAndSide(tag, partNo);
    }
}
