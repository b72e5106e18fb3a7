/*
 * Second player character, steered either by the keyboard controller or, when
 * Global.IsPlayerTwoActive is false, by a simple chase routine. In AI mode Update cycles through
 * three steps: it scans for the nearest Player, walks straight along the angle GetDirection
 * computed, and holds a shooting pose once within 20 pixels, rescanning about every 30 updates. In
 * player mode PressKeysForAnimation picks walk animations and facing flags and fires Bullets once
 * the airdrop is collected, while BasicMovement does the actual motion. The static
 * isSpritemapChanged flag makes Update rebuild the spritemap before anything else touches it.
 */
using PlushieUnicorn.Utilities;
using System;
using System.Collections.Generic;
using Otter;

namespace PlushieUnicorn.entities
{
    public class Player2 : Entity
    {
        Spritemap<string> _spriteMap;

        /// <summary>
        /// Static, so shared by every Player2; whichever instance reloads first clears it for all
        /// of them.
        /// </summary>
        public static bool canPlayerCollide = true, isSpritemapChanged = true;

        // Helpers for animations handling
        bool _hMove = true, _vMove = true;

        // Setup For Movement

        BasicMovement movement = new BasicMovement(400, 400, 400);

        //needed for character movement
        const float player2aiSpeedMax = 5f;
        float player2aiSpeed = player2aiSpeedMax;

        bool isFirstHit = true;
        bool isSeekingTarget = true;
        /// <summary>
        /// Search radius for ScanAllTargets: a Player counts only at or below this distance. It
        /// starts at 3650 and is reset to 1670 on every rescan.
        /// </summary>
        float closestDistanceItem = 3650;
        Entity closestItem;
        /// <summary>
        /// Points from the target back toward this entity, normalized by GetDirection to 0 to 2π.
        /// </summary>
        double angleInRadians = 1;
        bool isHittingTarget = false;
        // Main constructor for this class
        public Player2(float x, float y)
        {
            X = x;
            Y = y;

            // Setup hitbox
            SetHitbox(8, 10, (int)Global.Type.PLAYER2);
            Collider.X = -3;
            Collider.Y = 6;

            // Set input for movement, we use 
            // the ready-made arrow keys here
            // which allow to use arrow keys 
            // and WASD all at once, you can
            // clear Axis and add any other key for that
            Axis axis = Axis.CreateArrowKeys();
            // NOTE:    Use movement.Axis = null to disable 
            //          automatic input

            // Attach axis as movement axis
            movement.Axis = axis;

            movement.Collider = Collider;

            // Start colliding with Type 2 (walls) and Type 3
            movement.AddCollision((int)Global.Type.SOLID, (int)Global.Type.PUNICORN);

            AddComponents(axis, movement);

            //player graphic
            LoadCorrectSpritemap();
            _spriteMap.CenterOrigin();

            movement.Speed = Global.Player2Speed;
        }

        const int ScanTimerMax = 30;
        int scanAgain = ScanTimerMax;
        /// <summary>
        /// Picked once per instance, so each Player2 keeps its own hit interval for its whole life.
        /// </summary>
        int hitTimerMax = Rand.Int(100, 150);
        int hitTimer;
        public override void Update()
        {
            base.Update();

            // Must run before the animation calls below so that they act on the current spritemap.
            if (isSpritemapChanged)
                LoadCorrectSpritemap();

            Controller cn = Global.Player2Session.Controller;

            // Runs when the second player is being controlled by AI.
            if (!Global.IsPlayerTwoActive)
            {
                if (_spriteMap.CurrentAnim != "death")
                {
                    // Scanning and moving never happen in the same update: a successful scan only
                    // sets the angle, and walking starts on the next update.
                    if (isSeekingTarget)
                    {
                        ScanAllTargets();
                    }
                    else if (!AmCloseEnoughToAnythingToShootIt())
                    {
                        player2aiSpeed = player2aiSpeedMax;

                        // Because the angle points from target to self, subtracting moves toward
                        // the target. For example, a target 100 px straight right gives Atan2(0,
                        // -100) = π and cos π = -1, so X rises by 5 each update.
                        X -= player2aiSpeed * (float)Math.Cos(angleInRadians);
                        Y -= player2aiSpeed * (float)Math.Sin(angleInRadians);

                        if (X >= Global.PlayerX)
                            ChangeAnimTo("walkLeft");
                        else
                            ChangeAnimTo("walkRight");

                        isFirstHit = true;
                    }
                    else if (isHittingTarget)
                    {
                        // The timer restarts from hitTimerMax on first contact and whenever it has
                        // counted down to zero; the pose stays shootRight throughout.
                        if (isFirstHit || hitTimer <= 0)
                        {
                            hitTimer = hitTimerMax;
                            isFirstHit = false;
                        }

                        ChangeAnimTo("shootRight");
                        hitTimer--;
                    }

                    // Forces a fresh scan about every 30 updates so the AI follows a moving
                    // Player. Clearing closestItem together with setting isSeekingTarget keeps the
                    // distance check from running on a null target.
                    if (scanAgain <= 0)
                    {
                        isSeekingTarget = true;
                        closestItem = null;
                        closestDistanceItem = 1670;
                        scanAgain = ScanTimerMax;
                    }

                    if (scanAgain > 0)
                        scanAgain--;
                }
            }
            else
            {
                // Only animations, facing and shots are handled here; BasicMovement reads the
                // arrow-key axis on its own.
                PressKeysForAnimation(cn, "walkLeft", "walkRight", "walkUp", "walkDown");

                // These record whether any horizontal or vertical button is held, which
                // StopWalkingAnimations uses to decide when to show a standing frame.
                if (cn.Button("Left").Down)
                    _hMove = true;
                else if (cn.Button("Right").Down)
                    _hMove = true;
                else
                    _hMove = false;

                if (cn.Button("Up").Down)
                    _vMove = true;
                else if (cn.Button("Down").Down)
                    _vMove = true;
                else
                    _vMove = false;

                StopWalkingAnimations();
            }
        }

        /// <summary>
        /// Keeps the nearest Player within closestDistanceItem, shrinking that radius as closer
        /// ones are found; with the &lt;= test, ties go to the later entity. If none qualifies,
        /// isSeekingTarget stays true and the scan repeats next update.
        /// </summary>
        void ScanAllTargets()
        {
            List<Player> entitys = GetEntities<Player>();

            foreach (var entity in entitys)
            {
                float dt = Util.Distance(this, entity);

                if (dt <= closestDistanceItem)
                {
                    closestDistanceItem = dt;
                    closestItem = entity;
                }
            }


            if (closestItem != null)
            {
                isSeekingTarget = false;
                GetDirection();
            }
        }

        public void GetDirection()
        {
            Point target = new Point((int)closestItem.X, (int)closestItem.Y);
            var origin = new Point((int)this.X, (int)this.Y);

            angleInRadians = Math.Atan2(origin.Y - target.Y, origin.X - target.X);

            float angle = MathHelper.ToDegrees((float)angleInRadians);

            // Atan2 returns -π to π; adding 360 degrees to a negative result gives the same
            // direction, e.g. -90 becomes 270.
            if (angle < 0)
            {
                angle += 360;
                angleInRadians = MathHelper.ToRadians(angle);
            }
        }

        /// <summary>
        /// Values 1 to 3 pick the first three sounds; any other value from Rand.Int plays the
        /// fourth.
        /// </summary>
        void PlayWurgely()
        {
            int r = Rand.Int(1, 5);

            if (r == 1)
                SoundManager.PlayRequestedSound("_wurgely", 1.0f);
            else if (r == 2)
                SoundManager.PlayRequestedSound("_wurgely2", 1.0f);
            else if (r == 3)
                SoundManager.PlayRequestedSound("_wurgely3", 1.0f);
            else
                SoundManager.PlayRequestedSound("_wurgely4", 1.0f);
        }

        public double GetAngle(float angle)
        {
            return MathHelper.ToRadians(angle);
        }

        public bool AmICollidingWithMyEnemies()
        {
            Collider isCollided = Collider.Collide(X, Y, (int)Global.Type.PUNICORN);

            if (isCollided != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Probes s pixels up, down, left and right of the current position and returns true if any
        /// probe overlaps a SOLID collider.
        /// </summary>
        public bool AmICollidingWithWalls(float s)
        {
            Collider isCollidedUp = Collider.Collide(X, Y - s, (int)Global.Type.SOLID);
            Collider isCollidedDown = Collider.Collide(X, Y + s, (int)Global.Type.SOLID);
            Collider isCollidedLeft = Collider.Collide(X - s, Y, (int)Global.Type.SOLID);
            Collider isCollidedRight = Collider.Collide(X + s, Y, (int)Global.Type.SOLID);

            if (isCollidedUp != null || isCollidedRight != null || isCollidedDown != null || isCollidedLeft != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Also sets isHittingTarget, which Update reads right after this call. It needs a non-null
        /// closestItem, which holds because it runs only after a scan has cleared isSeekingTarget.
        /// </summary>
        public bool AmCloseEnoughToAnythingToShootIt()
        {
            // see how close he is to closestItem
            float distance = Util.Distance(this, closestItem);

            if (distance <= 20f)
            {
                isHittingTarget = true;
                return true;
            }
            else
            {
                isHittingTarget = false;
                return false;
            }
        }

        /// <summary>
        /// Facing flags set by the last direction button pressed; at most one is true, and it picks
        /// the direction of a fired Bullet.
        /// </summary>
        bool IsL, IsR, IsU, IsD;

        /// <summary>
        /// Restarts the animation only when it differs, so calling this every update does not reset
        /// the frame.
        /// </summary>
        public void ChangeAnimTo(string desiredAnimation)
        {
            if (_spriteMap.CurrentAnim != desiredAnimation)
                _spriteMap.Play(desiredAnimation);
        }

        /// <summary>
        /// Only walk animations are swapped for their standing frame; shooting and other animations
        /// keep running.
        /// </summary>
        public void StopWalkingAnimations()
        {
            if (!_hMove && !_vMove)
            {
                switch (_spriteMap.CurrentAnim)
                {
                    case "walkLeft":
                        _spriteMap.Play("standLeft");
                        break;
                    case "walkRight":
                        _spriteMap.Play("standRight");
                        break;
                    case "walkUp":
                        _spriteMap.Play("standUp");
                        break;
                    case "walkDown":
                        _spriteMap.Play("standDown");
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the static flag first, drops any previous spritemap, then builds a new one from
        /// 45 by 50 frames starting on standDown and assigns it as the graphic.
        /// </summary>
        public void LoadCorrectSpritemap()
        {
            isSpritemapChanged = false;

            if (_spriteMap != null)
                _spriteMap.Clear();

            _spriteMap = null;

            _spriteMap = new Spritemap<string>(Assets.PLAYER2, 45, 50);
            AddNewSprites();

            _spriteMap.Update();
            _spriteMap.CenterOrigin();
            _spriteMap.Play("standDown");
            Graphic = _spriteMap;
        }

        public void AddNewSprites()
        {
            var walkSpeed = 6f;
            var walkSpeedDown = 6f;

            // Left and Up share frames, as do Right and Down.
            _spriteMap.Add("standRight", new int[] { 1 }, walkSpeed);
            _spriteMap.Add("standLeft", new int[] { 0 }, walkSpeed);
            _spriteMap.Add("standUp", new int[] { 0 }, walkSpeed);
            _spriteMap.Add("standDown", new int[] { 1 }, walkSpeed);

            _spriteMap.Add("walkRight", new int[] { 12, 11, 10, 19, 18, 17, 16, 15 }, walkSpeed);
            _spriteMap.Add("walkLeft", new int[] { 2, 3, 4, 5, 6, 7, 8, 9 }, walkSpeed);
            _spriteMap.Add("walkUp", new int[] { 2, 3, 4, 5, 6, 7, 8, 9 }, walkSpeedDown);
            _spriteMap.Add("walkDown", new int[] { 12, 11, 10, 19, 18, 17, 16, 15 }, walkSpeedDown);

            _spriteMap.Add("shootRight", new int[] { 1 }, walkSpeed);
            _spriteMap.Add("shootLeft", new int[] { 0 }, walkSpeed);

            _spriteMap.Add("pickup", new int[] { 16, 16, 16 }, walkSpeedDown);
            _spriteMap.Add("dropoff", new int[] { 16, 16, 16 }, walkSpeedDown);

            _spriteMap.Add("hit", new int[] { 1, 2, 6, 5 }, walkSpeedDown);
        }

        public void PressKeysForAnimation(Controller cn, string l, string r, string u, string d)
        {
            // Pressed is true only on the update a button goes down, so the latest newly pressed
            // direction sets both the animation and the facing flags.
            if (cn.Button("Left").Pressed)
            {
                ChangeAnimTo(l);

                IsL = true;
                IsR = false;
                IsU = false;
                IsD = false;
            }
            else if (cn.Button("Right").Pressed)
            {
                ChangeAnimTo(r);

                IsL = false;
                IsR = true;
                IsU = false;
                IsD = false;
            }
            else if (cn.Button("Up").Pressed)
            {
                ChangeAnimTo(u);

                IsL = false;
                IsR = false;
                IsU = true;
                IsD = false;
            }
            else if (cn.Button("Down").Pressed)
            {
                ChangeAnimTo(d);

                IsL = false;
                IsR = false;
                IsU = false;
                IsD = true;
            }

            // Fires on the update NumZero is pressed, toward the single true facing flag; nothing
            // fires before any direction has been pressed. Passing this lets the Bullet draw its
            // trail back to Player2.
            if (Global.IsAirdropCollected)
            {
                if (IsL && cn.Button("NumZero").Pressed)
                    Scene.Add(new Bullet(X, Y, "Left", this));

                if (IsR && cn.Button("NumZero").Pressed)
                    Scene.Add(new Bullet(X, Y, "Right", this));

                if (IsU && cn.Button("NumZero").Pressed)
                    Scene.Add(new Bullet(X, Y, "Up", this));

                if (IsD && cn.Button("NumZero").Pressed)
                    Scene.Add(new Bullet(X, Y, "Down", this));
            }

            // When one direction is released while others are held, the animation switches to a
            // held one in the listed order.
            if (cn.Button("Left").Released)
            {
                if (cn.Button("Up").Down)
                    ChangeAnimTo(u);
                else if (cn.Button("Down").Down)
                    ChangeAnimTo(d);
                else if (cn.Button("Right").Down)
                    ChangeAnimTo(r);
            }
            else if (cn.Button("Right").Released)
            {
                if (cn.Button("Up").Down)
                    ChangeAnimTo(u);
                else if (cn.Button("Down").Down)
                    ChangeAnimTo(d);
                else if (cn.Button("Left").Down)
                    ChangeAnimTo(l);
            }
            else if (cn.Button("Up").Released)
            {
                if (cn.Button("Right").Down)
                    ChangeAnimTo(r);
                else if (cn.Button("Left").Down)
                    ChangeAnimTo(l);
                else if (cn.Button("Down").Down)
                    ChangeAnimTo(d);
            }
            else if (cn.Button("Down").Released)
            {
                if (cn.Button("Right").Down)
                    ChangeAnimTo(r);
                else if (cn.Button("Left").Down)
                    ChangeAnimTo(l);
                else if (cn.Button("Up").Down)
                    ChangeAnimTo(u);
            }
        }

        public override void Render()
        {
            base.Render();
        }

        public void Destroy()
        {
            RemoveSelf();
        }

    }
}
