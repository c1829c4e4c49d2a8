/*
 * Enumerates main menu screen states; Story is the zero default value.
 */
namespace TitanTale.Screens.MainMenuScreens
{
    public enum State
    {
        Story, Game, Summery, EndGame
    }
}
