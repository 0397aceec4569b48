/*
 * One test runs the example host as a separate process and compares its printed text, with and
 * without a high-score argument; the other taps a spider built on the stubs in-process before its
 * first Update and checks its state.
 */
#:package xunit.v3@4.0.3
#:project ../src/Game.csproj
using System.Diagnostics;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Runs example.cs in a child dotnet process with any arguments passed on; ReadToEnd returns
    /// only once that process closes its output.
    /// </summary>
    static string Start(params string[] highScore) => Process.Start(new ProcessStartInfo("dotnet",
        ["run", AppContext.GetData("EntryPointFileDirectoryPath") + "/../example.cs", .. highScore]) { RedirectStandardOutput = true }).StandardOutput.ReadToEnd();

    [Fact]
    public void StartRunsEveryJob()
    {
        Assert.Equal("<162, 216>\n<300, 400>\n<300, 400>\nspider killed\nspider destroyed: True\nHighscore: 42\napplication quit: True\n", Start("42"));
        Assert.Contains("Highscore: 0\n", Start());
    }

    [Fact]
    public void TappedSpiderIsDeadAndStops()
    {
        // Screen and Time are static fields shared by everything in this process, so this test
        // sets them itself.
        Screen.currentResolution = new(1080);
        Time.deltaTime = 1;
        var fly = new FlyComponent();
        new GameObject(fly).transform.position = new(500, 0);
        var spider = new SpiderComponent { DeadSpider = new Sprite() };
        Image image = new();
        CircleCollider2D collider = new();
        Animator animator = new();
        var obj = new GameObject(image, collider, animator, spider);
        spider.SetFly(fly);
        obj.SendMessage("Start");
        spider.OnPointerDown(null);
        obj.SendMessage("Update");
        Assert.Equal((0, true, false, false, "Disappear"), (obj.transform.position.X, image.sprite == spider.DeadSpider, image.raycastTarget, collider.enabled, animator.trigger));
    }
}
