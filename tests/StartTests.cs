/*
 * Starts the game through a shared fixture and checks the startup path: the screens passed
 * through, each loading-bar value, and then the menu state and the song that is playing.
 */
using System.Linq;
using Microsoft.Xna.Framework.Media;
using TitanTale.NeededAssets;
using TitanTale.Screens;
using Xunit;

namespace TitanTale.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel.
    /// </summary>
    [Collection("game")]
    public class StartTests
    {
        private readonly GameFixture game;

        public StartTests(GameFixture game)
        {
            this.game = game;
        }

        [Fact]
        public void SplashThenEveryLoadingStageThenTheMenuWithItsMusic()
        {
            game.Start();

            // Distinct keeps only the first appearance of each screen, so only the order of
            // screens is checked.
            Assert.Equal(new[] { "SplashScreen", "LoadingScreen", "MainMenu" }, game.StartScreens.Distinct());
            // Every stage of the loader runs and the bar only fills.
            Assert.Equal(new[] { .1f, .15f, .2f, .25f, .3f, .4f, .45f, .5f, .55f, .6f, .65f, .7f, .75f, .8f, .9f, 1f }, game.LoadingBar.Where(p => p > 0).Distinct());
            Assert.Equal(MenuState.MenuScreen, game.On(() => game.Menu.GetCurrentState()));
            Assert.Equal(SoundLibrary.MenuBackGroundMusic.Name, game.On(() => SoundManager.ActiveSong()));
        }
    }
}
