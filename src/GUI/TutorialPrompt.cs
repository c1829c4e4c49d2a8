/*
 * A yes-or-no tutorial prompt that reuses Prompt's drawing and input but records the answer in
 * choice instead of acting on it. The owner polls choice, which starts at None.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using TitanTale.NeededAssets;

namespace TitanTale.GUI
{
    class TutorialPrompt : Prompt
    {
        public Choice choice;

        public TutorialPrompt(object owner = null) : base(owner)
        {
            promptTexture = TextureLibrary.Instance.TutorialPrompt;
            promptButtons = new InvisibleButton[2];

            // Two 100 by 100 scaled tap areas at x 230 and x 630, both at y 350, with this prompt
            // as the object their handlers are looked up on.
            promptButtons[0] = new InvisibleButton(new Rectangle((int)(230 * TitanTale.ScaleSize.X), (int)(350 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "PromptYes", this, false);
            promptButtons[1] = new InvisibleButton(new Rectangle((int)(630 * TitanTale.ScaleSize.X), (int)(350 * TitanTale.ScaleSize.Y), (int)(100 * TitanTale.ScaleSize.X), (int)(100 * TitanTale.ScaleSize.Y)), "PromptNo", this, false);

            //choice
            choice = Choice.None;

            this.owner = owner;
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }

        /// <summary>
        /// Yes and No stay set once chosen; nothing here resets choice to None.
        /// </summary>
        protected override void PromptConfirm()
        {
            choice = Choice.Yes;
        }
        protected override void PromptOut()
        {
            choice = Choice.No;
        }

        public enum Choice
        {
            Yes,
            No,
            None,
        }
    }
}
