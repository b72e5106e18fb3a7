/*
 * Builds the gym room from its Tiled map, then watches each frame for the player walking off an
 * edge so a neighbouring room can take over. The constructor copies the map's named layers into
 * four Tilemaps and marks every drawn cell of "Layer 1" solid in a GridCollider. It then places
 * Player and Player2 at the spot matching the door string it was given, and scatters Punicorns, a
 * Radio and an Airdrop according to counters and flags in Global. Update adds the shared scene
 * elements once, runs the tracker, and passes a door string for the edge crossed to the next
 * room's constructor, which uses it to choose a spawn point.
 */
using Otter;
using PlushieUnicorn.entities;
using TiledSharp;
 
namespace PlushieUnicorn.Scenes
{
	class Gym : Scene
	{
		/// <summary>
		/// Map size shared by every Tilemap and the collider, so a tile's x and y mean the same
		/// cell in all of them.
		/// </summary>
		public const int _w = Global.MW;
		public const int _h = Global.MH;
 
		/// <summary>
		/// Spawn point chosen in the constructor and kept so Player2 can be created on the same
		/// spot as Player.
		/// </summary>
		private float _pX;
		private float _pY;
 
		public TmxMap tmxMap = new TmxMap(Assets.GYM);
		/// <summary>
		/// Filled in by the constructor and wrapped in a bare entity, which puts the solid cells
		/// into the scene.
		/// </summary>
		public GridCollider grid = null;
 
		public Tilemap layerOne = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
		public Tilemap layerTwo = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
		public Tilemap layerThree = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
		public Tilemap layerFour = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
 
		/// <summary>
		/// Flipped on the first Update, so the shared elements are added only once for this scene
		/// instance.
		/// </summary>
		private bool _isUniversalItemsAdded = false;
 
 
		public Gym(string fromWhere) : base(0, 0)
		{
 
 
			grid = new GridCollider(_w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT, (int)Global.Type.SOLID);
			Add(new Entity(0, 0, null, grid));
 
			layerOne.DefaultLayerName = tmxMap.Layers[3].Name;
			layerTwo.DefaultLayerName = tmxMap.Layers[2].Name;
			layerThree.DefaultLayerName = tmxMap.Layers[1].Name;
			layerFour.DefaultLayerName = tmxMap.Layers[0].Name;
 
			// Layers are matched by name. Each one's depth is Count - i, so with four layers the
			// first in the file gets 4 and the last gets 1.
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
 
				for (int x = 0; x < tmxMap.Width; x += 1)
				{
					for (int y = 0; y < tmxMap.Height; y += 1)
					{
 
						// Tiled stores cells row by row, so on a map 20 tiles wide the cell at (3,
						// 2) is entry 2 * 20 + 3 = 43.
						int index = (y * tmxMap.Width) + x;
 
						if (layer.Name == "Layer 1")
						{
							// A Gid of 0 marks an empty cell; subtracting 1 turns the Gid into a
							// zero-based index into the tile sheet.
							if (layer.Tiles[index].Gid != 0)
								layerOne.SetTile(x, y, (layer.Tiles[index].Gid - 1), layer.Name);
							// Collision comes from Layer 1 alone; cells drawn only on the other
							// layers never block movement.
							if (layer.Tiles[index].Gid != 0)
								grid.SetTile(x, y, true);
						}
						else if (layer.Name == "Layer 2")
						{
							if (layer.Tiles[index].Gid != 0)
								layerTwo.SetTile(x, y, (layer.Tiles[index].Gid - 1), layer.Name);
						}
						else if (layer.Name == "Layer 3")
						{
							if (layer.Tiles[index].Gid != 0)
								layerThree.SetTile(x, y, (layer.Tiles[index].Gid - 1), layer.Name);
						}
						else
							layerFour.SetTile(x, y, (layer.Tiles[index].Gid - 1), layer.Name);
					}
				}
			}
 
 
 
			AddGraphic(layerFour);
			AddGraphic(layerThree);
			AddGraphic(layerTwo);
			AddGraphic(layerOne);
 
			Add<GymFloor>(new GymFloor(0, 0));
 
			//Paths for player spawns
			if (fromWhere == "fromUpperLeftGymDoor")
			{
				Global.Player = new Player(80, -10);
				_pX = 80;
				_pY = -10;
			}
			else if (fromWhere == "fromUpperRightGymDoor")
			{
				Global.Player = new Player(590, -10);
				_pX = 590;
				_pY = -10;
			}
			else if (fromWhere == "fromRightTopGymDoor")
			{
				Global.Player = new Player(710, 40);
				_pX = 710;
				_pY = 40;
			}
			else if (fromWhere == "fromRightBottomGymDoor")
			{
				Global.Player = new Player(710, 420);
				_pX = 710;
				_pY = 420;
			}
			else if (fromWhere == "fromBottomRightGymDoor")
			{
				Global.Player = new Player(590, 470);
				_pX = 590;
				_pY = 470;
			}
			else if (fromWhere == "fromBottomLeftGymDoor")
			{
				Global.Player = new Player(80, 470);
				_pX = 80;
				_pY = 470;
			}
			else
			{
				Global.Player = new Player(360, 220);
				_pX = 360;
				_pY = 220;
			}
 
			Add<Player>(Global.Player);
 
			// Player2 always starts on the same point as Player.
			Global.Player2 = new Player2(_pX, _pY);
			Add<Player2>(Global.Player2);
 
			//Punicorns
			if (Global.GymAmount > 0)
			{
				for (int i = 1; i <= Global.GymAmount; i++)
				{
					// A roll of 20 or under creates the Punicorn with true, and any higher roll
					// creates it with false.
					int colorRoll = Rand.Int(1, 101);
					if (colorRoll <= 20)
						Add<Punicorn>(new Punicorn(Rand.Int(41, 669), Rand.Int(28, 424), true));
					else
						Add<Punicorn>(new Punicorn(Rand.Int(41, 669), Rand.Int(28, 424), false));
				}
			}
 
			//Radio
			if (Global.IsGymRadio)
				Add<Radio>(new Radio(Rand.Int(41, 669), Rand.Int(28, 424)));
			//Airdrop
			if (Global.IsGymAirdrop)
				Add<Airdrop>(new Airdrop(Rand.Int(41, 669), Rand.Int(28, 424)));
 
		}
 
		public override void Update()
		{
			base.Update();
 
			// The call passes Global.GAME.Scene rather than this, so it runs from Update; the flag
			// stops it from repeating every frame.
			if (!_isUniversalItemsAdded)
			{
				_isUniversalItemsAdded = true;
				Global.AddUniversalSceneElements(Global.GAME.Scene);
			}
 
			Global.RunTracker();
			// The first edge test that passes wins. The door is chosen by which half of the room
			// the player is in: leaving the top at X 100 reaches HallNorthOfGym as
			// "fromUpperLeftGymDoor".
			if (Global.Player.Y < -16)
				Global.ChangeScene(new HallNorthOfGym(Global.Player.X < 360 ? "fromUpperLeftGymDoor" : "fromUpperRightGymDoor"));
			else if (Global.Player.X > 736)
				Global.ChangeScene(new RightHallOfGym(Global.Player.Y < 240 ? "fromRightTopGymDoor" : "fromRightBottomGymDoor"));
			else if (Global.Player.Y > 496)
				Global.ChangeScene(new Stairs(Global.Player.X < 360 ? "fromBottomLeftGymDoor" : "fromBottomRightGymDoor"));
		}
 
		public override void Render()
		{
			base.Render();
		}
 
	}
}
