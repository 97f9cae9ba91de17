using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BrasaVo.Auth;
using BrasaVo.Util;
using Xunit;

namespace Alvorio.Tests
{
    public class ShellTests
    {
        [Fact]
        public void TokenIsAcceptedAndRefusedWhenTamperedOrExpired()
        {
            Mac mac = new Mac("app", Encoding.UTF8.GetBytes("secret"));
            string token = TokenAuth.CreateToken(mac);
            Assert.True(TokenAuth.Check(token, "secret"));
            Assert.False(TokenAuth.Check(token, "other"));
            string[] parts = token.Split('@');
            Assert.False(TokenAuth.Check(parts[0] + "@" + parts[1] + "@" + Base64URLSafe.Encode("9999999999"), "secret"));
            Assert.False(TokenAuth.Check(TokenAuth.CreateToken(mac, -10), "secret"));
        }
    }
}
