/*
 * Drives the game from a new device through Scenes.Command lines and checks each job by the scene,
 * mission number, saved ints, labels and printed engine lines. Each test calls Start, which loads
 * the menu and waits 150 frames so the buttons sit at the Game constants' points. Printed is
 * called first to drop earlier output before the lines under test.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One test a job of the game, as a player would find it.
public class Jobs : Game
{
    [Fact]
    public void MenuPlayLoadsTheFirstMissionPage()
    {
        Start();
        // The load line comes first because Scenes.Start only queues the menu, which the host
        // loads at the end of the first frame; the scripts built for it print after that.
        Assert.Equal("load scene: mainmenu\nsound: play music (loop)\n", Printed());
        Run(Play);
        // The scene changes at the end of the click's frame, after the button sound and spinner
        // lines.
        Assert.Equal("sound: play button\nspinner: started (Large)\nload scene: Level1\n", Printed());
        Assert.Equal(("Level1", 1), (Scene, Main_Menu.missionNumber));
        Assert.Contains("Your Objective is to Kill all", Host.Labels);
    }

    [Fact]
    public void MusicToggleStopsAndRestartsTheMusic()
    {
        Start();
        Printed();
        Run(Music);
        // Music at 1 goes with the music stopped and 0 with it playing again; the button sound
        // prints after the music line both times.
        Assert.Equal((1, "sound: stop music\nsound: play button\n"), (Pref("Music"), Printed()));
        Run(Music);
        Assert.Equal((0, "sound: play music (loop)\nsound: play button\n"), (Pref("Music"), Printed()));
    }

    [Fact]
    public void SoundToggleSilencesAndRestoresButtonSounds()
    {
        Start();
        Printed();
        Run(Fx, More);
        Assert.Equal(1, Pref("FX"));
        // The assertion checks only for "sound:", so the More click's opened page does not count
        // here.
        Assert.DoesNotContain("sound:", Printed());
        Run(Fx);
        Assert.Equal((0, "sound: play button\n"), (Pref("FX"), Printed()));
    }

    [Fact]
    public void MoreGamesAndRateOpenTheirStorePages()
    {
        Start();
        Printed();
        Run(More, Rate);
        Assert.Equal("sound: play button\nopen url: https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en\n" +
            "sound: play button\nopen url: https://play.google.com/store/apps/details?id=com.example.sniper.game\n", Printed());
    }

    [Fact]
    public void SetPreferencesUnlocksLevelsTwoToEight()
    {
        Start();
        // Scenes.Command sends the int 1 to each script that has a SetPreferences method, whatever
        // its access.
        Run("send SetPreferences 1");
        for (int level = 2; level <= 8; level++) Assert.Equal(1, Pref("Level_" + level));
        Assert.False(Host.Prefs.ContainsKey("Level_1") || Host.Prefs.ContainsKey("Level_9"));
    }

    [Fact]
    public void OneSoundIsKeptAcrossScenes()
    {
        Start();
        Run(Play, Back);
        // Build makes a new Sound on each menu load, yet only one Sound is switched on after Back.
        Assert.Equal(new[] { "Sound", "Main Menu" }, Active);
        Run("wait 150", Play);
        var printed = Printed();
        // Printed holds everything since Start, so one match means that returning to the menu and
        // pressing Play again never restarted the music.
        Assert.Single(Regex.Matches(printed, "play music"));
        Assert.EndsWith("sound: play button\nspinner: started (Large)\nload scene: Level1\n", printed);
    }

    [Fact]
    public void LevelSelectionTurnsItsNinePages()
    {
        Start();
        // Unlocking the levels is what lets PlayLevel on page 2 load Game at the end; the locked
        // case is in Rules.
        Run("send SetPreferences 1", Play, Back);
        Assert.Equal("mainmenu", Scene);
        Run("wait 150", Play, Next);
        Assert.Equal(("Level2", 2), (Scene, Main_Menu.missionNumber));
        Assert.Equal(new[] { "Clear out all enemies that appear", "in this sector!" }, Host.Labels);
        Run(Previous);
        Assert.Equal(("Level1", 1), (Scene, Main_Menu.missionNumber));
        // Eight Next clicks from page 1 reach page 9, and the seven Previous clicks below bring it
        // back to page 2, which is why SelectLevel is 2.
        for (int page = 2; page <= 9; page++) Run(Next);
        Assert.Equal(("Level9", 9), (Scene, Main_Menu.missionNumber));
        Assert.Equal(new[] { "Coming Soon!" }, Host.Labels);
        for (int page = 8; page >= 2; page--) Run(Previous);
        Printed();
        Run(PlayLevel);
        Assert.Equal(("Game", 2), (Scene, Pref("SelectLevel")));
        Assert.StartsWith("sound: play button\nspinner: started (Large)\nload scene: Game\n", Printed());
    }

    [Fact]
    public void LevelSelectionWithRowsTurnsItsThreePages()
    {
        // levelSelection: true builds LevelSelection instead of Level_Selection, so these pages
        // hold rows of levels.
        Start(levelSelection: true);
        Run("send SetPreferences 1", Play, Back);
        Assert.Equal("mainmenu", Scene);
        Run("wait 150", Play);
        Assert.Equal(4, Host.Labels.Count);
        Run(Next, Next);
        Assert.Equal(("Level3", 3), (Scene, Main_Menu.missionNumber));
        Assert.Equal(new[] { "Coming Soon!" }, Host.Labels);
        Run(Previous);
        Printed();
        Run(Row2);
        // Row2 on page 2 selects level 6.
        Assert.Equal(("Game", 6), (Scene, Pref("SelectLevel")));
        Assert.StartsWith("sound: play button\nspinner: started (Large)\nload scene: Game\n", Printed());
    }

    [Fact]
    public void LevelHandlerSwitchesOnTheChosenLevel()
    {
        Start();
        Run("send SetPreferences 1", Play, Next, Next, PlayLevel);
        // Play, Next, Next and PlayLevel choose level 3, and of the eight Level objects only Level
        // 3 stays switched on.
        Assert.Equal(new[] { "Level Handler", "Level 3", "Mobile Buttons" }, Active);
    }

    [Fact]
    public void MobileButtonsTurnOnMultiTouch()
    {
        Start();
        Run(Play, PlayLevel);
        Assert.True(Input.multiTouchEnabled);
        // A tap in the middle of the screen leaves Game loaded.
        Run("click 512 384");
        Assert.Equal("Game", Scene);
    }
}
