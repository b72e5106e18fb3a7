/*
 * Entry point: builds the Otter game at 720 by 480, registers two keyboard sessions with named
 * buttons, creates the sound manager and starts on the title screen. Global.GAME has to be
 * assigned here before the game starts, because Global's helpers dereference it.
 */
using Otter;

namespace PlushieUnicorn
{
    class Program
    {

        static void Main(string[] args)
        {
            // The game's own resolution comes from Global.MW and Global.MH, and SetWindow below
            // doubles only the window, to 1440 by 960.
            Global.GAME = new Game("Plushie Unicorn", Global.MW, Global.MH);
            Global.GAME.MouseVisible = true;
            //double the size, and position it down a little bit
            Global.GAME.SetWindow(Global.MW * 2, Global.MH * 2);
            Global.GAME.WindowX = 420;
            Global.GAME.WindowY = 10;

            // Player Buttons
            Global.PlayerSession = Global.GAME.AddSession("Player");
            // Buttons are fetched by name, so each AddButton name and the matching Button lookup
            // have to be spelled the same.
            Global.PlayerSession.Controller.AddButton("Start");
            Global.PlayerSession.Controller.Button("Start").AddKey(Key.Return);
            Global.PlayerSession.Controller.AddButton("W");
            Global.PlayerSession.Controller.Button("W").AddKey(Key.W);
            Global.PlayerSession.Controller.AddButton("A");
            Global.PlayerSession.Controller.Button("A").AddKey(Key.A);
            Global.PlayerSession.Controller.AddButton("S");
            Global.PlayerSession.Controller.Button("S").AddKey(Key.S);
            Global.PlayerSession.Controller.AddButton("D");
            Global.PlayerSession.Controller.Button("D").AddKey(Key.D);
            Global.PlayerSession.Controller.AddButton("M");
            Global.PlayerSession.Controller.Button("M").AddKey(Key.M);
            Global.PlayerSession.Controller.AddButton("R");
            Global.PlayerSession.Controller.Button("R").AddKey(Key.R);
            Global.PlayerSession.Controller.AddButton("E");
            Global.PlayerSession.Controller.Button("E").AddKey(Key.E);
            Global.PlayerSession.Controller.AddButton("Space");
            Global.PlayerSession.Controller.Button("Space").AddKey(Key.Space);
            Global.PlayerSession.Controller.AddButton("J");
            Global.PlayerSession.Controller.Button("J").AddKey(Key.J);

            // Player2 Buttons
            Global.Player2Session = Global.GAME.AddSession("Player2");
            // The second player uses the arrow keys and Key.Num0, none of which overlap the first
            // player's keys, so both can share one keyboard.
            Global.Player2Session.Controller.AddButton("Up");
            Global.Player2Session.Controller.Button("Up").AddKey(Key.Up);
            Global.Player2Session.Controller.AddButton("Left");
            Global.Player2Session.Controller.Button("Left").AddKey(Key.Left);
            Global.Player2Session.Controller.AddButton("Down");
            Global.Player2Session.Controller.Button("Down").AddKey(Key.Down);
            Global.Player2Session.Controller.AddButton("Right");
            Global.Player2Session.Controller.Button("Right").AddKey(Key.Right);
            Global.Player2Session.Controller.AddButton("NumZero");
            Global.Player2Session.Controller.Button("NumZero").AddKey(Key.Num0);

            //Sound Manager
            new Utilities.SoundManager();


            //Start first scene
            Global.GAME.FirstScene = new PlushieUnicorn.Scenes.TitleScreen();

            // Start runs the game with the title screen as its first scene, so the sessions,
            // buttons and the SoundManager's static sound dictionary are all set up before the
            // title screen first updates.
            Global.GAME.Start();
        }

    }
}
