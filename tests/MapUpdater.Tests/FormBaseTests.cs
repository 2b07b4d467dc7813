/*
 * Checks FormBase's next-screen value: it starts as INIT, a later SetNextScreen replaces an
 * earlier one, and GetNextScreen hands it out once before falling back to INIT.
 */
using MapUpdater.forms;
using Xunit;

namespace MapUpdater.Tests
{
    // The next-screen mailbox that MainForm polls every tick.
    public class FormBaseTests
    {
        [Fact]
        public void NextScreenIsGivenOnceThenInit()
        {
            using (FormBase form = new FormBase())
            {
                Assert.Equal("INIT", form.GetNextScreen());
                form.SetNextScreen("S231");
                form.SetNextScreen("PREV");
                Assert.Equal("PREV", form.GetNextScreen());
                Assert.Equal("INIT", form.GetNextScreen());
            }
        }
    }
}
