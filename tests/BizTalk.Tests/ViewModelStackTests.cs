/*
 * Checks ViewModelStack with three empty pages. Current is the last page pushed, and Pop drops one
 * page and returns true. PopToRoot leaves only the first page and disposes the second page's
 * Disposables. Pop at the root returns false and keeps the first page.
 */
using System.Reactive.Disposables;
using BizTalk.MVVM;
using Xunit;

namespace BizTalk.Tests
{
    public class ViewModelStackTests
    {
        private class Page : StackViewModelBase
        {
        }

        [Fact]
        public void ViewModelStack_ShowsTheLastPage_AndPopsBackWithoutLeavingTheFirst()
        {
            var stack = new ViewModelStack();
            Page first = new Page(), second = new Page(), third = new Page();
            bool secondDisposed = false;
            // The flag turns true only when the second page's Disposables are disposed.
            second.Disposables.Add(Disposable.Create(() => secondDisposed = true));

            stack.Push(first);
            stack.Push(second);
            stack.Push(third);
            Assert.Same(third, stack.Current);

            Assert.True(stack.Pop());
            Assert.Same(second, stack.Current);

            stack.PopToRoot();
            Assert.Same(first, stack.Current);
            Assert.True(secondDisposed);
            Assert.False(stack.Pop());
            Assert.Same(first, stack.Current);
        }
    }
}
