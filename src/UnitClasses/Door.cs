/*
 * Runs one wall gate, placed on the player side when Movement is positive and on the enemy side
 * otherwise. Each Update moves it with the camera, aims enemies at its front edge, marks it Dead
 * once Health reaches zero, and lowers or lifts the gate. The gate lifts while a friendly unit
 * stands near it and drops back when none does. Drawing is split in two: Draw paints the wall,
 * gate and back piece, and DrawOtherHalf paints the front piece at layer depth 1 plus the damage
 * numbers. This lets the caller draw other sprites between the two calls.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TitanTale.NeededAssets;


namespace TitanTale.UnitClasses
{
    /// <summary>
    /// Obstacle for enemies that can be destroyed by attacking.
    /// Once a certain number of attacks the route to the enemy base opens for enemies
    /// </summary>
    class Door : Unit
    {
        #region Fields

        // Door position
        internal static Vector2 playerDoorPosition = new Vector2(-40, -60) * TitanTale.ScaleSize;
        /// <summary>
        /// The enemy door sits 3053 scaled units to the right and shares the player door's Y, so
        /// both gates line up on one horizontal band.
        /// </summary>
        internal static Vector2 enemyDoorPosition = new Vector2(3053 * TitanTale.ScaleSize.X, playerDoorPosition.Y);
        // Where the enemies spawn
        internal static float spawnHeight = 440 * TitanTale.ScaleSize.Y;

        // Used to offset the door to create an opening
        Vector2 gatePosition;
        /// <summary>
        /// Scaled width of the left front sprite. Adding it to Position gives the right edge of the
        /// player door's front piece, which the player-side back piece and the target point both
        /// use.
        /// </summary>
        Vector2 FrontDifference()
        {
            return new Vector2(TextureLibrary.Instance.DoorLeftFront.Width * TitanTale.ScaleSize.X, 0);
        }

        /// <summary>
        /// Scaled width of the right back sprite. The enemy side subtracts it because its sprites
        /// are drawn mirrored and extend to the left of Position.
        /// </summary>
        Vector2 EnemyFrontDifference()
        {
            return new Vector2(TextureLibrary.Instance.DoorRightBack.Width * TitanTale.ScaleSize.X, 0);
        }

        /// <summary>
        /// Reset to true at the start of each gate step; only the friendly-unit check in Update can
        /// clear it.
        /// </summary>
        bool closed = true; // Is the door closed?
        // Max offset it can lift
        static Vector2 gateMaxOffset = new Vector2(0, -300) * TitanTale.ScaleSize;
        /// <summary>
        /// Vertical lift of the gate: 0 is fully down and gateMaxOffset.Y (-300 scaled) is fully
        /// up. Each bound is checked before a step is applied, so the offset can pass a bound by at
        /// most one frame's step.
        /// </summary>
        Vector2 gateOffset = new Vector2(0, 0) * TitanTale.ScaleSize;
        // Lifting speed
        static Vector2 gateSpeed = new Vector2(0, 200) * TitanTale.ScaleSize;

        #endregion

        #region Initialization
        /// <summary>
        /// Constructor of the Door class
        /// </summary>
        /// <param name="stats">Struct that contains all the properties the door will need</param>
        public Door(UnitStats.Stats stats)
        {
            // The stats struct supplies the texture and every combat value; the texture must be
            // set before the animation and health bar are built from it.
            texture = stats.texture;

            ScaleSize = stats.scale;

            animationInfo = AnimationLibrary.Door();
            animation = new Animation(texture, animationInfo);
            animationPlayer.Play(
                animation,
                false,
                false);

            Movement = stats.movement;
            AttackSpeed = stats.attackSpeed;
            AttackRange = stats.attackRange;
            Health = stats.health;
            MinDamage = stats.minDamage;
            MaxDamage = stats.maxDamage;
            Armor = stats.armor;

            // The sign of Movement selects the side: positive gives the player door, zero or
            // negative gives the enemy door. Draw, DrawOtherHalf and DoorUpdatePoint branch on the
            // same test.
            if (Movement > 0)
                TruePosition = playerDoorPosition + TitanTale.WorldPosition;
            else
                TruePosition = enemyDoorPosition + TitanTale.WorldPosition;

            // Position starts equal to TruePosition; FixPosition then shifts it for the camera on
            // each Update.
            Position = TruePosition;
            active = ActiveState.Follow;

            Name = stats.name;

            // TargetPoint starts at TruePosition, but Update replaces it with DoorUpdatePoint on
            // every frame.
            TargetOffset = texture.Width / 2;
            TargetPoint = TruePosition;

            ImmuneToKnockBack = true;
            // HealthBar mirrors the X of this offset for a non-positive Movement. Its Update later
            // replaces the position with a fixed screen point for each side.
            healthBar = new HealthBar(this, new Vector2(100 * TitanTale.ScaleSize.X, 160 * TitanTale.ScaleSize.Y));

        }
        #endregion

        #region Update
        /// <summary>
        /// Updating this unit, this calls other upidate methods
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="units"></param>
        internal void Update(GameTime gameTime, List<Unit> units, List<Unit> friendlyUnits)
        {
            // Frame time in seconds, so the gate moves gateSpeed per second whatever the frame
            // rate.
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Correct position for camera-movement
            FixPosition();

            // Computed after FixPosition so the target follows the camera-corrected Position, not
            // the stale one.
            TargetPoint = DoorUpdatePoint();

            UpdateDamageTakenGUI(gameTime);

            // CHeck wether the door has been destroyed
            if (Health <= 0)
                active = ActiveState.Dead;

            // Update effect on the healthbar if necessary
            if (healthBar != null)
                healthBar.Update(gameTime);

            // The loop starts at index 1, so element 0 of friendlyUnits never opens the gate, and
            // it stops at the first match. A unit counts if it is within 150 scaled units to the
            // left or 180 to the right. Example: with ScaleSize.X = 1 and the door at X = 500, a
            // unit at X = 350 to 680 opens it.
            closed = true;
            // Check if a soldier is in front of the door
            if (closed)
                for (int i = 1; i < friendlyUnits.Count && closed; i++)
                    if (friendlyUnits[i].TruePosition.X >= TruePosition.X - 150 * TitanTale.ScaleSize.X
                        && friendlyUnits[i].TruePosition.X <= TruePosition.X + 180 * TitanTale.ScaleSize.X)
                        closed = false;

            // Raise the door if necessary
            if (closed)
            {
                // Closed: move the offset back toward 0. Example: with ScaleSize.Y = 1 and a 1/60
                // s frame, it moves about 3.33 units, so a fully raised gate takes about 1.5 s to
                // close.
                if (gateOffset.Y < 0)
                    gateOffset.Y += gateSpeed.Y * elapsed;
            }
            else
            {
                // Open: lift toward gateMaxOffset.Y at the same speed.
                if (gateOffset.Y > gateMaxOffset.Y)
                    gateOffset.Y -= gateSpeed.Y * elapsed;
            }

            // Derived from Position rather than TruePosition, so the gate stays attached to the
            // camera-adjusted wall.
            gatePosition = Position + gateOffset;

        }
        #endregion

        #region Draw

        /// <summary>
        /// Back layer at depth 0. The wall is always drawn, the gate only while alive, and the back
        /// piece swaps to its dead texture after death. The player side draws unflipped with the
        /// wall 30 scaled units left of Position. The enemy side flips every sprite and shifts it
        /// left by EnemyFrontDifference.
        /// </summary>
        internal override void Draw(SpriteBatch spriteBatch)
        {
            if (Movement > 0)
            {
                spriteBatch.Draw(
                    TextureLibrary.Instance.DoorWall, 
                    Position - new Vector2(30 * TitanTale.ScaleSize.X, 0), 
                    null,
                    Color.White,
                    0f,
                    Vector2.Zero,
                    TitanTale.ScaleSize,
                    SpriteEffects.None,
                    0f);

                if (!GetDeathState())
                    spriteBatch.Draw(
                       TextureLibrary.Instance.DoorGate,
                       gatePosition,
                       null,
                       Color.White,
                       0f,
                       Vector2.Zero,
                       TitanTale.ScaleSize,
                       SpriteEffects.None,
                       0f);
                if (!GetDeathState())
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DoorLeftBack,
                        Position + FrontDifference(),
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.None,
                        0f);
                else
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DeadDoorLeftBack,
                        Position + FrontDifference(),
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.None,
                        0f);
            }
            else
            {
                spriteBatch.Draw(
                     TextureLibrary.Instance.DoorWall,
                     Position - EnemyFrontDifference(),
                     null,
                     Color.White,
                     0f,
                     Vector2.Zero,
                     TitanTale.ScaleSize,
                     SpriteEffects.FlipHorizontally,
                     0f);

                if (!GetDeathState())
                    spriteBatch.Draw(
                       TextureLibrary.Instance.DoorGate,
                       gatePosition - EnemyFrontDifference(),
                       null,
                       Color.White,
                       0f,
                       Vector2.Zero,
                       TitanTale.ScaleSize,
                       SpriteEffects.FlipHorizontally,
                       0f);

                if (!GetDeathState())
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DoorRightBack,
                        Position - EnemyFrontDifference(),
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.FlipHorizontally,
                        0f);
                else
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DeadDoorRightBack,
                        Position - EnemyFrontDifference(),
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.FlipHorizontally,
                        0f);
            }
        }

        /// <summary>
        /// Front layer at depth 1, drawn at Position on both sides, with the live or dead texture
        /// chosen by GetDeathState. Any queued damage numbers are drawn on top.
        /// </summary>
        public void DrawOtherHalf(SpriteBatch spriteBatch)
        {
            if (Movement > 0)
            {
                if (!GetDeathState())
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DoorLeftFront,
                        Position,
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.None,
                        1f);
                else
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DeadDoorLeftFront,
                        Position,
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.None,
                        1f);
            }
            else
            {
                if (!GetDeathState())
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DoorRightFront,
                        Position,
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.FlipHorizontally,
                        1f);
                else
                    spriteBatch.Draw(
                        TextureLibrary.Instance.DeadDoorRightFront,
                        Position,
                        null,
                        Color.White,
                        0f,
                        Vector2.Zero,
                        TitanTale.ScaleSize,
                        SpriteEffects.FlipHorizontally,
                        1f);
            }

            if (hitTakenGUI.Count > 0)
                foreach (var numberGUI in hitTakenGUI)
                    numberGUI.Draw(Position, spriteBatch);
        }
        #endregion

        /// <summary>
        /// The point enemies aim at: the right edge of the player door's front piece, or the left
        /// edge of the enemy door's mirrored back piece.
        /// </summary>
        internal Vector2 DoorUpdatePoint()
        {
            return Movement > 0 ? Position + FrontDifference() : Position - EnemyFrontDifference();
        }
        /// <summary>
        /// HealthBar reads this to widen its side margins by 1.5 and to take its door drawing path.
        /// </summary>
        public override bool IsDoor()
        {
            return true;
        }
        /// <summary>
        /// The bar is drawn separately from the door layers, so the caller decides its draw order.
        /// </summary>
        public void DrawDoorHealthBar(SpriteBatch spriteBatch)
        {
            if (healthBar != null) healthBar.Draw(spriteBatch);
        }

        #region UpdateTutorial

        /// <summary>
        /// Same steps as Update, minus the friendly-unit scan. closed stays true, so the gate can
        /// only settle down or stay down.
        /// </summary>
        internal void UpdateTutorial(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Correct position for camera-movement
            FixPosition();

            TargetPoint = DoorUpdatePoint();

            UpdateDamageTakenGUI(gameTime);
            // CHeck wether the door has been destroyed
            if (Health <= 0)
                active = ActiveState.Dead;

            // Update effect on the healthbar if necessary
            if (healthBar != null)
                healthBar.Update(gameTime);

            // Nothing below clears this, so only the closed branch runs in this mode.
            closed = true;

            // Raise the door if necessary
            if (closed)
            {
                if (gateOffset.Y < 0)
                    gateOffset.Y += gateSpeed.Y * elapsed;
            }
            else
            {
                if (gateOffset.Y > gateMaxOffset.Y)
                    gateOffset.Y -= gateSpeed.Y * elapsed;
            }

            gatePosition = Position + gateOffset;
            

        }
        #endregion
    }
}
