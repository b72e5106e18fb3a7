/*
 * Drives a plush-unicorn enemy that walks toward the nearest Player or Player2, splits off copies
 * on a timer and dies after taking bullet hits. Update runs one frame at a time and reads the
 * frame counters held in the fields. It picks a target with ScanAllTargets and GetDirection, then
 * moves using the shared angleInRadians, and clones itself within the room cap. Each clone and
 * each death changes global per-room counters. The death animation runs to its last frame before
 * the entity removes itself.
 */
using System;
using Otter;
using PlushieUnicorn.Scenes;
using PlushieUnicorn.Utilities;

namespace PlushieUnicorn.entities
{
    class Punicorn : Entity
    {
        /// <summary>
        /// Animations are addressed by name; ChangeAnimTo compares against CurrentAnim so a running
        /// animation is not restarted every frame.
        /// </summary>
        Spritemap<string> _spriteMap;
        private Entity closestItem;
        private int hitTimer;
        private bool isSeekingTarget = true;
        /// <summary>
        /// Largest distance a target may be at to be picked on the first scan; later rescans reset
        /// it to 1670, so targets may need to be closer after the first lock-on.
        /// </summary>
        private float closestDistanceItem = 3650;
        /// <summary>
        /// Shared heading, pointing from the target back to this entity; movement subtracts its
        /// cosine and sine, which walks toward the target.
        /// </summary>
        private double angleInRadians = 1;
        private bool isHittingTarget = false;
        /// <summary>
        /// Frames left until the target is cleared and searched for again; reset to 100 after each
        /// rescan.
        /// </summary>
        private int scanAgain = 100;
        private float troopX = 0;
        private float troopY = 0;
        /// <summary>
        /// Frames left before an overlap with another unicorn may pick a random heading; starts at
        /// 10 and becomes 100 after each random pick.
        /// </summary>
        private int firstTimer = 10;
        /// <summary>
        /// Each instance gets its own attack period, so attacks from a crowd are not in step.
        /// </summary>
        private int hitTimerMax = Rand.Int(100, 150);
        /// <summary>
        /// The large 50x50 body collider is typed SELFPUNICORN and is used only to detect overlap
        /// with other unicorns; bullets and walls are checked against the small hitbox.
        /// </summary>
        Collider cPunicorn = new BoxCollider(50, 50, (int)Global.Type.SELFPUNICORN);
        private bool isFirstHit = true;
       /// <summary>
       /// Attacking is gated on this flag as well as range, so the unicorn only attacks while it is
       /// set.
       /// </summary>
       public bool isHurt = false;
        private bool _canMultiply = false;
        /// <summary>
        /// Length in frames of one multiplying phase.
        /// </summary>
        private int _multiplyTimer = Rand.Int(100, 200);
        /// <summary>
        /// Frames of cooldown before the next multiplying phase may begin; the first wait is 50 to
        /// 69 frames and later waits are 200 to 399.
        /// </summary>
        private int AllowMultiplyingTimer = Rand.Int(50, 70);
        /// <summary>
        /// Counts down only while multiplying and is reset only when a clone is spawned, so
        /// leftover progress carries into the next phase.
        /// </summary>
        private int _popoutTimer = 60;
        /// <summary>
        /// Each bullet removes one point, so a new unicorn survives one hit and dies on the second.
        /// </summary>
        public int PunicornHealth = 2;
        public Punicorn(float x, float y, bool isColorRandom = false)
        {
            X = x;
            Y = y;
            // The 10x10 PUNICORN hitbox becomes Collider, offset below centre near the feet.
            this.SetHitbox(10, 10, (int)Global.Type.PUNICORN);


            cPunicorn.Entity = this;
            // Both colliders are registered, so other entities can find this one by either type.
            Colliders.Add(Collider, cPunicorn);

            Collider.X = -6;
            Collider.Y = 14;

            cPunicorn.X = -25;
            cPunicorn.Y = -5;

            // Sprite frames are 46x50 pixels; the frame indices below are positions in that sheet.
            _spriteMap = new Spritemap<string>(Assets.PUNICORN, 46, 50);
            _spriteMap.Add("standRight", new int[] { 0 }, 5, 5);
            _spriteMap.Add("standLeft", new int[] { 8 }, 5, 5);
            _spriteMap.Add("walkRight", new int[] { 1, 2, 3, 0 }, 5, 5);
            _spriteMap.Add("walkLeft", new int[] { 7, 6, 5, 8 }, 5, 5);
            _spriteMap.Add("shootRight", new int[] { 4, 4, 9, 9, 4, 9, 4, 9, 10, 11 }, 7, 7);
            _spriteMap.Add("shootRightFade", new int[] { 12, 13 }, 7, 7);
            _spriteMap.Add("shootLeft", new int[] { 14, 14, 15, 15, 14, 15, 14, 15, 19, 18 }, 7, 7);
            _spriteMap.Add("shootLeftFade", new int[] { 17, 16 }, 7, 7);
            _spriteMap.Add("multiply", new int[] { 21, 22, 20}, 5, 5);
            // Has 12 frames, so Update removes the entity when index 11, the last frame, is
            // reached.
            _spriteMap.Add("death", new int[] { 1, 2, 3, 0, 1, 2, 1, 3, 5, 2, 7, 8 }, 3, 3);

            _spriteMap.Play("standLeft");
            if (isColorRandom)
                _spriteMap.Color = Color.Random;
            _spriteMap.CenterOrigin();
            Graphic = _spriteMap;
            hitTimer = hitTimerMax;
            // A random draw layer varies the draw order among overlapping unicorns.
            Layer = Rand.Int(0, 2);
        }

        public override void Update()
        {
            base.Update();
                troopX = X;
                troopY = Y;
            // Once dying, every other behaviour is skipped, so the death bookkeeping below runs
            // only once.
            if(_spriteMap.CurrentAnim == "death")
            {
                if(_spriteMap.CurrentFrameIndex == 11)
                {
                    RemoveSelf();
                }
            }
            else
            {
                if (isSeekingTarget)
                {
                    ScanAllTargets();
                }
                 // The branches below are exclusive and are tried in this order: multiplying, then
                 // pushing through friends, then approaching, then attacking.
                 if (_canMultiply)
                 {
                     ChangeAnimTo("multiply");
                     // A clone appears on the first frame the popout timer reads zero; with 60
                     // frames it takes about 61 frames, so a 150-frame phase produces two clones.
                     if (_popoutTimer <= 0)
                     {
                         _popoutTimer = 60;
                         IncreaseAmountOfPUnicornsByOne();
                    // Rolls of 20 or lower give the clone a random tint.
                    int colorRoll = Rand.Int(1, 101);
                    if(colorRoll <= 20)
                         Scene.Add(new Punicorn(X, Y, true));
                    else
                        Scene.Add(new Punicorn(X, Y, false));
                    SoundManager.PlayRequestedSound("_plushieJump", 1.0f);

                     }
                 }


                 else if (AmICollidingWithMyFriends(cPunicorn))
                     {
                         // While overlapping another unicorn it moves at a slow 0.5 along the
                         // current heading and stops entirely if its hitbox touches a wall.
                         if (!AmICollidingWithWalls())
                         {
                             float speed = 0.5f;
                             X = X - (speed * (float)Math.Cos(angleInRadians));
                             Y = Y - (speed * (float)Math.Sin(angleInRadians));
                             ChangeAnimTo("walkRight");
                             isFirstHit = true;
                         }
                     }
                     else if (!AmCloseEnoughToAnythingToShootIt())
                     {
                         X = X - (Global.punicornSpeed * (float)Math.Cos(angleInRadians));
                         Y = Y - (Global.punicornSpeed * (float)Math.Sin(angleInRadians));
                         ChangeAnimTo("walkLeft");
                         isFirstHit = true;
                     }
                     else if (isHittingTarget)
                     {
                        // The timer restarts on the first attack after any walking, because
                        // walking sets isFirstHit back to true, and it also restarts whenever a
                        // period runs out.
                        if (isFirstHit || hitTimer <= 0)
                        {
                            hitTimer = hitTimerMax;
                            isFirstHit = false;
                        }
                        ChangeAnimTo("shootRight");
                        hitTimer--;
                    }
                 // Clearing closestItem and setting isSeekingTarget makes the next frame's
                 // ScanAllTargets choose a fresh target.
                 if (scanAgain <= 0)
                 {
                     isSeekingTarget = true;
                     closestItem = null;
                     closestDistanceItem = 1670;
                     scanAgain = 100;
                 }
                 if (scanAgain > 0)
                     scanAgain--;
                 if (firstTimer > 0)
                     firstTimer--;
                 if (firstTimer <= 0)
                 {
                     if (AmICollidingWithMyFriends(cPunicorn))
                     {
                         // A random 0–359 degree heading spreads overlapping unicorns apart; it
                         // holds until the next scan finds a target and sets the heading again.
                         angleInRadians = (GetAngle(Rand.Float(0, 359)));
                         firstTimer = 100;
                     }
                 }



                if (_multiplyTimer > 0 && _canMultiply)
                     _multiplyTimer--;
                 if (_multiplyTimer <= 0 && _canMultiply)
                 {
                     _canMultiply = false;
                     _multiplyTimer = Rand.Int(100, 200);
                     // On leaving the multiply animation, the unicorn faces the player's side by
                     // comparing X positions.
                     if (Global.PlayerX >= X)
                         ChangeAnimTo("walkRight");
                     else
                         ChangeAnimTo("walkLeft");
                    AllowMultiplyingTimer = Rand.Int(200, 400);
                 }

                 if (AllowMultiplyingTimer > 0 && !_canMultiply)
                     AllowMultiplyingTimer--;
                 if (AllowMultiplyingTimer <= 0 && !_canMultiply)
                 {
                     // Multiplying starts only when this unicorn does not overlap a friend and the
                     // scene count is at or below the room cap; otherwise the check repeats every
                     // frame until both hold.
                     int punicornAmount = Scene.GetCount<Punicorn>();
                    if (!AmICollidingWithMyFriends(cPunicorn) && !(punicornAmount > Global.PUnicornRoomCap))
                     {

                        SoundManager.PlayRequestedSound("_plushieDuplicate", 1.0f);
                        _canMultiply = true;
                     }

                 }

                if (_popoutTimer > 0 && _canMultiply)
                     _popoutTimer--;
                // Bullets are tested against the small hitbox, and at most one bullet is consumed
                // per frame.
                var c = Collider.Collide((int)X, (int)Y, (int)Global.Type.BULLET);
                 if (c != null)
                 {

                     Bullet b = (Bullet)c.Entity;
                     b.Destroy();
                    PunicornHealth--;
                    SoundManager.PlayRequestedSound("_plushieHurt", 1.0f);


                }
                // The entity is not removed here; it plays the death animation and the death
                // branch removes it on a later frame.
                if (PunicornHealth <= 0)
                {
                    Global.NumberOfPUnicorns--;
                    ChangeAnimTo("death");
                    DecreaseAmountOfPUnicornsByOne();
                    SoundManager.PlayRequestedSound("_plushieDeath", 1.0f);
                    Destroy();

                }
            }
        }

        /// <summary>
        /// Adds one to the counter of every scene on the game's scene stack that matches a known
        /// room instance; any stacked scene that matches no room only logs a message.
        /// </summary>
        private void IncreaseAmountOfPUnicornsByOne()
        {
            var stack = Global.GAME.Scenes;

            foreach (var scene in stack)
            {
                if (scene == Global.GAME.GetScene<Gym>())
                    Global.GymAmount += 1;
                else if (scene == Global.GAME.GetScene<HallNorthOfGym>())
                    Global.HallNorthOfGymAmount += 1;
                else if (scene == Global.GAME.GetScene<NorthHallRight>())
                    Global.NorthHallRightAmount += 1;
                else if (scene == Global.GAME.GetScene<RightHallOfGym>())
                    Global.RightHallOfGymAmount += 1;
                else if (scene == Global.GAME.GetScene<RightHallOfGymDown>())
                    Global.RightHallOfGymDownAmount += 1;
                else if (scene == Global.GAME.GetScene<Stairs>())
                    Global.StairsAmount += 1;
                else if (scene == Global.GAME.GetScene<Entry>())
                    Global.EntryAmount += 1;
                else if (scene == Global.GAME.GetScene<BillyardRoom>())
                    Global.BillyardRoomAmount += 1;
                else if (scene == Global.GAME.GetScene<LivingRoom>())
                    Global.LivingRoomAmount += 1;
                else if (scene == Global.GAME.GetScene<SittingRoom>())
                    Global.SittingRoomAmount += 1;
                else if (scene == Global.GAME.GetScene<TiledRoom>())
                    Global.TiledRoomAmount += 1;
                else
                    Console.WriteLine("not a scene. lol");

            }
        }

        /// <summary>
        /// Subtracts one the same way as the increase method and clears a room's occupied flag once
        /// its count reaches zero or less.
        /// </summary>
        private void DecreaseAmountOfPUnicornsByOne()
        {
            var stack = Global.GAME.Scenes;

            foreach (var scene in stack)
            {
                if (scene == Global.GAME.GetScene<Gym>())
                {
                    Global.GymAmount -= 1;
                    if (Global.GymAmount <= 0)
                        Global.IsGymPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<HallNorthOfGym>())
                {
                    Global.HallNorthOfGymAmount -= 1;
                    if (Global.HallNorthOfGymAmount <= 0)
                        Global.IsHallNorthOfGymPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<NorthHallRight>())
                {
                    Global.NorthHallRightAmount -= 1;
                    if (Global.NorthHallRightAmount <= 0)
                        Global.IsNorthHallRightPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<RightHallOfGym>())
                {
                    Global.RightHallOfGymAmount -= 1;
                    if (Global.RightHallOfGymAmount <= 0)
                        Global.IsRightHallOfGymPUnicorned = false;
                }

                else if (scene == Global.GAME.GetScene<RightHallOfGymDown>())
                {
                    Global.RightHallOfGymDownAmount -= 1;
                    if (Global.RightHallOfGymDownAmount <= 0)
                        Global.IsRightHallOfGymDownPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<Stairs>())
                {
                    Global.StairsAmount -= 1;
                    if (Global.StairsAmount <= 0)
                        Global.IsStairsPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<Entry>())
                {
                    Global.EntryAmount -= 1;
                    if (Global.EntryAmount <= 0)
                        Global.IsEntryPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<BillyardRoom>())
                {
                    Global.BillyardRoomAmount -= 1;
                    if (Global.BillyardRoomAmount <= 0)
                        Global.IsBillyardRoomPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<LivingRoom>())
                {
                    Global.LivingRoomAmount -= 1;
                    if (Global.LivingRoomAmount <= 0)
                        Global.IsLivingRoomPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<SittingRoom>())
                {
                    Global.SittingRoomAmount -= 1;
                    if (Global.SittingRoomAmount <= 0)
                        Global.IsSittingRoomPUnicorned = false;
                }
                else if (scene == Global.GAME.GetScene<TiledRoom>())
                {
                    Global.TiledRoomAmount -= 1;
                    if (Global.TiledRoomAmount <= 0)
                        Global.IsTiledRoomPUnicorned = false;
                }

                else
                    Console.WriteLine("not a scene. lol");

            }
        }

        private void PlayWurgely()
        {
            // Rolls 1, 2 and 3 pick the first three sounds; any other roll plays the fourth.
            int wurgely = Rand.Int(1, 5);
            if (wurgely == 1)
                SoundManager.PlayRequestedSound("_wurgely", 1.0f);
            else if (wurgely == 2)
                SoundManager.PlayRequestedSound("_wurgely2", 1.0f);
            else if (wurgely == 3)
                SoundManager.PlayRequestedSound("_wurgely3", 1.0f);
            else
                SoundManager.PlayRequestedSound("_wurgely4", 1.0f);



        }

        /// <summary>
        /// Keeps the nearest Player or Player2 within closestDistanceItem; because the test is
        /// &lt;=, a later entity wins a tie, and the radius shrinks to each new best distance.
        /// </summary>
        public void ScanAllTargets()
        {
                var playerReference = GetEntities<Player>();
                foreach (Player p in playerReference)
                {
                    float d = Util.Distance(this, p);
                    if (d <= closestDistanceItem)
                    {
                        closestDistanceItem = d;
                        closestItem = p;
                    }
                }

                var player2Reference = GetEntities<Player2>();
                foreach (Player2 p2 in player2Reference)
                {
                    float d = Util.Distance(this, p2);
                    if (d <= closestDistanceItem)
                    {
                        closestDistanceItem = d;
                        closestItem = p2;
                    }
                }

            // If nothing is in range, isSeekingTarget stays true and the scan repeats next frame.
            if (closestItem != null)
            {
                isSeekingTarget = false;
                GetDirection();
            }

        }
        public void GetDirection()
        {


            Point closestPoint = new Point((int)closestItem.X, (int)closestItem.Y);
            Point thisPoint = new Point((int)X, (int)Y);


            // Subtracts target from self, so for a target 100 pixels to the right on the same row
            // atan2(0, -100) is π; cos π is −1 and Update's X minus speed·cos moves right, toward
            // it.
            angleInRadians = Math.Atan2(thisPoint.Y - closestPoint.Y, thisPoint.X - closestPoint.X);



            float degAngleResult = MathHelper.ToDegrees((float)angleInRadians);

            // Atan2 gives −π to π; negative results are wrapped into 0 to 2π through degrees, so
            // the heading is the same direction in a non-negative range.
            if (degAngleResult < 0)
            {
                degAngleResult += 360;
                angleInRadians = (MathHelper.ToRadians(degAngleResult));
            }





        }

        /// <summary>
        /// Converts degrees to radians for the random heading picked in Update.
        /// </summary>
        public double GetAngle(float angle)
        {
            return MathHelper.ToRadians(angle);

        }
        /// <summary>
        /// Tests the given collider at the current position against other SELFPUNICORN colliders.
        /// </summary>
        public bool AmICollidingWithMyFriends(Collider c)
        {
            var checkCollision = c.Collide(X, Y, (int)Global.Type.SELFPUNICORN);
            if (checkCollision != null)
                return true;
            else
                return false;


        }

        public bool AmICollidingWithWalls()
        {
            var c = Collider.Collide(X, Y, (int)Global.Type.SOLID);
            if (c != null)
                return true;
            else
                return false;

        }
        /// <summary>
        /// Both conditions are needed: range of 200 pixels or less, and isHurt being set.
        /// </summary>
        public bool AmCloseEnoughToAnythingToShootIt()
        {
            float d = Util.Distance(this, closestItem);
            if (d <= 200 && isHurt)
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
        public void ChangeAnimTo(string desiredAnimation)
        {
            if (_spriteMap.CurrentAnim != desiredAnimation)
                _spriteMap.Play(desiredAnimation);
        }
        /// <summary>
        /// Only starts the death animation; Update's death branch removes the entity after the last
        /// frame.
        /// </summary>
        public void Destroy()
        {
            if (_spriteMap.CurrentAnim != "death")
                _spriteMap.Play("death");
        }
        public override void Render()
        {
            base.Render();
        }
    }
}
