/*
 * Runs the spider and main menu scripts by hand on the engine stubs: it fixes the screen and clock
 * values, sends Start and then three Updates and prints the position after each, taps the spider,
 * then sends the menu Awake and an Escape press, printing each result.
 */
#:project src/Game.csproj
// The start: does the engine's part for the spider and the menu, and prints it.
using Game;
using Menu;
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

Screen.currentResolution = new(1080);
Time.deltaTime = 1;
var fly = new FlyComponent();
new GameObject(fly).transform.position = new(300, 400);
var spider = new SpiderComponent();
var spiderObject = new GameObject(new Image(), new CircleCollider2D(), new Animator(), spider);
spider.SetFly(fly);
spiderObject.SendMessage("Start");
for (int frame = 0; frame < 3; frame++)
{
    spiderObject.SendMessage("Update");
    WriteLine(spiderObject.transform.position);
}
// Subscribed before the tap so any kill event raised during OnPointerDown reaches this handler.
spider.OnKillSpider += () => WriteLine("spider killed");
spider.OnPointerDown(null);
spider.DestroySpiderAfterDisappear();
WriteLine("spider destroyed: " + spiderObject.destroyed);
// int.Parse throws FormatException on a non-numeric argument; with no argument nothing is stored.
if (args.Length > 0) PlayerPrefs.SetInt("high_score", int.Parse(args[0]));
var menu = new MainMenuComponent { HighScoreText = new Text() };
var menuObject = new GameObject(menu);
menuObject.SendMessage("Awake");
WriteLine(menu.HighScoreText.text);
Input.keyDown = KeyCode.Escape;
menuObject.SendMessage("Update");
WriteLine("application quit: " + Application.quit);
