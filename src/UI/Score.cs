/*
 * Shows Global.NumberOfPUnicorns as up to 15 right-aligned decimal digits, one Numbers entity per
 * place. Added creates the 15 entities in a row, 8 px apart, with the units place rightmost. Each
 * Update compares the count with holdingNumber. Only when they differ does it measure the count's
 * decimal string, call the layout method for that length to set the is* flags and *Start indices,
 * and then write one character or an empty string into each entity's c. The Numbers entities draw
 * the characters themselves, so this class only decides which character goes in which place.
 */
using Otter;

namespace PlushieUnicorn.UI
{
    class Score : Entity
    {
        //how many places we can show
        public Numbers place_units;
        public Numbers place_tens;
        public Numbers place_hundreds;
        public Numbers place_thousands;
        public Numbers place_tenThousands;
        public Numbers place_hunThousands;

        public Numbers place_millions;
        public Numbers place_tenMillions;
        public Numbers place_hunMillions;

        public Numbers place_billions;
        public Numbers place_tenBillions;
        public Numbers place_hunBillions;

        public Numbers place_trillions;
        public Numbers place_tenTrillions;
        public Numbers place_hunTrillions;


        //this is the value we use to keep track of whether we need to update or not.
        public long holdingNumber = 0;
        /// <summary>
        /// Length of the count's decimal string at the last change; it picks the layout method, and
        /// for 4096 it is 4.
        /// </summary>
        public int size = 0;

        //what level we are using for each point
        public bool isUnit = false;
        public bool isTens = false;
        public bool isHundreds = false;
        public bool isThousands = false;
        public bool isTenThousands = false;
        public bool isHunThousands = false;

        public bool isMillions = false;
        public bool isTenMillions = false;
        public bool isHunMillions = false;

        public bool isBillions = false;
        public bool isTenBillions = false;
        public bool isHunBillions = false;

        public bool isTrillions = false;
        public bool isTenTrillions = false;
        public bool isHunTrillions = false;

        //these are the values we are going to use to display what the value in the 
        //"Score" object is. Setting this up this way makes it so if we change the value of 
        //Score while the game is running, it will update to display the change. No need 
        //to restart the game. This will only display positive integers.
        //we need to reference this in the update
        private int unitsStart = 0;
        /// <summary>
        /// Each *Start field is an index into the count's string, counted from its left end. It is
        /// read only while the matching is* flag is true, so a value left over from an earlier,
        /// longer layout is never used.
        /// </summary>
        private int tensStart = 0;
        private int hunStart = 0;
        private int thouStart = 0;
        private int tenThouStart = 0;
        private int hunThouStart = 0;

        private int millStart = 0;
        private int tenMillStart = 0;
        private int hunMillStart = 0;

        private int billStart = 0;
        private int tenBillStart = 0;
        private int hunBillStart = 0;

        private int trillStart = 0;
        private int tenTrillStart = 0;
        private int hunTrillStart = 0;


        /// <summary>
        /// Screen offset of the leftmost place; the constructor overwrites both defaults, and Added
        /// and Update read them.
        /// </summary>
        private int startingPositionX = 16;
        private int startingPositionY = 2;
        /// <summary>
        /// Only stores the position: the digit entities are made in Added, when this Score joins a
        /// scene, so a Score that is never added shows nothing.
        /// </summary>
        public Score(int spx, int spy)
        {
            startingPositionX = spx;
            startingPositionY = spy;
        }


        /// <summary>
        /// Place k, from 0 for units to 14 for hundred trillions, sits at startingPositionX + (14 -
        /// k) * 8; with startingPositionX 16 the units glyph is at 128 and the hundred-trillions
        /// glyph at 16. Only units and tens start as "0", the rest as a space, and all use layer
        /// -10.
        /// </summary>
        public override void Added()
        {
            base.Added();

            //first number to display. this will be the 1's place. 
            place_units = new Numbers(startingPositionX + (14 * 8), startingPositionY, "0", Color.Magenta, 1f, -10);
            // Each entity goes into Global.GAME.Scene and from then on keeps itself
            // camera-relative through its own Update.
            Global.GAME.Scene.Add(place_units);

            place_tens = new Numbers(startingPositionX + (13 * 8), startingPositionY, "0", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_tens);

            // A space here and an empty string written later by Update both play the same blank
            // animation in Numbers.
            place_hundreds = new Numbers(startingPositionX + (12 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_hundreds);

            place_thousands = new Numbers(startingPositionX + (11 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_thousands);

            place_tenThousands = new Numbers(startingPositionX + (10 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_tenThousands);

            place_hunThousands = new Numbers(startingPositionX + (9 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_hunThousands);

            place_millions = new Numbers(startingPositionX + (8 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_millions);

            place_tenMillions = new Numbers(startingPositionX + (7 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_tenMillions);

            place_hunMillions = new Numbers(startingPositionX + (6 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_hunMillions);

            place_billions = new Numbers(startingPositionX + (5 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_billions);

            place_tenBillions = new Numbers(startingPositionX + (4 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_tenBillions);

            place_hunBillions = new Numbers(startingPositionX + (3 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_hunBillions);

            place_trillions = new Numbers(startingPositionX + (2 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_trillions);

            place_tenTrillions = new Numbers(startingPositionX + (1 * 8), startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_tenTrillions);

            // The hundred-trillions place has no extra offset, so it is the leftmost glyph, at
            // exactly startingPositionX.
            place_hunTrillions = new Numbers(startingPositionX, startingPositionY, " ", Color.Magenta, 1f, -10);
            Global.GAME.Scene.Add(place_hunTrillions);
        }

        /// <summary>
        /// Runs every frame, but the digit work below is skipped unless the count differs from
        /// holdingNumber. Because holdingNumber starts at 0, the characters set in Added stay on
        /// screen until the count first differs from 0.
        /// </summary>
        public override void Update()
        {
            base.Update();

            // Keeps this entity's own position camera-relative; the digit entities do not read it,
            // since each Numbers follows the camera by itself.
            X = Scene.CameraX + startingPositionX;
            Y = Scene.CameraY + startingPositionY;
            //only do the following stuff if the value has changed since we were last here
            if (holdingNumber != Global.NumberOfPUnicorns)
            {
                //figure out the size of this string
                size = Global.NumberOfPUnicorns.ToString().Length;

                // Exactly one branch matches any length from 1 to 15, and the chosen method sets
                // every flag. A string longer than 15 characters matches none, so the flags and
                // indices from the previous change stay in effect.
                if (size == 1)
                {
                    Units();
                }
                if (size == 2)
                {
                    Tens();
                }
                if (size == 3)
                {
                    Hundreds();
                }
                if (size == 4)
                {
                    Thousands();
                }
                if (size == 5)
                {
                    TenThousands();
                }
                if (size == 6)
                {
                    HunThousands();
                }
                if (size == 7)
                {
                    Millions();
                }
                if (size == 8)
                {
                    TenMillions();
                }
                if (size == 9)
                {
                    HunMillions();
                }
                if (size == 10)
                {
                    Billions();
                }
                if (size == 11)
                {
                    TenBillions();
                }
                if (size == 12)
                {
                    HunBillions();
                }
                if (size == 13)
                {
                    Trillions();
                }
                if (size == 14)
                {
                    TenTrillions();
                }
                if (size == 15)
                {
                    HunTrillions();
                }


                /////need to update what numbers we are showing
                if (isUnit == true)
                {
                    // Each shown place takes one character at its start index from a fresh
                    // ToString of the count. For 4096, Thousands has set unitsStart 3, tensStart
                    // 2, hunStart 1 and thouStart 0, giving "6", "9", "0" and "4" from right to
                    // left.
                    place_units.c = Global.NumberOfPUnicorns.ToString().Substring(unitsStart, 1);
                }
                else
                {
                    // An empty string makes the Numbers entity play its blank animation, which
                    // clears a digit left over from a longer earlier count, such as the 4 of 4096
                    // after the count drops to 512.
                    place_units.c = "";
                }

                if (isTens == true)
                {
                    // For a one-character count isTens is false, so the tens place gets an empty
                    // string; for a count of 7 only the units place shows "7".
                    place_tens.c = Global.NumberOfPUnicorns.ToString().Substring(tensStart, 1);
                }
                else
                {
                    place_tens.c = "";
                }

                if (isHundreds == true)
                {
                    place_hundreds.c = Global.NumberOfPUnicorns.ToString().Substring(hunStart, 1);
                }
                else
                {
                    place_hundreds.c = "";
                }

                if (isThousands == true)
                {
                    place_thousands.c = Global.NumberOfPUnicorns.ToString().Substring(thouStart, 1);
                }
                else
                {
                    place_thousands.c = "";
                }

                if (isTenThousands == true)
                {
                    place_tenThousands.c = Global.NumberOfPUnicorns.ToString().Substring(tenThouStart, 1);
                }
                else
                {
                    place_tenThousands.c = "";
                }

                if (isHunThousands == true)
                {
                    place_hunThousands.c = Global.NumberOfPUnicorns.ToString().Substring(hunThouStart, 1);
                }
                else
                {
                    place_hunThousands.c = "";
                }

                //////////

                if (isMillions == true)
                {
                    place_millions.c = Global.NumberOfPUnicorns.ToString().Substring(millStart, 1);
                }
                else
                {
                    place_millions.c = "";
                }

                if (isTenMillions == true)
                {
                    place_tenMillions.c = Global.NumberOfPUnicorns.ToString().Substring(tenMillStart, 1);
                }
                else
                {
                    place_tenMillions.c = "";
                }

                if (isHunMillions == true)
                {
                    place_hunMillions.c = Global.NumberOfPUnicorns.ToString().Substring(hunMillStart, 1);
                }
                else
                {
                    place_hunMillions.c = "";
                }

                //////////
                if (isBillions == true)
                {
                    // From billions up, a place is shown only once the count's string reaches 10
                    // characters or more.
                    place_billions.c = Global.NumberOfPUnicorns.ToString().Substring(billStart, 1);
                }
                else
                {
                    place_billions.c = "";
                }

                if (isTenBillions == true)
                {
                    place_tenBillions.c = Global.NumberOfPUnicorns.ToString().Substring(tenBillStart, 1);
                }
                else
                {
                    place_tenBillions.c = "";
                }

                if (isHunBillions == true)
                {
                    place_hunBillions.c = Global.NumberOfPUnicorns.ToString().Substring(hunBillStart, 1);
                }
                else
                {
                    place_hunBillions.c = "";
                }

                //////////
                if (isTrillions == true)
                {
                    // The trillion places appear only for strings of 13 to 15 characters.
                    place_trillions.c = Global.NumberOfPUnicorns.ToString().Substring(trillStart, 1);
                }
                else
                {
                    place_trillions.c = "";
                }

                if (isTenTrillions == true)
                {
                    place_tenTrillions.c = Global.NumberOfPUnicorns.ToString().Substring(tenTrillStart, 1);
                }
                else
                {
                    place_tenTrillions.c = "";
                }

                if (isHunTrillions == true)
                {
                    place_hunTrillions.c = Global.NumberOfPUnicorns.ToString().Substring(hunTrillStart, 1);
                }
                else
                {
                    place_hunTrillions.c = "";
                }

                //set the value to be the same so we dont need to run this again.
                holdingNumber = Global.NumberOfPUnicorns;
            }
        }

        /// <summary>
        /// Layout for a one-character count: only the units place is shown, reading index 0, and
        /// every other place is flagged off so it goes blank. Each layout method sets all 15 flags,
        /// so the result never depends on which layout ran before.
        /// </summary>
        public void Units()
        {
            isUnit = true;
            unitsStart = 0;

            isTens = false;
            isHundreds = false;
            isThousands = false;
            isTenThousands = false;
            isHunThousands = false;

            isMillions = false;
            isTenMillions = false;
            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }
        /// <summary>
        /// Layout for two characters. The start indices follow one rule used by all these methods:
        /// in a string of length n, place k (0 for units) reads index n - 1 - k, here units 1 and
        /// tens 0, so 57 shows "7" in units and "5" in tens.
        /// </summary>
        public void Tens()
        {
            isUnit = true;
            unitsStart = 1;

            isTens = true;
            tensStart = 0;

            isHundreds = false;
            isThousands = false;
            isTenThousands = false;
            isHunThousands = false;

            isMillions = false;
            isTenMillions = false;
            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Three characters: units index 2, tens 1, hundreds 0, so 512 shows 2, 1 and 5 from right
        /// to left; thousands and above are blank.
        /// </summary>
        public void Hundreds()
        {
            isUnit = true;
            unitsStart = 2;

            isTens = true;
            tensStart = 1;

            isHundreds = true;
            hunStart = 0;

            isThousands = false;
            isTenThousands = false;
            isHunThousands = false;

            isMillions = false;
            isTenMillions = false;
            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Four characters, as in 4096: the thousands place takes index 0, and everything from ten
        /// thousands up is blanked.
        /// </summary>
        public void Thousands()
        {
            isUnit = true;
            unitsStart = 3;

            isTens = true;
            tensStart = 2;

            isHundreds = true;
            hunStart = 1;

            isThousands = true;
            thouStart = 0;

            isTenThousands = false;
            isHunThousands = false;

            isMillions = false;
            isTenMillions = false;
            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Five characters: units to ten thousands read indices 4 down to 0, so 12345 gives 5, 4,
        /// 3, 2, 1 from right to left.
        /// </summary>
        public void TenThousands()
        {
            isUnit = true;
            unitsStart = 4;

            isTens = true;
            tensStart = 3;

            isHundreds = true;
            hunStart = 2;

            isThousands = true;
            thouStart = 1;

            isTenThousands = true;
            tenThouStart = 0;

            isHunThousands = false;

            isMillions = false;
            isTenMillions = false;
            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Six characters fill every place up to hundred thousands; the nine higher places are
        /// hidden.
        /// </summary>
        public void HunThousands()
        {
            isUnit = true;
            unitsStart = 5;

            isTens = true;
            tensStart = 4;

            isHundreds = true;
            hunStart = 3;

            isThousands = true;
            thouStart = 2;

            isTenThousands = true;
            tenThouStart = 1;

            isHunThousands = true;
            hunThouStart = 0;

            isMillions = false;
            isTenMillions = false;
            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Seven characters bring in the millions place at index 0; for 1000000 it shows the
        /// leading 1, and the six lower places show 0.
        /// </summary>
        public void Millions()
        {
            isUnit = true;
            unitsStart = 6;

            isTens = true;
            tensStart = 5;

            isHundreds = true;
            hunStart = 4;

            isThousands = true;
            thouStart = 3;

            isTenThousands = true;
            tenThouStart = 2;

            isHunThousands = true;
            hunThouStart = 1;

            isMillions = true;
            millStart = 0;

            isTenMillions = false;
            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Eight characters: units reads index 7 and ten millions index 0; the seven places above
        /// ten millions stay blank.
        /// </summary>
        public void TenMillions()
        {
            isUnit = true;
            unitsStart = 7;

            isTens = true;
            tensStart = 6;

            isHundreds = true;
            hunStart = 5;

            isThousands = true;
            thouStart = 4;

            isTenThousands = true;
            tenThouStart = 3;

            isHunThousands = true;
            hunThouStart = 2;

            isMillions = true;
            millStart = 1;

            isTenMillions = true;
            tenMillStart = 0;

            isHunMillions = false;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Nine characters: every place through hundred millions is shown, each at index 8 - k, so
        /// the hundred-millions place at k = 8 reads index 0.
        /// </summary>
        public void HunMillions()
        {
            isUnit = true;
            unitsStart = 8;

            isTens = true;
            tensStart = 7;

            isHundreds = true;
            hunStart = 6;

            isThousands = true;
            thouStart = 5;

            isTenThousands = true;
            tenThouStart = 4;

            isHunThousands = true;
            hunThouStart = 3;

            isMillions = true;
            millStart = 2;

            isTenMillions = true;
            tenMillStart = 1;

            isHunMillions = true;
            hunMillStart = 0;

            isBillions = false;
            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }
        /// <summary>
        /// Ten characters add the billions place at index 0, with units at index 9.
        /// </summary>
        public void Billions()
        {
            isUnit = true;
            unitsStart = 9;

            isTens = true;
            tensStart = 8;

            isHundreds = true;
            hunStart = 7;

            isThousands = true;
            thouStart = 6;

            isTenThousands = true;
            tenThouStart = 5;

            isHunThousands = true;
            hunThouStart = 4;

            isMillions = true;
            millStart = 3;

            isTenMillions = true;
            tenMillStart = 2;

            isHunMillions = true;
            hunMillStart = 1;

            isBillions = true;
            billStart = 0;

            isTenBillions = false;
            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }
        /// <summary>
        /// Eleven characters: ten billions reads index 0 and units index 10; only hundred billions
        /// and the three trillion places stay blank.
        /// </summary>
        public void TenBillions()
        {
            isUnit = true;
            unitsStart = 10;

            isTens = true;
            tensStart = 9;

            isHundreds = true;
            hunStart = 8;

            isThousands = true;
            thouStart = 7;

            isTenThousands = true;
            tenThouStart = 6;

            isHunThousands = true;
            hunThouStart = 5;

            isMillions = true;
            millStart = 4;

            isTenMillions = true;
            tenMillStart = 3;

            isHunMillions = true;
            hunMillStart = 2;

            isBillions = true;
            billStart = 1;

            isTenBillions = true;
            tenBillStart = 0;

            isHunBillions = false;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }
        /// <summary>
        /// Twelve characters fill every place up to hundred billions, each reading index 11 - k.
        /// </summary>
        public void HunBillions()
        {
            isUnit = true;
            unitsStart = 11;

            isTens = true;
            tensStart = 10;

            isHundreds = true;
            hunStart = 9;

            isThousands = true;
            thouStart = 8;

            isTenThousands = true;
            tenThouStart = 7;

            isHunThousands = true;
            hunThouStart = 6;

            isMillions = true;
            millStart = 5;

            isTenMillions = true;
            tenMillStart = 4;

            isHunMillions = true;
            hunMillStart = 3;

            isBillions = true;
            billStart = 2;

            isTenBillions = true;
            tenBillStart = 1;

            isHunBillions = true;
            hunBillStart = 0;

            isTrillions = false;
            isTenTrillions = false;
            isHunTrillions = false;
        }

        /// <summary>
        /// Thirteen characters add the trillions place at index 0, leaving just two flags false:
        /// the ten- and hundred-trillion places.
        /// </summary>
        public void Trillions()
        {
            isUnit = true;
            unitsStart = 12;

            isTens = true;
            tensStart = 11;

            isHundreds = true;
            hunStart = 10;

            isThousands = true;
            thouStart = 9;

            isTenThousands = true;
            tenThouStart = 8;

            isHunThousands = true;
            hunThouStart = 7;

            isMillions = true;
            millStart = 6;

            isTenMillions = true;
            tenMillStart = 5;

            isHunMillions = true;
            hunMillStart = 4;

            isBillions = true;
            billStart = 3;

            isTenBillions = true;
            tenBillStart = 2;

            isHunBillions = true;
            hunBillStart = 1;

            isTrillions = true;
            trillStart = 0;

            isTenTrillions = false;
            isHunTrillions = false;
        }
        /// <summary>
        /// Fourteen characters: units reads index 13 and ten trillions index 0, leaving only the
        /// hundred-trillions place blank.
        /// </summary>
        public void TenTrillions()
        {
            isUnit = true;
            unitsStart = 13;

            isTens = true;
            tensStart = 12;

            isHundreds = true;
            hunStart = 11;

            isThousands = true;
            thouStart = 10;

            isTenThousands = true;
            tenThouStart = 9;

            isHunThousands = true;
            hunThouStart = 8;

            isMillions = true;
            millStart = 7;

            isTenMillions = true;
            tenMillStart = 6;

            isHunMillions = true;
            hunMillStart = 5;

            isBillions = true;
            billStart = 4;

            isTenBillions = true;
            tenBillStart = 3;

            isHunBillions = true;
            hunBillStart = 2;

            isTrillions = true;
            trillStart = 1;

            isTenTrillions = true;
            tenTrillStart = 0;

            isHunTrillions = false;
        }
        /// <summary>
        /// Fifteen characters, the longest layout: every flag is set, so no place is blanked and
        /// the hundred-trillions place reads index 0. The indices still run n - 1 - k with n = 15,
        /// giving units index 14.
        /// </summary>
        public void HunTrillions()
        {
            isUnit = true;
            unitsStart = 14;

            isTens = true;
            tensStart = 13;

            isHundreds = true;
            hunStart = 12;

            isThousands = true;
            thouStart = 11;

            isTenThousands = true;
            tenThouStart = 10;

            isHunThousands = true;
            hunThouStart = 9;

            isMillions = true;
            millStart = 8;

            isTenMillions = true;
            tenMillStart = 7;

            isHunMillions = true;
            hunMillStart = 6;

            isBillions = true;
            billStart = 5;

            isTenBillions = true;
            tenBillStart = 4;

            isHunBillions = true;
            hunBillStart = 3;

            isTrillions = true;
            trillStart = 2;

            isTenTrillions = true;
            tenTrillStart = 1;

            isHunTrillions = true;
            hunTrillStart = 0;
        }
    }
}
