namespace TitanTale.Enums
{
    /// <summary>
    /// The god powers, as slots of GameController.powers.
    /// </summary>
    public enum Abilities
    {
        Rage, HealingRain, Storm, Frienzy
    }
}
