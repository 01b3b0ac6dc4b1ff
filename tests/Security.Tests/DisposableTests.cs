/*
 * Checks that the Disposable base class pairs initialization with disposal, counted by a subclass.
 * Also checks that constructing an ApplicationManager sets its static state until the manager is
 * disposed.
 */
using QUARAREN;
using Xunit;

namespace Security.Tests
{
    public class DisposableTests
    {
        private class Counted : Disposable
        {
            public int Initializations, Disposals;

            protected override void InitializeObject()
            {
                Initializations++;
            }

            protected override void DisposeObject()
            {
                Disposals++;
            }
        }

        [Fact]
        public void InitializeAndDisposeRunOnceEachUntilTheOtherRuns()
        {
            Counted counted = new Counted();

            counted.Initialize();
            counted.Initialize();
            Assert.True(counted.Initialized);
            Assert.Equal(1, counted.Initializations);

            // ReInitialize disposes and then initializes again, leaving the object initialized and
            // not disposed.
            counted.ReInitialize();
            Assert.Equal(2, counted.Initializations);
            Assert.Equal(1, counted.Disposals);
            Assert.False(counted.Disposed);

            counted.Dispose();
            // The second Dispose does nothing: Disposals goes from the 1 left by ReInitialize to
            // 2, not 3.
            counted.Dispose();
            Assert.True(counted.Disposed);
            Assert.False(counted.Initialized);
            Assert.Equal(2, counted.Disposals);
        }

        [Fact]
        public void ApplicationManagerRunsFromConstructionUntilDisposal()
        {
            Logger logger = new Logger();
            ApplicationManager manager = new ApplicationManager("name", "directory", logger);

            // These members are static, so they show the last manager made; this is why the game's
            // tests run one at a time.
            Assert.True(ApplicationManager.IsRunning);
            Assert.Same(logger, ApplicationManager.Logger);
            Assert.Equal("directory", ApplicationManager.ApplicationDirectory);

            manager.Dispose();
            Assert.False(ApplicationManager.IsRunning);
        }
    }
}
