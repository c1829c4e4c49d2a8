namespace TitanTale
{
    /// <summary>
    /// The desktop start: the game in a window, with the mouse and Escape standing in for the
    /// Android device's touchscreen and back key.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (TitanTale game = new TitanTale())
            {
                Stubs.TouchScreen.Attach(game);
                Stubs.BackKey.Attach();
                game.Run();
            }
        }
    }
}
