/*
 * Builds the eastern hallway scene from a Tiled map, with the same layer loading as
 * HallNorthOfGym. Four tilemaps are drawn from the map layers, and Layer 1 tiles form the SOLID
 * collision grid. The player and a Player2 are placed by the entry string, followed by Punicorns
 * and optional Radio and Airdrop pickups driven by Global counters and flags. Update adds the
 * shared scene elements once and switches scenes when the player leaves past the west or east
 * edge.
 */
using PlushieUnicorn.entities;
using Otter;
using TiledSharp;

namespace PlushieUnicorn.Scenes
{
    class NorthHallRight : Scene
    {
        public const int _w = Global.MW;
        public const int _h = Global.MH;
        float _pX;
        float _pY;
        public TmxMap tmxMap = new TmxMap(Assets.NORTHHALLRIGHT);
        public GridCollider grid = null;

        public Tilemap layerOne = new Tilemap(Assets.TILES, NorthHallRight._w, NorthHallRight._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerTwo = new Tilemap(Assets.TILES, NorthHallRight._w, NorthHallRight._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerThree = new Tilemap(Assets.TILES, NorthHallRight._w, NorthHallRight._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerFour = new Tilemap(Assets.TILES, NorthHallRight._w, NorthHallRight._h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        bool _isUniversalItemsAdded = false;

        public NorthHallRight(string fromWhere) : base()
        {
            // Layer 1 tiles are marked in this grid, which acts as walls for every collider
            // checking SOLID.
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
                        // Tiles are stored row by row: in a map 10 wide, cell (3, 2) is index 23.
                        int currentIndexInTiles = y * tmxMap.Width + x;

                        if (layer.Name == "Layer 1")
                        {
                            // Gid 0 is an empty cell; other Gids are shifted down by one to a
                            // zero-based tileset index.
                            if (layer.Tiles[currentIndexInTiles].Gid != 0)
                                layerOne.SetTile(x, y, layer.Tiles[currentIndexInTiles].Gid - 1, layer.Name);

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
                            // Layers not named Layer 1 to 3 skip the empty check, so a Gid of 0 is
                            // written as tile -1.
                            layerFour.SetTile(x, y, layer.Tiles[currentIndexInTiles].Gid - 1, layer.Name);
                        }

                    }
                }

            }

            AddGraphic(layerFour);
            AddGraphic(layerThree);
            AddGraphic(layerTwo);
            AddGraphic(layerOne);

            // Entry from HallNorthOfGym puts the player at X 10, just inside the X < -16 exit back
            // to that hall. An unmatched string leaves Global.Player as it was and puts Player2 at
            // (0, 0).
            if (fromWhere == "northHall")
            {
                Global.Player = new Player(10, 200);
                _pX = 10;
                _pY = 200;
            }
            else if (fromWhere == "fromTilesRoom")
            {
                Global.Player = new Player(225, 200);
                _pX = 225;
                _pY = 200;
            }

            Add(Global.Player);
            Global.Player2 = new Player2(_pX, _pY);
            Add(Global.Player2);

            if (Global.NorthHallRightAmount > 0)
            {
                for (int i = 1; i <= Global.NorthHallRightAmount; i++)
                {
                    // Rolls of 20 or less pass true to the Punicorn and others false; positions
                    // fall between 16 and 178 across and 124 and 328 down.
                    int colorRoll = Rand.Int(1, 100 + 1);

                    if (colorRoll <= 20)
                    {
                        Add(new Punicorn(Rand.Int(16, 162 + 16), Rand.Int(124, 204 + 124), true));
                    }
                    else
                    {
                        Add(new Punicorn(Rand.Int(16, 162 + 16), Rand.Int(124, 204 + 124), false));
                    }
                }
            }

            if (Global.IsNorthHallRightRadio)
                Add(new Radio(Rand.Int(16, 162 + 16), Rand.Int(124, 204 + 124)));

            if (Global.IsNorthHallRightAirdrop)
                Add(new Airdrop(Rand.Int(16, 162 + 16), Rand.Int(124, 204 + 124)));
        }

        public override void Update()
        {
            base.Update();

            // Runs once, on the first Update, and passes Global.GAME.Scene rather than this.
            if (!_isUniversalItemsAdded)
            {
                _isUniversalItemsAdded = true;
                Global.AddUniversalSceneElements(Global.GAME.Scene);
            }

            Global.RunTracker();
            // The west exit sends the string that HallNorthOfGym maps to (720, 200), just left of
            // its own X > 736 exit to this scene.
            if (Global.Player.X < -16)
                Global.ChangeScene(new HallNorthOfGym("northHallRight"));
            else if (Global.Player.X > 736)
                Global.ChangeScene(new TiledRoom("northHallRight"));
        }

        public override void Render()
        {
            base.Render();
        }

    }
}
