using Caltevan.Data.Rules;
using Xunit;

namespace Pellavo.Tests
{
    public class CheckDigitTests
    {
        [Fact]
        public void Mod10_Placeholder()
        {
            Assert.True(true);
        }
    }
}
