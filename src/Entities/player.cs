/*
 * Runs the player character: a WASD axis drives a BasicMovement component that is blocked by solid
 * and P-Unicorn colliders. Each frame Update copies the position into Global and calls
 * PressKeysForAnimation, which picks a walking animation from the A, D, W and S buttons and fires
 * a bullet on Space once the airdrop is collected. Update then recomputes the _hMove and _vMove
 * flags so StopWalkingAnimations can swap to a standing frame. Finally, E turns on the radio or
 * collects the airdrop under the player's collider, and touching a P-Unicorn drains
 * Global.PlayerStuckValue until the lose screen opens.
 */
using PlushieUnicorn.Scenes;
using PlushieUnicorn.Utilities;
using Otter;

namespace PlushieUnicorn.entities
{
    public class Player : Entity
    {
        /// <summary>
        /// Animations are registered under string names, and the sheet is cut into 45 by 50 pixel
        /// frames.
        /// </summary>
        Spritemap<string> _spriteMap;

        // Helpers for animations handling
        bool _hMove = true, _vMove = true;

        // Setup For Movement

        BasicMovement movement = new BasicMovement(400, 400, 400);

        // Main constructor for this class
        public Player(float x, float y)
        {
            X = x;
            Y = y;

            // Setup hitbox
            SetHitbox(8, 10, (int)Global.Type.PLAYER);
            // The 8 by 10 hitbox is offset from the entity's position, so at (100, 100) it spans x
            // 97 to 105 and y 106 to 116.
            Collider.X = -3;
            Collider.Y = 6;

            // Set input for movement, the WASD keys
            Axis axis = Axis.CreateWASD();

            // Attach axis as movement axis
            movement.Axis = axis;

            // Movement tests this same hitbox against the tags added below, so moving the collider
            // also moves where walls stop the player.
            movement.Collider = Collider;

            // Start colliding with Type 2 (walls) and Type 3
            movement.AddCollision((int)Global.Type.SOLID, (int)Global.Type.PUNICORN);

            AddComponents(axis, movement);

            //player graphic
            _spriteMap = new Spritemap<string>(Assets.PLAYER, 45, 50);
            // The animations must be registered before Play("standDown"), which looks one up by
            // name.
            AddNewSprites();
            _spriteMap.CenterOrigin();
            _spriteMap.Play("standDown");
            Graphic = _spriteMap;

            // Global.PlayerSpeed is read once here, so changing it later does not reach a player
            // that already exists.
            movement.Speed = Global.PlayerSpeed;
        }

        public override void Update()
        {
            base.Update();

            // Global holds the position every frame, so code outside this class can read it
            // without a reference to this entity.
            Global.PlayerX = X;
            Global.PlayerY = Y;

            Controller cn = Global.PlayerSession.Controller;

            // This runs before the flags below are recomputed, so a key pressed this frame starts
            // its walk animation before StopWalkingAnimations checks whether any key is held.
            PressKeysForAnimation(cn, "walkLeft", "walkRight", "walkUp", "walkDown");

            // _hMove stays true while either A or D is held; the two branches only differ in which
            // button is checked first.
            if (cn.Button("A").Down)
                _hMove = true;
            else if (cn.Button("D").Down)
                _hMove = true;
            else
                _hMove = false;

            if (cn.Button("W").Down)
                _vMove = true;
            else if (cn.Button("S").Down)
                _vMove = true;
            else
                _vMove = false;

            // A standing frame is chosen only when no movement key is held on either axis.
            StopWalkingAnimations();

            // Turns all sound off and on again
            if (cn.Button("M").Pressed)
                SoundManager.isSoundEnabled = !SoundManager.isSoundEnabled;

            // Turns the radio on, or collects the airdrop
            if (cn.Button("E").Pressed)
            {
                // Both checks use the current position; if the radio and the airdrop overlap the
                // player at once, only the radio is handled.
                if (Collider.Collide(X, Y, (int)Global.Type.RADIO) != null)
                {
                    Global.IsRadioOn = true;
                    SoundManager.PlayRequestedSound("_click", 1.0f);
                }
                else if (Collider.Collide(X, Y, (int)Global.Type.AIRDROP) != null)
                {
                    Global.IsAirdropCollected = true;
                    SoundManager.PlayRequestedSound("_coinDrop", 1.0f);
                }
            }

            // The P-Unicorns get the player stuck
            if (Collider.Collide(X, Y, (int)Global.Type.PUNICORN) != null)
                Global.PlayerStuckValue--;

            // The value drops by one for each frame of contact, not per P-Unicorn, because Collide
            // returns a single collider; a value of 60 lasts 60 frames of contact.
            if (Global.PlayerStuckValue <= 0)
                Global.ChangeScene(new LoseScreen());
        }

        /// <summary>
        /// These record the direction of the last movement key pressed, and at most one of them is
        /// true. All are false until the first press, so Space fires nothing before then.
        /// </summary>
        bool IsL, IsR, IsU, IsD;

        /// <summary>
        /// Play is called only when the requested animation differs from the current one, so a held
        /// direction does not call Play again each frame.
        /// </summary>
        public void ChangeAnimTo(string desiredAnimation)
        {
            if (_spriteMap.CurrentAnim != desiredAnimation)
                _spriteMap.Play(desiredAnimation);
        }

        public void StopWalkingAnimations()
        {
            if (!_hMove && !_vMove)
            {
                // Only walk animations are mapped; a standing animation matches no case and keeps
                // playing.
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

        public void AddNewSprites()
        {
            var walkSpeed = 6f;
            var walkSpeedDown = 6f;

            // standRight and standDown share frame 1, and standLeft and standUp share frame 0.
            // walkUp reuses the walkLeft frames, and walkDown reuses the walkRight frames.
            _spriteMap.Add("standRight", new int[] { 1 }, walkSpeed);
            _spriteMap.Add("standLeft", new int[] { 0 }, walkSpeed);
            _spriteMap.Add("standUp", new int[] { 0 }, walkSpeed);
            _spriteMap.Add("standDown", new int[] { 1 }, walkSpeed);

            _spriteMap.Add("walkRight", new int[] { 12, 11, 10, 19, 18, 17, 16, 15 }, walkSpeed);
            _spriteMap.Add("walkLeft", new int[] { 2, 3, 4, 5, 6, 7, 8, 9 }, walkSpeed);
            _spriteMap.Add("walkUp", new int[] { 2, 3, 4, 5, 6, 7, 8, 9 }, walkSpeedDown);
            _spriteMap.Add("walkDown", new int[] { 12, 11, 10, 19, 18, 17, 16, 15 }, walkSpeedDown);
        }

        /// <summary>
        /// l, r, u and d are animation names. Only one new press counts per frame, checked in the
        /// order A, D, W, S: pressing A and W together gives walkLeft and sets IsL.
        /// </summary>
        public void PressKeysForAnimation(Controller cn, string l, string r, string u, string d)
        {
            if (cn.Button("A").Pressed)
            {
                ChangeAnimTo(l);

                IsL = true;
                IsR = false;
                IsU = false;
                IsD = false;
            }
            else if (cn.Button("D").Pressed)
            {
                ChangeAnimTo(r);

                IsL = false;
                IsR = true;
                IsU = false;
                IsD = false;
            }
            else if (cn.Button("W").Pressed)
            {
                ChangeAnimTo(u);

                IsL = false;
                IsR = false;
                IsU = true;
                IsD = false;
            }
            else if (cn.Button("S").Pressed)
            {
                ChangeAnimTo(d);

                IsL = false;
                IsR = false;
                IsU = false;
                IsD = true;
            }

            // Each Space press adds at most one bullet at the player's position, aimed along the
            // last pressed direction.
            if (Global.IsAirdropCollected)
            {
                if (IsL && cn.Button("Space").Pressed)
                    Scene.Add(new Bullet(X, Y, "Left", this));

                if (IsR && cn.Button("Space").Pressed)
                    Scene.Add(new Bullet(X, Y, "Right", this));

                if (IsU && cn.Button("Space").Pressed)
                    Scene.Add(new Bullet(X, Y, "Up", this));

                if (IsD && cn.Button("Space").Pressed)
                    Scene.Add(new Bullet(X, Y, "Down", this));
            }

            // Releasing a key switches to the animation of a key still held. Releasing a
            // horizontal key prefers W, then S; releasing a vertical key prefers D, then A. With D
            // and W held, releasing W gives walkRight. The direction flags are not changed here,
            // so bullets keep the last pressed direction.
            if (cn.Button("A").Released)
            {
                if (cn.Button("W").Down)
                    ChangeAnimTo(u);
                else if (cn.Button("S").Down)
                    ChangeAnimTo(d);
                else if (cn.Button("D").Down)
                    ChangeAnimTo(r);
            }
            else if (cn.Button("D").Released)
            {
                if (cn.Button("W").Down)
                    ChangeAnimTo(u);
                else if (cn.Button("S").Down)
                    ChangeAnimTo(d);
                else if (cn.Button("A").Down)
                    ChangeAnimTo(l);
            }
            else if (cn.Button("W").Released)
            {
                if (cn.Button("D").Down)
                    ChangeAnimTo(r);
                else if (cn.Button("A").Down)
                    ChangeAnimTo(l);
                else if (cn.Button("S").Down)
                    ChangeAnimTo(d);
            }
            else if (cn.Button("S").Released)
            {
                if (cn.Button("D").Down)
                    ChangeAnimTo(r);
                else if (cn.Button("A").Down)
                    ChangeAnimTo(l);
                else if (cn.Button("W").Down)
                    ChangeAnimTo(u);
            }
        }
    }
}
