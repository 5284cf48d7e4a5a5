using vBHXH.Utils;
using Xunit;

namespace vBHXH.Tests.Utils
{
    public class PasswordHasherTests
    {
        [Fact]
        public void HashPassWithSalt_stretches_the_password_with_PBKDF2_SHA256()
        {
            // PBKDF2-HMAC-SHA256, 100000 rounds, 32 bytes, of "123456" + salt with the salt "c2FsdA==".
            Assert.Equal("3xpxNfXlPCK67wHhqLtdojSGuFWzpyw1SZDib1eqsv0=", PasswordHasher.HashPassWithSalt("123456", "c2FsdA=="));
        }
    }
}
