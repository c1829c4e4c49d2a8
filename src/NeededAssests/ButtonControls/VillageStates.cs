/*
 * Enumerates village states; None is first and so the default value.
 */
namespace TitanTale.NeededAssests.ButtonControls
{
    public enum VillageStates
    {
        None, Population, Workers, BlackSmith, Barracks, Temple
    }
}
