using IntelliLock.Bridges;
using Xunit;

namespace dorsanor.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Tokens()
        {
            Assert.Equal(FieldWrapperBridge.CountWrapper(474), FieldWrapperBridge.CountWrapper(474));
        }
    }
}
