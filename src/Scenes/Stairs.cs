/*
 * Loads the stairs room from its Tiled map, with the same layer, collision and spawn steps as the
 * other rooms. The spawn switch accepts six door strings; three of them come from Gym's bottom
 * exit and RightHallOfGymDown's left exit. Punicorns and an Airdrop are not placed in one
 * rectangle. Each is placed in one of three separate regions picked at random: a left strip, a
 * middle block that starts lower, and a right strip. Update sends the player to Entry, Gym,
 * RightHallOfGymDown or LivingRoom; the right edge is split by height.
 */
using Otter;
using PlushieUnicorn.entities;
using TiledSharp;
 
namespace PlushieUnicorn.Scenes
{
	class Stairs : Scene
	{
		public const int _w = Global.MW;
		public const int _h = Global.MH;
 
		private float _pX;
		private float _pY;
 
		public TmxMap tmxMap = new TmxMap(Assets.STAIRS);
		/// <summary>
		/// Filled in by the constructor from Layer 1's drawn cells only.
		/// </summary>
		public GridCollider grid = null;
 
		public Tilemap layerOne = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
		public Tilemap layerTwo = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
		public Tilemap layerThree = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
		public Tilemap layerFour = new Tilemap(Assets.TILES, _w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT);
 
		/// <summary>
		/// Set on the first Update so the shared elements are added once.
		/// </summary>
		private bool _isUniversalItemsAdded = false;
 
 
		public Stairs(string fromWhere) : base(0, 0)
		{
			grid = new GridCollider(_w, _h, Global.GRID_WIDTH, Global.GRID_HEIGHT, (int)Global.Type.SOLID);
			Add(new Entity(0, 0, null, grid));
 
			layerOne.DefaultLayerName = tmxMap.Layers[3].Name;
			layerTwo.DefaultLayerName = tmxMap.Layers[2].Name;
			layerThree.DefaultLayerName = tmxMap.Layers[1].Name;
			layerFour.DefaultLayerName = tmxMap.Layers[0].Name;
 
			// Each layer's depth is Count - i; with four layers the first gets 4 and the last gets
			// 1.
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
 
						// Row-major index: on a map 20 tiles wide, the cell at (3, 2) is 43.
						int index = (y * tmxMap.Width) + x;
 
						if (layer.Name == "Layer 1")
						{
							// Gid 0 is an empty cell; Gid - 1 is the zero-based tile index.
							if (layer.Tiles[index].Gid != 0)
								layerOne.SetTile(x, y, (layer.Tiles[index].Gid - 1), layer.Name);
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
 
			//Paths for player spawns
			if (fromWhere == "fromRightHallDown")
			{
				Global.Player = new Player(700, 125);
				_pX = 700;
				_pY = 125;
			}
			else if (fromWhere == "fromBottomRightGymDoor")
			{
				// Gym's two bottom doors land at x 614 and x 72, both at y 82.
				Global.Player = new Player(614, 82);
				_pX = 614;
				_pY = 82;
			}
			else if (fromWhere == "fromBottomLeftGymDoor")
			{
				Global.Player = new Player(72, 82);
				_pX = 72;
				_pY = 82;
			}
			else if (fromWhere == "fromSmallHall")
			{
				Global.Player = new Player(710, 420);
				_pX = 710;
				_pY = 420;
			}
			else if (fromWhere == "fromEntry")
			{
				Global.Player = new Player(350, 460);
				_pX = 350;
				_pY = 460;
			}
			else if (fromWhere == "fromLivingRoom")
			{
				Global.Player = new Player(710, 348);
				_pX = 710;
				_pY = 348;
			}
 
			Add<Player>(Global.Player);
 
			// Player2 shares Player's spawn point.
			Global.Player2 = new Player2(_pX, _pY);
			Add<Player2>(Global.Player2);
 
			//Punicorns
			if (Global.StairsAmount > 0)
			{
				for (int i = 1; i <= Global.StairsAmount; i++)
				{
					int pX, pY;
					// The roll picks a region: 1 is the left strip at x 38–178, 2 is the middle
					// block at x 230–498 starting from y 124, and any other value is the right
					// strip at x 550–690.
					int r = Rand.Int(1, 4);
					if (r == 1)
					{
						pX = Rand.Int(38, 178);
						pY = Rand.Int(92, 420);
					}
					else if (r == 2)
					{
						pX = Rand.Int(230, 498);
						pY = Rand.Int(124, 420);
					}
					else
					{
						pX = Rand.Int(550, 690);
						pY = Rand.Int(92, 420);
					}
					// A roll of 20 or under creates the Punicorn with true.
					int colorRoll = Rand.Int(1, 101);
					if (colorRoll <= 20)
						Add<Punicorn>(new Punicorn(pX, pY, true));
					else
						Add<Punicorn>(new Punicorn(pX, pY, false));
				}
			}
 
			//Airdrop
			if (Global.IsStairsAirdrop)
			{
				int pX, pY;
				// The airdrop uses the same three-region pick as the Punicorns.
				int r = Rand.Int(1, 4);
				if (r == 1)
				{
					pX = Rand.Int(38, 178);
					pY = Rand.Int(92, 420);
				}
				else if (r == 2)
				{
					pX = Rand.Int(230, 498);
					pY = Rand.Int(124, 420);
				}
				else
				{
					pX = Rand.Int(550, 690);
					pY = Rand.Int(92, 420);
				}
				Add<Airdrop>(new Airdrop(pX, pY));
			}
 
		}
 
		public override void Update()
		{
			base.Update();
 
			if (!_isUniversalItemsAdded)
			{
				_isUniversalItemsAdded = true;
				// Passes Global.GAME.Scene, so it is done from the first Update rather than the
				// constructor.
				Global.AddUniversalSceneElements(Global.GAME.Scene);
			}
 
			Global.RunTracker();
			// Tests run in order and stop at the first match, so the bottom and top exits win over
			// the right edge.
			if (Global.Player.Y > 496)
				Global.ChangeScene(new Entry("fromStairsRoom"));
			else if (Global.Player.Y < -16)
				Global.ChangeScene(new Gym(Global.Player.X < 360 ? "fromBottomLeftGymDoor" : "fromBottomRightGymDoor"));
			else if (Global.Player.X > 736 && Global.Player.Y < 240)
				Global.ChangeScene(new RightHallOfGymDown("fromStairsRoom"));
			else if (Global.Player.X > 736)
				Global.ChangeScene(new LivingRoom("fromStairsRoom"));
		}
 
		public override void Render()
		{
			base.Render();
		}
 
	}
}
