/*
 * Converts a game's outcome into a star count for the campaign score.
 */
using System;

namespace TitanTale.ArcadeScore.CampaignScore
{
	class StarScore
	{
		private int difficulty;

		public StarScore(int difficulty)
		{
			this.difficulty = difficulty;
		}

		/// <summary>
		/// A win gives one more star than the difficulty for difficulties 0 to 2, so difficulty 2
		/// gives 3; a loss or any other difficulty gives 0.
		/// </summary>
		public int GetStarCount(Boolean victor)
		{
            int count = 0;

			if (victor == true)
			{
                switch (difficulty)
                {
                    case 0:
                        count = 1;
                        break;

                    case 1:
                        count = 2;
                        break;

                    case 2:
                        count = 3;
                        break;
                }
			}

            return count;
		}
	}
}
