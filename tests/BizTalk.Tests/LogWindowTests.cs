/*
 * Checks that events logged through the log4net repository of LogVM's assembly appear in LogVM in
 * order, with their logger names, and that its message-word, case and logger-word filters mark the
 * expected items. Results are awaited by pumping this thread's dispatcher with PumpUntil. A
 * counting fake records ScrollToEnd calls. A theory covers StringFilterOption on its own.
 */
using System;
using System.Windows.Threading;
using BizTalk.Logger;
using BizTalk.Logger.Options.Filter;
using log4net;
using log4net.Repository.Hierarchy;
using Xunit;

namespace BizTalk.Tests
{
    public class LogWindowTests
    {
        private class ScrollCounter : ILogWindowControl
        {
            public int Count;

            public void ScrollToEnd()
            {
                Count++;
            }
        }

        /// <summary>
        /// Runs a nested dispatcher loop on this thread and tests done every 20 ms. It leaves once
        /// done is true or 10 seconds have passed. On a timeout it returns quietly, so the asserts
        /// after it are what fail.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            var frame = new DispatcherFrame();
            var deadline = DateTime.UtcNow.AddSeconds(10);
            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(20) };
            timer.Tick += (sender, e) =>
            {
                if (done() || DateTime.UtcNow > deadline)
                {
                    timer.Stop();
                    frame.Continue = false;
                }
            };
            timer.Start();
            Dispatcher.PushFrame(frame);
        }

        [Fact]
        public void LogVM_ListsWhatIsLogged_AndHidesWhatItsWordsDoNotMatch()
        {
            var assembly = typeof(LogVM).Assembly;
            ((Hierarchy)LogManager.GetRepository(assembly)).Configured = true;
            var control = new ScrollCounter();

            using (var vm = new LogVM(control))
            {
                LogManager.GetLogger(assembly, "Storage.Cache").Warn("Disk full");
                LogManager.GetLogger(assembly, "Network").Info("Connected");
                PumpUntil(() => vm.LogItems.Count == 2);

                Assert.Equal(new[] { "Disk full", "Connected" }, new[] { vm.LogItems[0].Message, vm.LogItems[1].Message });
                Assert.Equal("Storage.Cache", vm.LogItems[0].Logger);
                Assert.False(vm.LogItems[0].IsFiltered || vm.LogItems[1].IsFiltered);
                Assert.Equal(1, control.Count);

                // With IgnoreCase set, "disk" matches "Disk full", so only "Connected" is hidden.
                // Turning IgnoreCase off then hides "Disk full" as well.
                vm.FilterWord = "disk";
                vm.IgnoreCase = true;
                PumpUntil(() => vm.LogItems[1].IsFiltered);
                Assert.False(vm.LogItems[0].IsFiltered);
                Assert.True(vm.LogItems[1].IsFiltered);

                vm.IgnoreCase = false;
                PumpUntil(() => vm.LogItems[0].IsFiltered);
                Assert.True(vm.LogItems[0].IsFiltered);

                // An empty message word passes everything, so only the logger word decides:
                // "Storage.Cache" lacks "Net" and is hidden, while "Network" stays shown.
                vm.FilterWord = "";
                vm.LoggerWord = "Net";
                PumpUntil(() => !vm.LogItems[1].IsFiltered);
                Assert.True(vm.LogItems[0].IsFiltered);
                Assert.False(vm.LogItems[1].IsFiltered);
            }

            // After disposal, the root logger is expected to hold no appenders.
            Assert.Empty(((Hierarchy)LogManager.GetRepository(assembly)).Root.Appenders);
        }

        /// <summary>
        /// A null or empty word passes any value, even null. A set word fails a null value and,
        /// without IgnoreCase, must match case, so "disk" fails "Disk full".
        /// </summary>
        [Theory]
        [InlineData(null, false, "anything", true)]
        [InlineData("", false, null, true)]
        [InlineData("Disk", false, "Disk full", true)]
        [InlineData("disk", false, "Disk full", false)]
        [InlineData("disk", true, "DISK FULL", true)]
        [InlineData("disk", true, "Network down", false)]
        [InlineData("disk", true, null, false)]
        public void StringFilterOption_MatchesItsWord_IgnoringCaseWhenSet(string word, bool ignoreCase, string value, bool passes)
        {
            var filter = new StringFilterOption("Message") { Word = word, IgnoreCase = ignoreCase };

            Assert.Equal(passes, filter.ApplyFilter(value));
        }
    }
}
