/*
 * Draws one character glyph from a sheet of 10 by 10 frames, kept at a fixed offset from the
 * camera so it stays put on screen while the view scrolls. The public string c selects the glyph:
 * callers such as Score write c, and each Update reads it and plays the matching animation, so a
 * change shows at that entity's next update. addSprites must register every animation before the
 * constructor's first Play. Update needs the entity to be in a scene because it reads
 * Scene.CameraX and CameraY.
 */
using System;

using Otter;

namespace PlushieUnicorn.UI
{
    class Numbers : Entity
    {
        //the sprite to use for numbers
        Otter.Spritemap<String> sprite;
        //string we use so we don't need to look at diff sprite index all the time
        public String c = "";
        //value to hold where we are relative to the center of the object.
        //We need this to make this object stay in one place relative to the camera
        float _xO = 0;
        float _yO = 0;

        /// <summary>
        /// x and y serve twice: as the starting world position and as the camera offsets that
        /// Update reapplies each frame; scale and layer default to 1.
        /// </summary>
        public Numbers(float x, float y, String charToDisplay, Otter.Color color, float scale = 1f, int layer = 1)
        {
            X = x;
            Y = y;

            c = charToDisplay;

            _xO = x;
            _yO = y;

            // Gives a 16 by 16 collision box tagged with the NUMBERS value of Global.Type cast to
            // int, larger than the 10 by 10 frame at scale 1.
            SetHitbox(16, 16, (int)Global.Type.NUMBERS);

            sprite = new Spritemap<String>(Assets.NUMBERS, 10, 10);
            // Animations have to be registered before Play below can start one by name.
            addSprites();

            // Starts on animation 12, the one Update uses for "" and " ", whatever c holds; the
            // requested character only appears after the first Update.
            sprite.Play("12", true);

            // Builds a new Color from the argument rather than storing the passed instance.
            sprite.Color = new Color(color);
            sprite.Scale = scale;

            Graphic = sprite;

            Layer = layer;
        }

        public override void Update()
        {
            base.Update();

            // Re-anchoring to the camera every frame keeps the glyph fixed on screen; with the
            // camera at (300, 40) and offsets (128, 2), the entity sits at (428, 42).
            X = this.Scene.CameraX + _xO;
            Y = this.Scene.CameraY + _yO;

            // Every comparison runs each frame and at most one can match, since c equals a single
            // literal; the match is replayed with restart each time. A c that matches none, such
            // as "?" or "ab", leaves whatever animation was last played.
            if (c == "") { sprite.Play("12", true); }
            if (c == " ") { sprite.Play("12", true); }
            if (c == "0") { sprite.Play("0", true); }
            if (c == "1") { sprite.Play("1", true); }
            if (c == "2") { sprite.Play("2", true); }
            if (c == "3") { sprite.Play("3", true); }
            if (c == "4") { sprite.Play("4", true); }
            if (c == "5") { sprite.Play("5", true); }
            if (c == "6") { sprite.Play("6", true); }
            if (c == "7") { sprite.Play("7", true); }
            if (c == "8") { sprite.Play("8", true); }
            if (c == "9") { sprite.Play("9", true); }
            // The two-character string "cc" and "!" get their own frames 10 and 11, between the
            // digits and the blank.
            if (c == "cc") { sprite.Play("10", true); }
            if (c == "!") { sprite.Play("11", true); }
            // Letters are case-insensitive and run in alphabet order from 13: a is 13, so Q is 13
            // + 16 = 29 and z is 38.
            if (c == "a") { sprite.Play("13", true); }
            if (c == "A") { sprite.Play("13", true); }
            if (c == "b") { sprite.Play("14", true); }
            if (c == "B") { sprite.Play("14", true); }
            if (c == "c") { sprite.Play("15", true); }
            if (c == "C") { sprite.Play("15", true); }
            if (c == "d") { sprite.Play("16", true); }
            if (c == "D") { sprite.Play("16", true); }
            if (c == "e") { sprite.Play("17", true); }
            if (c == "E") { sprite.Play("17", true); }
            if (c == "f") { sprite.Play("18", true); }
            if (c == "F") { sprite.Play("18", true); }
            if (c == "g") { sprite.Play("19", true); }
            if (c == "G") { sprite.Play("19", true); }
            if (c == "h") { sprite.Play("20", true); }
            if (c == "H") { sprite.Play("20", true); }
            if (c == "i") { sprite.Play("21", true); }
            if (c == "I") { sprite.Play("21", true); }
            if (c == "j") { sprite.Play("22", true); }
            if (c == "J") { sprite.Play("22", true); }
            if (c == "k") { sprite.Play("23", true); }
            if (c == "K") { sprite.Play("23", true); }
            if (c == "l") { sprite.Play("24", true); }
            if (c == "L") { sprite.Play("24", true); }
            if (c == "m") { sprite.Play("25", true); }
            if (c == "M") { sprite.Play("25", true); }
            if (c == "n") { sprite.Play("26", true); }
            if (c == "N") { sprite.Play("26", true); }
            if (c == "o") { sprite.Play("27", true); }
            if (c == "O") { sprite.Play("27", true); }
            if (c == "p") { sprite.Play("28", true); }
            if (c == "P") { sprite.Play("28", true); }
            if (c == "q") { sprite.Play("29", true); }
            if (c == "Q") { sprite.Play("29", true); }
            if (c == "r") { sprite.Play("30", true); }
            if (c == "R") { sprite.Play("30", true); }
            if (c == "s") { sprite.Play("31", true); }
            if (c == "S") { sprite.Play("31", true); }
            if (c == "t") { sprite.Play("32", true); }
            if (c == "T") { sprite.Play("32", true); }
            if (c == "u") { sprite.Play("33", true); }
            if (c == "U") { sprite.Play("33", true); }
            if (c == "v") { sprite.Play("34", true); }
            if (c == "V") { sprite.Play("34", true); }
            if (c == "w") { sprite.Play("35", true); }
            if (c == "W") { sprite.Play("35", true); }
            if (c == "x") { sprite.Play("36", true); }
            if (c == "X") { sprite.Play("36", true); }
            if (c == "y") { sprite.Play("37", true); }
            if (c == "Y") { sprite.Play("37", true); }
            if (c == "z") { sprite.Play("38", true); }
            if (c == "Z") { sprite.Play("38", true); }
        }

        /// <summary>
        /// Registers 39 single-frame animations named "0" to "38", each showing the sheet frame
        /// with the same index, which covers every name Update can play.
        /// </summary>
        public void addSprites()
        {
            sprite.Add("0", new int[] { 0 });
            sprite.Add("1", new int[] { 1 });
            sprite.Add("2", new int[] { 2 });
            sprite.Add("3", new int[] { 3 });
            sprite.Add("4", new int[] { 4 });
            sprite.Add("5", new int[] { 5 });
            sprite.Add("6", new int[] { 6 });
            sprite.Add("7", new int[] { 7 });
            sprite.Add("8", new int[] { 8 });
            sprite.Add("9", new int[] { 9 });
            sprite.Add("10", new int[] { 10 });
            sprite.Add("11", new int[] { 11 });
            sprite.Add("12", new int[] { 12 });
            sprite.Add("13", new int[] { 13 });
            sprite.Add("14", new int[] { 14 });
            sprite.Add("15", new int[] { 15 });
            sprite.Add("16", new int[] { 16 });
            sprite.Add("17", new int[] { 17 });
            sprite.Add("18", new int[] { 18 });
            sprite.Add("19", new int[] { 19 });
            sprite.Add("20", new int[] { 20 });
            sprite.Add("21", new int[] { 21 });
            sprite.Add("22", new int[] { 22 });
            sprite.Add("23", new int[] { 23 });
            sprite.Add("24", new int[] { 24 });
            sprite.Add("25", new int[] { 25 });
            sprite.Add("26", new int[] { 26 });
            sprite.Add("27", new int[] { 27 });
            sprite.Add("28", new int[] { 28 });
            sprite.Add("29", new int[] { 29 });
            sprite.Add("30", new int[] { 30 });
            sprite.Add("31", new int[] { 31 });
            sprite.Add("32", new int[] { 32 });
            sprite.Add("33", new int[] { 33 });
            sprite.Add("34", new int[] { 34 });
            sprite.Add("35", new int[] { 35 });
            sprite.Add("36", new int[] { 36 });
            sprite.Add("37", new int[] { 37 });
            sprite.Add("38", new int[] { 38 });
        }

        /// <summary>
        /// Takes the entity out of its scene through RemoveSelf.
        /// </summary>
        public void Destroy()
        {
            this.RemoveSelf();
        }

    }
}
