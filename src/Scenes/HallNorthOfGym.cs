/*
 * Builds a hallway scene from a Tiled map. Four tilemaps are filled from the map layers, and Layer
 * 1 tiles are also marked solid in a grid collider. The player, a Player2 at the same spot,
 * Punicorns, and optional Radio and Airdrop pickups are then placed from Global counters and
 * flags. The entry string from the previous scene decides where the player appears. Update
 * switches to the gym or NorthHallRight when the player crosses the south or east edge.
 */
using Otter;
using TiledSharp;
using PlushieUnicorn.entities;

namespace PlushieUnicorn.Scenes
{
    class HallNorthOfGym : Scene
    {
        public TmxMap tmxMap = new TmxMap(Assets.HALLNORTHOFGYM);
        public const int _w = Global.MW;
        public const int _h = Global.MH;
        public GridCollider grid = null;

        public Tilemap layerOne = new Tilemap(Assets.TILES, HallNorthOfGym._w, HallNorthOfGym._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerTwo = new Tilemap(Assets.TILES, HallNorthOfGym._w, HallNorthOfGym._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerThree = new Tilemap(Assets.TILES, HallNorthOfGym._w, HallNorthOfGym._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerFour = new Tilemap(Assets.TILES, HallNorthOfGym._w, HallNorthOfGym._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        bool _isUniversalItemsAdded = false;
        float _pX;
        float _pY;

        public HallNorthOfGym(string fromWhere) : base()
        {
            // The grid entity carries the SOLID type, so collision checks against SOLID by players
            // and bullets hit Layer 1 tiles.
            grid = new GridCollider(_w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT, (int)Global.Type.SOLID);
            Add(new Entity(0, 0, null, grid));

            // Names are taken in reverse index order, so the map needs at least four layers.
            layerOne.DefaultLayerName = tmxMap.Layers[3].Name;
            layerTwo.DefaultLayerName = tmxMap.Layers[2].Name;
            layerThree.DefaultLayerName = tmxMap.Layers[1].Name;
            layerFour.DefaultLayerName = tmxMap.Layers[0].Name;

            for (int i = 0; i < tmxMap.Layers.Count; i++)
            {
                TmxLayer layer = tmxMap.Layers[i];

                // Depth is Count - i, so layers earlier in the map file get larger values.
                if (layer.Name == "Layer 1")
                    layerOne.AddLayer(layer.Name, tmxMap.Layers.Count - i);
                else if (layer.Name == "Layer 2")
                    layerTwo.AddLayer(layer.Name, tmxMap.Layers.Count - i);
                else if (layer.Name == "Layer 3")
                    layerThree.AddLayer(layer.Name, tmxMap.Layers.Count - i);
                else if (layer.Name == "Layer 4")
                    layerFour.AddLayer(layer.Name, tmxMap.Layers.Count - i);

                for (int x = 0; x < tmxMap.Width; x++)
                {
                    for (int y = 0; y < tmxMap.Height; y++)
                    {
                        // Tiles are stored row by row: in a map 10 wide, cell (3, 2) is index 2 *
                        // 10 + 3 = 23.
                        int currentIndexInTiles = y * tmxMap.Width + x;

                        if (layer.Name == "Layer 1")
                        {
                            // Gid 0 marks an empty cell; other Gids are shifted down by one to a
                            // zero-based tileset index.
                            if (layer.Tiles[currentIndexInTiles].Gid != 0)
                                layerOne.SetTile(x, y, layer.Tiles[currentIndexInTiles].Gid - 1, layer.Name);

                            // Every non-empty Layer 1 tile becomes a wall in the collision grid.
                            if (layer.Tiles[currentIndexInTiles].Gid != 0)
                                grid.SetTile(x, y, true);
                        }
                        else if (layer.Name == "Layer 2")
                        {
                            if (layer.Tiles[currentIndexInTiles].Gid != 0)
                                layerTwo.SetTile(x, y, layer.Tiles[currentIndexInTiles].Gid - 1, layer.Name);
                        }
                        else if (layer.Name == "Layer 3")
                        {
                            if (layer.Tiles[currentIndexInTiles].Gid != 0)
                                layerThree.SetTile(x, y, layer.Tiles[currentIndexInTiles].Gid - 1, layer.Name);
                        }
                        else
                        {
                            // Any layer not named Layer 1 to 3 lands here without the empty check,
                            // so a Gid of 0 is written as tile -1.
                            layerFour.SetTile(x, y, layer.Tiles[currentIndexInTiles].Gid - 1, layer.Name);
                        }

                    }
                }

            }

            AddGraphic(layerFour);
            AddGraphic(layerThree);
            AddGraphic(layerTwo);
            AddGraphic(layerOne);

            // With an unmatched string Global.Player is not replaced and _pX, _pY stay 0, so
            // Player2 starts at the origin.
            if (fromWhere == "fromUpperLeftGymDoor")
            {
                Global.Player = new Player(148, 400);
                _pX = 148;
                _pY = 400;
            }
            else if (fromWhere == "fromUpperRightGymDoor")
            {
                Global.Player = new Player(658, 400);
                _pX = 658;
                _pY = 400;
            }
            else if (fromWhere == "northHallRight")
            {
                Global.Player = new Player(720, 200);
                _pX = 720;
                _pY = 200;
            }

            Add(Global.Player);
            Global.Player2 = new Player2(_pX, _pY);
            Add(Global.Player2);

            if (Global.HallNorthOfGymAmount > 0)
            {
                for (int i = 1; i <= Global.HallNorthOfGymAmount; i++)
                {
                    // Rolls of 20 or less pass true to the Punicorn and others false; positions
                    // fall between 38 and 694 across and 124 and 328 down.
                    int colorRoll = Rand.Int(1, 100 + 1);

                    if (colorRoll <= 20)
                    {
                        Add(new Punicorn(Rand.Int(38, 660 + 34), Rand.Int(124, 204 + 124), true));
                    }
                    else
                    {
                        Add(new Punicorn(Rand.Int(38, 660 + 34), Rand.Int(124, 204 + 124), false));
                    }
                }
            }

            if (Global.IsHallNorthOfGymRadio)
                Add(new Radio(Rand.Int(38, 660 + 34), Rand.Int(124, 204 + 124)));

            if (Global.IsHallNorthOfGymAirdrop)
                Add(new Airdrop(Rand.Int(38, 660 + 34), Rand.Int(124, 204 + 124)));
        }

        public override void Update()
        {
            base.Update();

            // Runs once, on the first Update, and hands Global.GAME.Scene rather than this to the
            // shared setup.
            if (!_isUniversalItemsAdded)
            {
                _isUniversalItemsAdded = true;
                Global.AddUniversalSceneElements(Global.GAME.Scene);
            }

            Global.RunTracker();
            // The south exit picks the gym door by X, with anything left of 360 going to the
            // upper-left door, so the entry points 148 and 658 each lead back to their own door.
            if (Global.Player.Y > 496)
                Global.ChangeScene(new Gym(Global.Player.X < 360 ? "fromUpperLeftGymDoor" : "fromUpperRightGymDoor"));
            else if (Global.Player.X > 736)
                Global.ChangeScene(new NorthHallRight("northHall"));
        }

        public override void Render()
        {
            base.Render();
        }

    }
}
