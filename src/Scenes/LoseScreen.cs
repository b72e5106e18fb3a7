/*
 * Shows the lose image covered with 100 randomly placed, randomly coloured lines of text, one
 * entity per letter. When Start is pressed, the scene is removed and a new title screen is pushed
 * in its place.
 */
using Otter;
using PlushieUnicorn.UI;

namespace PlushieUnicorn.Scenes
{
	class LoseScreen : Scene
	{
		public Image loseImage = new Image(Assets.LOSESCREEN);
		public LoseScreen() : base(0, 0)
		{
			AddGraphic(loseImage);

			for (int i = 0; i < 100; i++)
				WriteWord(Rand.Float(-30, 720), Rand.Float(-20, 330), "NOoooooooooooooOOOOOoooOOOOoooOOOOoooOOOOOoooOOOOoooO", Color.Random, 1f,1);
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
		/// <summary>
		/// Each character becomes its own Numbers entity, stepped 10 pixels to the right of the one
		/// before.
		/// </summary>
		public void WriteWord(float x, float y, string word, Color color, float scale, int layer)
		{
			int shift = 0;
			for (int a = 0; a < word.Length; a++)
			{
				Add(new Numbers(x + shift, y, word[a].ToString(), color, scale, layer));
				shift += 10;
			}
		}
	}
}
