using System.Globalization;
using System.Threading;
using BizTalk.Setting.SettingUsage;
using Xunit;

namespace BizTalk.Tests
{
    public class SettingUsageTests
    {
        private class InvalidText : IInvalidPercentageStringProvider
        {
            public string GetString()
            {
                return "-";
            }
        }

        private static UsagePercentage Usage(long max, long current)
        {
            return new UsagePercentage(max, current, new InvalidText());
        }

        [Fact]
        public void UsageText_IsTheUsedShareOfTheQuota()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("25%", Usage(200, 50).ToString());
                Assert.Equal("33.3%", Usage(3, 1).ToString());
                Assert.Equal("0%", Usage(100, 0).ToString());
                Assert.Equal("150%", Usage(100, 150).ToString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData(0, 10)]
        [InlineData(-5, 10)]
        [InlineData(100, -1)]
        public void UsageText_WithoutARatio_IsTheProvidersText_AndNeverWarns(long max, long current)
        {
            var usage = Usage(max, current);

            Assert.Equal("-", usage.ToString());
            Assert.False(usage.IsRemainLessThan(100f));
        }

        [Fact]
        public void UsageWarns_OnlyWhenLessThanTheWarningPercentIsLeft()
        {
            Assert.True(Usage(100, 85).IsRemainLessThan(20f));
            Assert.False(Usage(100, 80).IsRemainLessThan(20f));
            Assert.False(Usage(100, 50).IsRemainLessThan(20f));
            Assert.True(Usage(100, 120).IsRemainLessThan(0f));
        }
    }
}
