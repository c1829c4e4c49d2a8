/*
 * Holds three static string-to-int dictionaries, for wins, losses and tutorials.
 */
using System.Collections.Generic;

internal class WinLossAction
{
    internal static Dictionary<string, int> winDictionary;
    internal static Dictionary<string, int> lossDictionary;
    internal static Dictionary<string, int> tutorialDictionary;
}
