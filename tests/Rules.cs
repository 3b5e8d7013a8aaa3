/*
 * Checks the engine behaviour the jobs depend on: a tap taken by one button, locked levels, a
 * scaled screen and a menu reloaded after the game.
 */
using UnityEngine;
using Xunit;

// The engine rules and checks the jobs rest on.
public class Rules : Game
{
    [Fact]
    public void ATapIsUsedUpByTheFirstButtonAndMissesOutsideThem()
    {
        // Music is saved as 1 before Start, so the first Music click plays the music and stores 0.
        PlayerPrefs.SetInt("Music", 1);
        Start();
        Printed();
        Run(Music);
        Assert.Equal((0, "sound: play music (loop)\nsound: play button\n"), (Pref("Music"), Printed()));
        Run("click 512 400");
        // A tap away from every button changes no scene, prints nothing and adds no pref.
        Assert.Equal(("mainmenu", "", 2), (Scene, Printed(), Host.Prefs.Count));
    }

    [Fact]
    public void ALockedLevelTakesTheTapAndDoesNothing()
    {
        Start();
        Run(Play, Next);
        Printed();
        Run(PlayLevel);
        // On a locked page PlayLevel's tap loads nothing, stores no SelectLevel and prints
        // nothing.
        Assert.Equal(("Level2", 0, ""), (Scene, Pref("SelectLevel"), Printed()));
        Run(Previous, PlayLevel);
        Assert.Equal(("Game", 1), (Scene, Pref("SelectLevel")));

        Host.Reset();
        Start(levelSelection: true);
        Run(Play);
        Printed();
        Run(Row2);
        Assert.Equal(("Level1", 0, ""), (Scene, Pref("SelectLevel"), Printed()));
        Run(Row1);
        Assert.Equal(("Game", 1), (Scene, Pref("SelectLevel")));
    }

    [Fact]
    public void ALargerScreenScalesTheLayout()
    {
        // At 2048x1536 the Play point doubles from 160,720 to 320,1440, so the 1024x768 point
        // misses.
        Host.SetScreen(2048, 1536);
        Start();
        Run(Play);
        Assert.Equal("mainmenu", Scene);
        Run("click 320 1440");
        Assert.Equal("Level1", Scene);
    }

    [Fact]
    public void AMenuLoadedAfterTheGameKeepsANewSound()
    {
        Start();
        Run(Play, PlayLevel);
        Assert.DoesNotContain("Sound", Active);
        Printed();
        // LoadLevel only queues the scene, so the first frame of the wait loads it.
        Application.LoadLevel("mainmenu");
        Run("wait 150");
        Assert.Equal("load scene: mainmenu\nsound: play music (loop)\n", Printed());
        Run(Play);
        // After Game no Sound is switched on, so the reloaded menu's new Sound is the one that
        // stays on into level selection.
        Assert.Equal(new[] { "Sound", "Level Selection" }, Active);
    }
}
