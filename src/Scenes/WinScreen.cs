/*
 * Builds the win screen the same way as the title screen, from the title image, 100 random lines
 * of filler text, a three-line message with each line drawn twice at a 3 pixel offset, a prompt
 * and a sound request. Pressing Start removes this scene and pushes a new title screen, which
 * leads on to a fresh game.
 */
using Otter;
using PlushieUnicorn.Utilities;
using PlushieUnicorn.UI;

namespace PlushieUnicorn.Scenes
{
	class WinScreen : Scene
	{
		Color colorOption;
		public Image TitleImage = new Image(Assets.TITLESCREEN);
		public WinScreen() : base(0, 0)
		{
			AddGraphic(TitleImage);

			for (int i = 0; i < 100; i++)
			{
				int rand = Rand.Int(1, 3);
				// The filler colour is cyan or a blue-green mix; other rand values reuse the
				// colour from the previous pass.
				if (rand == 1) colorOption = Color.Cyan;
				else if (rand == 2) colorOption = Color.Mix(Color.Blue, Color.Green);
				WriteWord(Rand.Float(0, 360), Rand.Float(-20, 480), "Wiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiiinnnnnnnnnn!!", colorOption, 1f, 1, 10);
			}
			WriteWord(123, 103, "You!", Color.Cyan, 5f, 1, 33);
			WriteWord(120, 100, "You!", Color.White, 5f, 1, 33);
			WriteWord(123, 153, "Really!", Color.Cyan, 5f, 1, 33);
			WriteWord(120, 150, "Really!", Color.White, 5f, 1, 33);
			WriteWord(123, 203, "Won!", Color.Cyan, 5f, 1, 33);
			WriteWord(120, 200, "Won!", Color.White, 5f, 1, 33);
			WriteWord(40, 300, "Press Enter to start over!", Color.Magenta, 4f, 1, 25);
			WriteWord(100, 400, "winnnnnnnnn!!!!!", Color.Magenta, 3f, 1, 20);
			SoundManager.PlayRequestedSound("_hey", 1f);
		}
		public override void Update()
		{
			base.Update();
			if (Global.PlayerSession.Controller.Button("Start").Pressed)
			{
				Global.GAME.RemoveScene();
				Global.GAME.AddScene(new TitleScreen());
			}
		}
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
