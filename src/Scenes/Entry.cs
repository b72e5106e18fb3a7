/*
 * Builds the entry scene from its Tiled map: four named layers go into four tilemaps, filled
 * "Layer 1" cells become solid collision, and the player plus Player2 start at one of two points.
 * Punicorns and an optional airdrop are scattered in a fixed rectangle, with no radio in this
 * room. Each Update adds the shared scene elements once and runs the tracker. When the player
 * leaves through the top edge, the room's only exit, it swaps in Stairs.
 */
using System.Linq;
using Otter;
using TiledSharp;
using PlushieUnicorn.entities;

namespace PlushieUnicorn.Scenes
{
    class Entry : Scene
    {
        public TmxMap tmxMap = new TmxMap(Assets.ENTRY);
        public GridCollider grid = null;
        public const int _w = Global.MW;
        public const int _h = Global.MH;
        public Tilemap layerOne = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerTwo = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerThree = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        public Tilemap layerFour = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
        private bool _isUniversalItemsAdded = false;
        float _pX, _pY;

        public Entry(string fromWhere)
        {
            // -- set collision
            grid = new GridCollider(_w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT, (int)Global.Type.SOLID);
            // The collider sits on a bare entity at (0, 0), so grid cell (x, y) starts at pixel (x
            // * GRID_WIDTH, y * GRID_HEIGHT).
            Add(new Entity(0, 0, null, grid));
            layerOne.DefaultLayerName = tmxMap.Layers[3].Name;
            layerTwo.DefaultLayerName = tmxMap.Layers[2].Name;
            layerThree.DefaultLayerName = tmxMap.Layers[1].Name;
            layerFour.DefaultLayerName = tmxMap.Layers[0].Name;
            // -- load tiles from tilemap
            for (int i = 0; i < tmxMap.Layers.Count; i++)
            {
                // Depth comes from Count - i: with four layers, the first stored layer gets 4 and
                // the last gets 1.
                TmxLayer layer = tmxMap.Layers[i];
                // -- layer name according to tilemap
                if (layer.Name == "Layer 1") layerOne.AddLayer(layer.Name, tmxMap.Layers.Count - i);
                else if (layer.Name == "Layer 2") layerTwo.AddLayer(layer.Name, tmxMap.Layers.Count - i);
                else if (layer.Name == "Layer 3") layerThree.AddLayer(layer.Name, tmxMap.Layers.Count - i);
                else if (layer.Name == "Layer 4") layerFour.AddLayer(layer.Name, tmxMap.Layers.Count - i);

                for (int x = 0; x < tmxMap.Width; x++)
                {
                    for (int y = 0; y < tmxMap.Height; y++)
                    {
                        int index = y * tmxMap.Width + x;
                        if (layer.Name == "Layer 1")
                        {

                            if (layer.Tiles[index].Gid != 0) layerOne.SetTile(x, y, layer.Tiles[index].Gid - 1, layer.Name);

                            // Only "Layer 1" builds collision; every non-empty cell there is
                            // marked solid.
                            if (layer.Tiles[index].Gid != 0)
                                grid.SetTile(x, y, true);

                        }
                        else if (layer.Name == "Layer 2")
                    {

                        if (layer.Tiles[index].Gid != 0) layerTwo.SetTile(x, y, layer.Tiles[index].Gid - 1, layer.Name);

                    }

                    else if (layer.Name == "Layer 3")
                    {

                        if (layer.Tiles[index].Gid != 0) layerThree.SetTile(x, y, layer.Tiles[index].Gid - 1, layer.Name);

                    }

                    else
                    {

                        // Every layer not named "Layer 1" to "Layer 3" ends here, and this branch
                        // writes each cell without the Gid != 0 test the others use.
                        layerFour.SetTile(x, y, layer.Tiles[index].Gid - 1, layer.Name);

                    }
                }
            }
            }
            AddGraphic(layerFour);
            AddGraphic(layerThree);
            AddGraphic(layerTwo);
            AddGraphic(layerOne);
            // "fromStairsRoom" starts the player at the top edge, (350, 10); any other string
            // falls to (350, 100), so this scene always creates a new Player and Player2 always
            // gets a set position.
            if (fromWhere == "fromStairsRoom")
            {
                Global.Player = new Player(350, 10);
                _pX = 350;
                _pY = 10;
            }
            else
            {
                Global.Player = new Player(350, 100);
                _pX = 350;
                _pY = 100;
            }

            Add(Global.Player);
            Global.Player2 = new Player2(_pX, _pY);
            Add(Global.Player2);
            if (Global.EntryAmount > 0)
            {
                // Spawns Global.EntryAmount Punicorns, e.g. 2 runs i = 1, 2; each position, like
                // the airdrop's, is drawn inside X 230 to 498, Y 28 to 200.
                for (int i = 1; i <= Global.EntryAmount; i++)
                {
                    int colorRoll = Rand.Int(1, 101);
                        if (colorRoll <= 20) Add(new Punicorn(Rand.Int(230, 498), Rand.Int(28, 200), true));
                        else Add(new Punicorn(Rand.Int(230, 498), Rand.Int(28, 200), false));
                }
            }
            // -- airdrop
            if (Global.IsEntryRoomAirdrop) Add(new Airdrop(Rand.Int(230, 498), Rand.Int(28, 200)));

        }

        // -- add all basic items inside every scene
        public override void Update()
        {
            base.Update();
            // Runs on the first Update rather than in the constructor and targets
            // Global.GAME.Scene, the scene running now; the flag keeps it from repeating every
            // frame.
            if(!_isUniversalItemsAdded){
                _isUniversalItemsAdded = true;
                Global.AddUniversalSceneElements(Global.GAME.Scene);
            }
            // -- tracker
            Global.RunTracker();
            // -- doors
            if (Global.Player.Y < -16) Global.ChangeScene(new Stairs("fromEntry"));
        }

        public override void Render()
        {
            base.Render();
        }

    }
}
