/*
 * Tracks a rage meter for one owner unit and, once it reaches RageMax, temporarily boosts that
 * unit. Update must run once per frame: it adds rage while the owner attacks or whenever its
 * health differs from the last frame, lets CheckRage trigger the boost, then advances the enraged
 * time. Entering rage first saves the owner's damage and attack speed, then changes them. Reset
 * writes the saved values back and empties the meter.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;
using TitanTale.Effects;

namespace TitanTale.UnitClasses.Abilities
{
    class Berzerk
    {
        //assigned from instantiation
        Unit owner;

        //rises while attacking and whenever health changes
        float rageLevel;

        //defaulted to 10
        float rageMax = 10;

        //as long as ragelevel > ragemax, else false...if true, apply damage boost, and speed boost
        bool enraged;

        //time spent enraged
        float rageTimer;

        //how long to be enraged
        float rageDuration = 10;

        int rageIncrement = 1;

        float damageMultiplier = 1.5f;

        float speedMultiplier = 1.5f;

        float attackSpeedIncrease = 0.5f;

        /// <summary>
        /// Starts at 0, so the first Update on a unit whose health is not 0 counts as a health
        /// change and adds one rage.
        /// </summary>
        float lastHealth;

        Damage storedDamage = new Damage();

        float alpha;


        public Unit Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public float RageLevel
        {
            get { return rageLevel; }
            set { rageLevel = value; }
        }

        public float RageMax
        {
            get { return rageMax; }
            set { rageMax = value; }
        }

        public bool Enraged
        {
            get { return enraged; }
            set { enraged = value; }
        }

        public float RageTimer
        {
            get { return rageTimer; }
            set { rageTimer = value; }
        }

        public float RageDuration
        {
            get { return rageDuration; }
            set { rageDuration = value; }
        }


        private struct Damage
        {
            public float min;
            public float max;
            public float attackSpeed;
        }

        public Berzerk(Unit owner)
        {
            this.owner = owner;
        }

        public Berzerk(Unit owner, float attackIncrease)
        {
            this.owner = owner;
            this.attackSpeedIncrease = attackIncrease;
        }

        public void Update (GameTime gameTime, List<Unit> units)
        {
            if (owner.active == Unit.ActiveState.Attack)
            {
                // Counted per frame, not per second. At 60 fps attacking adds 0.3 rage a second,
                // about 33 seconds to go from 0 to the default max of 10.
                rageLevel += rageIncrement * 0.005f;
            }

            //taken damage = +1 adrenaline
            if (owner.Health != lastHealth) 
            {
                // Any change counts, healing as well as damage.
                rageLevel += rageIncrement;
            }

            // CheckRage runs before the timer update, and lastHealth is saved last so the next
            // frame compares against this one.
            CheckRage();

            UpdateRageTimer(gameTime);

            lastHealth = owner.Health;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(TextureLibrary.Instance.Berserk, owner.Position - new Vector2(35 * TitanTale.ScaleSize.X, (owner.animation.ImageHeight/2) + 5 * TitanTale.ScaleSize.Y), null, Color.White, 0, new Vector2(TextureLibrary.Instance.Berserk.Width / 2, TextureLibrary.Instance.Berserk.Height), TitanTale.ScaleSize, SpriteEffects.None, 0);
        }

        public void UpdateRageTimer (GameTime gameTime)
        {
            if (enraged)
            {
                rageTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (rageTimer > rageDuration)
                    Reset();
            }
        }

        private void CheckRage()
        {
            // The enraged check keeps the boost from stacking. Rage keeps rising while enraged but
            // does nothing until Reset.
            if (rageLevel >= rageMax && enraged == false)
            {
                enraged = true;

                // Runs before ApplyBerzerk so the saved values are the unboosted ones.
                StoreDamage();

                ApplyBerzerk();
            }
        }

        private void StoreDamage ()
        {
            storedDamage.min = owner.MinDamage;
            storedDamage.max = owner.MaxDamage;
            storedDamage.attackSpeed = owner.AttackSpeed;
        }

        private void ApplyBerzerk()
        {
            owner.MinDamage *= damageMultiplier;
            owner.MaxDamage *= damageMultiplier;
            owner.AttackSpeed -= attackSpeedIncrease;
            owner.ApplyMovementBuff(rageDuration, speedMultiplier);

            //enable color effect
            owner.berzerkFlag = true;
        }

        public void Reset()
        {
            rageLevel = 0;
            enraged = false;
            rageTimer = 0;

            // Writes back the absolute saved values, so any other change to these stats made while
            // enraged is lost. The movement buff is not undone here.
            owner.MinDamage = storedDamage.min;
            owner.MaxDamage = storedDamage.max;
            owner.AttackSpeed = storedDamage.attackSpeed;

            //disable color effect
            owner.berzerkFlag = false;
        }
        
    }
}
