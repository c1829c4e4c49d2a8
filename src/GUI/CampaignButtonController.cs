/*
 * Maps a campaign level number to a set of per-button values held in ActiveButtons, one int for
 * the main button and one for each unit type including the hero. GetButtons sends levels 1 to 16
 * to one private table method each. The tables use 0, 1, 2, 3 and the field all, which is 10. Any
 * other index, such as 0 or 17, matches no case and returns a struct with every field 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TitanTale.GUI
{
    class CampaignButtonController
    {
        /// <summary>
        /// A value type, so each call returns its own copy, and any field left out of an
        /// initializer is 0.
        /// </summary>
        public struct ActiveButtons
        {
            public int main;
            public int sword;
            public int spear;
            public int arrow;
            public int crossbow;
            public int horse;
            public int arrowHorse;
            public int rocky;
            public int hero;
        }
        #region Properties
        /// <summary>
        /// Shared by every table below; it is an instance field, not a constant, so each table
        /// reads its current value when called.
        /// </summary>
        int all = 10;

        #endregion

        #region Public Methods
        public CampaignButtonController()
        {
        }

        /// <summary>
        /// Example: GetButtons(3) returns main 3, sword 2, spear 10, arrow 1, crossbow 10, horse 1,
        /// arrowHorse 0, rocky 10, hero 1.
        /// </summary>
        public ActiveButtons GetButtons(int index)
        {
            // This default is what an unmatched index returns, so an out-of-range level gives all
            // zeros instead of throwing.
            ActiveButtons activeButtons = new ActiveButtons();
            switch (index)
            {
                case 1: activeButtons = Level1();
                    break;
                case 2: activeButtons = Level2();
                    break;
                case 3: activeButtons = Level3();
                    break;
                case 4: activeButtons = Level4();
                    break;
                case 5: activeButtons = Level5();
                    break;
                case 6: activeButtons = Level6();
                    break;
                case 7: activeButtons = Level7();
                    break;
                case 8: activeButtons = Level8();
                    break;
                case 9: activeButtons = Level9();
                    break;
                case 10: activeButtons = Level10();
                    break;
                case 11: activeButtons = Level11();
                    break;
                case 12: activeButtons = Level12();
                    break;
                case 13: activeButtons = Level13();
                    break;
                case 14: activeButtons = level14();
                    break;
                case 15: activeButtons = level15();
                    break;
                case 16: activeButtons = level16();
                    break;
            }
            return activeButtons;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This is the only level with main at 2; spear, crossbow and arrowHorse are at all, while
        /// horse and rocky are 0.
        /// </summary>
        private ActiveButtons Level1()
        {
            return new ActiveButtons()
            {
                main = 2,
                sword = 1,
                spear = all,
                arrow = 1,
                crossbow = all,
                horse = 0,
                arrowHorse = all,
                rocky = 0,
                hero = 1,
            };
        }

        /// <summary>
        /// Compared with level 1: main rises to 3, spear drops to 1, crossbow and arrowHorse drop
        /// to 0, horse becomes 1 and rocky becomes all.
        /// </summary>
        private ActiveButtons Level2()
        {
            return new ActiveButtons()
            {
                main = 3,
                sword = 1,
                spear = 1,
                arrow = 1,
                crossbow = 0,
                horse = 1,
                arrowHorse = 0,
                rocky = all,
                hero = 1,
            };
        }

        /// <summary>
        /// Level 2 with sword at 2 and spear and crossbow back at all.
        /// </summary>
        private ActiveButtons Level3()
        {
            return new ActiveButtons()
            {
                main = 3,
                sword = 2,
                spear = all,
                arrow = 1,
                crossbow = all,
                horse = 1,
                arrowHorse = 0,
                rocky = all,
                hero = 1,
            };
        }

        /// <summary>
        /// Level 3 with spear at 1 and crossbow and rocky at 0.
        /// </summary>
        private ActiveButtons Level4()
        {
            return new ActiveButtons()
            {
                main = 3,
                sword = 2,
                spear = 1,
                arrow = 1,
                crossbow = 0,
                horse = 1,
                arrowHorse = 0,
                rocky = 0,
                hero = 1,
            };
        }

        /// <summary>
        /// Level 4 with arrow raised to 2.
        /// </summary>
        private ActiveButtons Level5()
        {
            return new ActiveButtons()
            {
                main = 3,
                sword = 2,
                spear = 1,
                arrow = 2,
                crossbow = 0,
                horse = 1,
                arrowHorse = 0,
                rocky = 0,
                hero = 1,
            };
        }

        /// <summary>
        /// Same values as level 5.
        /// </summary>
        private ActiveButtons Level6()
        {
            return new ActiveButtons()
            {
                main = 3,
                sword = 2,
                spear = 1,
                arrow = 2,
                crossbow = 0,
                horse = 1,
                arrowHorse = 0,
                rocky = 0,
                hero = 1,
            };
        }

        /// <summary>
        /// Level 6 with main and sword at all, horse at 2 and rocky at 1.
        /// </summary>
        private ActiveButtons Level7()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = 2,
                crossbow = 0,
                horse = 2,
                arrowHorse = 0,
                rocky = 1,
                hero = 1,
            };
        }

        /// <summary>
        /// Same values as level 7.
        /// </summary>
        private ActiveButtons Level8()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = 2,
                crossbow = 0,
                horse = 2,
                arrowHorse = 0,
                rocky = 1,
                hero = 1,
            };
        }

        /// <summary>
        /// Level 8 with hero raised to all.
        /// </summary>
        private ActiveButtons Level9()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = 2,
                crossbow = 0,
                horse = 2,
                arrowHorse = 0,
                rocky = 1,
                hero = all,
            };
        }

        /// <summary>
        /// Level 9 with arrow raised to all.
        /// </summary>
        private ActiveButtons Level10()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = all,
                crossbow = 0,
                horse = 2,
                arrowHorse = 0,
                rocky = 1,
                hero = all,
            };
        }

        /// <summary>
        /// Level 10 with horse and rocky at all; from here on, spear (1), crossbow (0) and
        /// arrowHorse (0) are the only fields below all until level 15.
        /// </summary>
        private ActiveButtons Level11()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = all,
                crossbow = 0,
                horse = all,
                arrowHorse = 0,
                rocky = all,
                hero = all,
            };
        }

        /// <summary>
        /// Same values as level 11.
        /// </summary>
        private ActiveButtons Level12()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = all,
                crossbow = 0,
                horse = all,
                arrowHorse = 0,
                rocky = all,
                hero = all,
            };
        }

        /// <summary>
        /// Same values as level 11.
        /// </summary>
        private ActiveButtons Level13()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = all,
                crossbow = 0,
                horse = all,
                arrowHorse = 0,
                rocky = all,
                hero = all,
            };
        }

        /// <summary>
        /// Same values as level 11.
        /// </summary>
        private ActiveButtons level14()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = 1,
                arrow = all,
                crossbow = 0,
                horse = all,
                arrowHorse = 0,
                rocky = all,
                hero = all,
            };
        }

        /// <summary>
        /// Every field at all.
        /// </summary>
        private ActiveButtons level15()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = all,
                arrow = all,
                crossbow = all,
                horse = all,
                arrowHorse = all,
                rocky = all,
                hero = all,
            };
        }

        /// <summary>
        /// Same values as level 15.
        /// </summary>
        private ActiveButtons level16()
        {
            return new ActiveButtons()
            {
                main = all,
                sword = all,
                spear = all,
                arrow = all,
                crossbow = all,
                horse = all,
                arrowHorse = all,
                rocky = all,
                hero = all,
            };
        }
        #endregion
    }
}
