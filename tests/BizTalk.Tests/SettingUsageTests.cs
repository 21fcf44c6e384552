/*
 * Checks the usage percentage that the settings page shows. The first test signs in through shared
 * helpers and sends a file of 95% of the storage quota. It waits for that send's jobs before
 * building the settings view model, then switches from the general page to the last menu page. The
 * other tests build UsagePercentage directly, with a provider that supplies "-" as its text.
 */
using System;
using System.Linq;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation;
using BizTalk.Setting;
using BizTalk.Setting.SettingGeneral;
using BizTalk.Setting.SettingUsage;
using ChatServer;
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

        /// <summary>
        /// Builds a usage from a max and a current value. InvalidText supplies the text used when
        /// no ratio can be made from them.
        /// </summary>
        private static UsagePercentage Usage(long max, long current)
        {
            return new UsagePercentage(max, current, new InvalidText());
        }

        [Fact]
        public void SettingMenu_UsageRowShowsTheUsageOfTheFilesTheUserSent_PastTheWarningShare()
        {
            var conversation = ConversationTests.ListPageWithConversation("usage@example.com").ConversationCollection.Single().ConversationModel;
            // The file is StorageQuota * 95 / 100 bytes, so the percentage the row should show is
            // 95.
            new ConversationWindowVM(conversation).ConversationInputViewVM.SendFile(ConversationPopupsTests.TempFile("report.bin", new byte[ChatService.StorageQuota * 95 / 100]));
            ConversationTests.WaitForJobs();

            var navBar = new SettingVM(UserContext.CurrentContext).SettingNavBarVM;
            // A collection runs and finalizers finish between building the settings view model and
            // using it, so the page switch below must still work after that.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.IsType<SettingGeneralVM>(navBar.SettingPageModel.CurrentPageVM);
            // The settings view model opens on the general page. Running the last menu item's
            // command makes the usage page current.
            navBar.PageMenuItems.Last().MenuCommand.Execute(null);

            var usage = Assert.IsType<SettingUsageVM>(navBar.SettingPageModel.CurrentPageVM);
            Assert.Equal("95%", usage.Percentage.ToString());
            Assert.True(usage.Percentage.IsRemainLessThan(usage.UsageWarningLimit));
        }

        /// <summary>
        /// No row has a usable ratio: the max is zero or negative, or the current value is
        /// negative.
        /// </summary>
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
            // The results agree with the remaining share being 100 minus the used percent. 85
            // leaves 15, under 20, so it warns. 80 leaves exactly 20, which is not less, so it
            // does not warn. 120 leaves -20, which is under 0.
            Assert.True(Usage(100, 85).IsRemainLessThan(20f));
            Assert.False(Usage(100, 80).IsRemainLessThan(20f));
            Assert.False(Usage(100, 50).IsRemainLessThan(20f));
            Assert.True(Usage(100, 120).IsRemainLessThan(0f));
        }
    }
}
