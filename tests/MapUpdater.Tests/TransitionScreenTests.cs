/*
 * Each theory feeds a server return code, or a status and code pair, to one TransitionScreen
 * method and asserts the screen name it returns. The same code often maps to different screens in
 * different methods, so each method's table is checked on its own. Changing a mapping means
 * editing the matching InlineData row.
 */
using MapUpdater.common;
using Xunit;

namespace MapUpdater.Tests
{
    // Return-code-to-screen rules of the server calls: one case per branch.
    public class TransitionScreenTests
    {
        /// <summary>
        /// "e0100000" maps to INIT in every single-code method tested here.
        /// </summary>
        [Theory]
        [InlineData("e0100000", "INIT")]
        [InlineData("e0118001", "S105")]
        [InlineData("e0119001", "S106")]
        public void GetDefineCodes(string code, string screen)
        {
            Assert.Equal(screen, TransitionScreen.GetNextScreen1(code));
        }

        [Theory]
        [InlineData("e0100000", "INIT")]
        [InlineData("e0118001", "S205")]
        [InlineData("e0119008", "S305")]
        [InlineData("e0119020", "S302")]
        [InlineData("e0119103", "S304")]
        [InlineData("e0119108", "S303")]
        [InlineData("e0119101", "S204")]
        [InlineData("e0119105", "S308")]
        [InlineData("e0119007", "S206")]
        [InlineData("", "S206")]
        public void CheckVersionCodes(string code, string screen)
        {
            // The empty code and e0119007 both lead to S206, so a missing return code must give
            // that screen rather than throw.
            Assert.Equal(screen, TransitionScreen.GetNextScreen4(code));
        }

        /// <summary>
        /// e0118001 gives S105 from GetNextScreen1, S205 from GetNextScreen4 and S602 here.
        /// </summary>
        [Theory]
        [InlineData("e0100000", "INIT")]
        [InlineData("e0118001", "S602")]
        [InlineData("e0119104", "S605")]
        [InlineData("e0119103", "S606")]
        [InlineData("e0119108", "S607")]
        [InlineData("e0119020", "S603")]
        public void CompleteNoticeCodes(string code, string screen)
        {
            Assert.Equal(screen, TransitionScreen.GetNextScreen7(code));
        }

        /// <summary>
        /// Status "1" appears only with "00000" and yields INIT. With status "0" the code decides:
        /// N9201 and N9209 both give S301, and Z9001 gives S206.
        /// </summary>
        [Theory]
        [InlineData("1", "00000", "INIT")]
        [InlineData("0", "00000", "S206")]
        [InlineData("0", "N9201", "S301")]
        [InlineData("0", "N9209", "S301")]
        [InlineData("0", "N9202", "S306")]
        [InlineData("0", "N9206", "S307")]
        [InlineData("0", "N8001", "S205")]
        [InlineData("0", "Z9001", "S206")]
        public void AuthUserCodes(string status, string code, string screen)
        {
            Assert.Equal(screen, TransitionScreen.GetNextScreenNC2(status, code));
        }

        /// <summary>
        /// These codes map differently than in GetNextScreenNC2: Z9001 gives S305 and N9201 gives
        /// S206, so the two tables cannot share one mapping.
        /// </summary>
        [Theory]
        [InlineData("1", "00000", "INIT")]
        [InlineData("0", "Z9001", "S305")]
        [InlineData("0", "N9101", "S302")]
        [InlineData("0", "N9102", "S303")]
        [InlineData("0", "Z8001", "S205")]
        [InlineData("0", "N9201", "S206")]
        public void GetURLCodes(string status, string code, string screen)
        {
            Assert.Equal(screen, TransitionScreen.GetNextScreenNC1(status, code));
        }
    }
}
