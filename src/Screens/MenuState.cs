/*
 * Enumerates menu screens; MenuScreen is first and so the default.
 */
namespace TitanTale.Screens
{
    public enum MenuState
    {
        MenuScreen, Arcade, ArcadeTutorial, CampaginSelection, Credits, HowTo, Settings, Stats
    }
}
