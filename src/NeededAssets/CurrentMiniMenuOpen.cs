/*
 * Enumerates which mini menu is open; None is the zero default.
 */
namespace TitanTale.NeededAssets
{
    internal enum currentMiniMenuOpen
    {
        None, SwordGuy, ArrowGuy, HorseGuy, Rocky, Hero
    }
}
