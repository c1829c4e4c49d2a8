/*
 * Enumerates campaign states; Map is first, so it is the default.
 */
namespace TitanTale.NeededAssests
{
    public enum CampaignState
    {
        Map, Tutorial, ChapterInfo, Game, Difficulty, Other
    }
}
