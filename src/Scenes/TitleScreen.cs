/*
 * Builds the title screen from the title image, 100 random lines of filler text in two colours, a
 * headline with each line drawn twice at a 3 pixel offset, and a sound request. When Start is
 * pressed, the scene is removed and a two-player question scene is pushed in its place.
 */
using PlushieUnicorn.Utilities;
using PlushieUnicorn.UI;
using Otter;

namespace PlushieUnicorn.Scenes
{
	class TitleScreen : Scene
	{
		Color colorOption;
		public Image TitleImage = new Image(Assets.TITLESCREEN);
		public TitleScreen() : base(0, 0)
		{
			AddGraphic(TitleImage);

			for (int i = 0; i < 100; i++)
			{
				int rand = Rand.Int(1, 3);
				// When rand matches neither branch, colorOption keeps the colour from the previous
				// pass.
				if (rand == 1) colorOption = Color.Magenta;
				else if (rand == 2) colorOption = Color.Mix(Color.Blue,Color.Red);
				WriteWord(Rand.Float(0, 360), Rand.Float(-20, 480), "PluuuussshhhiiieeessssssYessssss!!", colorOption, 1f, 1, 10);
			}
			WriteWord(123, 103, "Welcome!", Color.Blue, 5f, 1, 33);
			WriteWord(120, 100, "Welcome!", Color.White, 5f, 1, 33);
			WriteWord(123, 153, "To!", Color.Blue, 5f, 1, 33);
			WriteWord(120, 150, "To!", Color.White, 5f, 1, 33);
			WriteWord(123, 203, "Plushie Unicorn!", Color.Blue, 5f, 1, 33);
			WriteWord(120, 200, "Plushie Unicorn!", Color.White, 5f, 1, 33);
			WriteWord(120, 300, "Press Enter to start!", Color.Cyan, 4f, 1, 25);
			WriteWord(100, 400, "By Renrovan!", Color.Blue, 3f, 1, 20);
			SoundManager.PlayRequestedSound("_plushies", 1f);
		}
		public override void Update()
		{
			base.Update();
			if (Global.PlayerSession.Controller.Button("Start").Pressed)
			{
				Global.GAME.RemoveScene();
				Global.GAME.AddScene(new TwoPlayerQuestion());
			}
		}
		/// <summary>
		/// Letter a lands at x + a * spacer; for "Welcome!" at x 120 with spacer 33, the last of
		/// its 8 letters sits at 351.
		/// </summary>
		public void WriteWord(float x, float y, string word, Color color, float scale, int layer, int spacer = 10)
		{
			int shift = 0;
			for (int a = 0; a < word.Length; a++)
			{
				Add(new Numbers(x + shift, y, word[a].ToString(), color, scale, layer));
				shift += spacer;
			}
		}
	}
}
