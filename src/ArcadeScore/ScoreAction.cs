/*
 * Names four action kinds, Spawn, Kill, Upgrade and Power, for arcade scoring.
 */
namespace TitanTale.ArcadeScore
{
    public enum ScoreAction
    {
        Spawn, Kill, Upgrade, Power
    }
}
