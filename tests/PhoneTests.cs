/*
 * Each test drives a fresh phone scene the way its buttons would: Load builds PhoneScene and runs
 * Start, then Type sends a line naming an object, a handler and any argument. Outcomes are read
 * from PlayerPrefs, from which objects are active, from component state and from the Debug.Log
 * lines the base class collects. The base constructor wipes PlayerPrefs, so a test sets the prefs
 * it needs just before the step that reads them, letting a single press reach a counter's
 * threshold. The log is cleared wherever a check must see only the messages of the steps that
 * follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The phone's jobs, typed into the scene as a player's buttons would call them.
/// </summary>
public class PhoneTests : SceneTest
{
    /// <summary>
    /// This checks all 27 keys, 1 to 9 in each group: a key must be active exactly when its group
    /// is the one named, so "text_btn" means nine keys shown and eighteen hidden.
    /// </summary>
    void AssertKeypad(string shown)
    {
        foreach (string group in new[] { "text_btn", "note_btn", "animal_btn" })
        {
            for (int i = 1; i <= 9; i++)
            {
                Assert.Equal(group == shown, Shown(group + i));
            }
        }
    }

    [Fact]
    public void StartSeedsFreshPrefsAndShowsTheSavedMode()
    {
        // On empty prefs, Start is expected to seed the defaults below and show the text keypad,
        // with the phone panel up and the call panel down.
        Load();
        Assert.Equal(1, PlayerPrefs.GetInt("phone"));
        Assert.Equal(1, PlayerPrefs.GetInt("time_call"));
        Assert.Equal(5, PlayerPrefs.GetInt("count_pin"));
        Assert.Equal(1, PlayerPrefs.GetInt("id_game"));
        Assert.True(PlayerPrefs.HasKey("time_start"));
        AssertKeypad("text_btn");
        Assert.True(Shown("pn_phone"));
        Assert.False(Shown("pn_call"));

        // Wiping prefs and saving mode 3 before a second Load checks that Start keeps a saved
        // mode, and that the keypad and centre sprite follow it.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("phone", 3);
        Load();
        Assert.Equal(3, PlayerPrefs.GetInt("phone"));
        AssertKeypad("animal_btn");
        Assert.Equal("mode_animal", Get<Image>("img_center").sprite.name);
    }

    [Fact]
    public void KeypadPlaysTheKeyOfEachMode()
    {
        Load();
        // Row mode-1 holds what key 3 should give in that mode: the sound, logged as its name
        // twice, and the number-screen animation state. For mode 2 that is "Play sound music3
        // (music3)" and "Animate img_numbersceen: note3".
        string[][] modes = { new[] { "3", "3" }, new[] { "music3", "note3" }, new[] { "cu", "cu" } };
        for (int mode = 1; mode <= 3; mode++)
        {
            PlayerPrefs.SetInt("phone", mode);
            // The log is cleared per mode so Contains cannot pass on a message left from an
            // earlier mode.
            log.Clear();
            Type("Game_Manager Btn_Number 3");
            Assert.Contains("Play sound " + modes[mode - 1][0] + " (" + modes[mode - 1][0] + ")", log);
            Assert.Contains("Animate img_numbersceen: " + modes[mode - 1][1], log);
        }
        Assert.True(Get<Animator>("btn_number3").enabled);
        Assert.False(Get<Animator>("btn_number4").enabled);

        // Key 10 is expected to play and animate nothing, yet both counters still rise by one.
        int rate = PlayerPrefs.GetInt("count_rate");
        int call = PlayerPrefs.GetInt("time_call");
        log.Clear();
        Type("Game_Manager Btn_Number 10");
        Assert.DoesNotContain(log, l => l.StartsWith("Play sound") || l.StartsWith("Animate"));
        Assert.Equal(rate + 1, PlayerPrefs.GetInt("count_rate"));
        Assert.Equal(call + 1, PlayerPrefs.GetInt("time_call"));
    }

    [Fact]
    public void ModeSwitchCyclesLayoutAndSprites()
    {
        Load();
        string[] sprites = { "mode_number", "mode_note", "mode_animal" };
        string[] keys = { "text_btn", "note_btn", "animal_btn" };
        // Load starts in mode 1 and each phone_number press moves on one, wrapping after 3, so
        // three presses visit 2, 3 and 1.
        foreach (int mode in new[] { 2, 3, 1 })
        {
            Type("Game_Manager phone_number");
            Assert.Equal(mode, PlayerPrefs.GetInt("phone"));
            AssertKeypad(keys[mode - 1]);
            // Left shows the previous mode, centre the current one and right the next. For mode 1,
            // (1 + 1) % 3 = 2 gives mode_animal on the left, and 1 % 3 = 1 gives mode_note on the
            // right.
            Assert.Equal(sprites[(mode + 1) % 3], Get<Image>("img_left").sprite.name);
            Assert.Equal(sprites[mode - 1], Get<Image>("img_center").sprite.name);
            Assert.Equal(sprites[mode % 3], Get<Image>("img_right").sprite.name);
        }
    }

    [Fact]
    public void KeyPressesBringTheAdThenACallThenAMessage()
    {
        Load();
        // Setting time_call directly lets one press reach each step. At 4, the press is expected
        // to request the game_over interstitial.
        PlayerPrefs.SetInt("time_call", 4);
        Type("Game_Manager Btn_Number 1");
        Assert.Contains("Dummy load & show ad with activity, param = game_over", log);

        // At 15 the press rings a call: the call panel replaces the keypad and number screen, the
        // ring plays and the counter restarts at 1.
        PlayerPrefs.SetInt("time_call", 15);
        Type("Game_Manager Btn_Number 1");
        Assert.True(Shown("pn_call"));
        Assert.False(Shown("pn_phone"));
        Assert.False(Shown("img_numbersceen"));
        Assert.Contains("Play sound call (call)", log);
        Assert.Equal(1, PlayerPrefs.GetInt("time_call"));
        // The caller's animal is read back from the sprite because the scene chooses it. Answering
        // must stop the ring before playing that animal, and log.Take(2) checks that order.
        string animal = Get<Image>("img_call").sprite.name;
        log.Clear();
        Type("Game_Manager Call_true");
        Assert.Equal(new[] { "Stop sound (call)", "Play sound " + animal + " (" + animal + ")" }, log.Take(2));

        // The same counter value after a call was answered brings a message instead. Opening it
        // animates the messenger, plays its animal and sets callmessenger to 1.
        PlayerPrefs.SetInt("time_call", 15);
        Type("Game_Manager Btn_Number 1");
        Assert.True(Shown("pn_messenger"));
        Assert.False(Shown("pn_call"));
        Assert.Contains("Play sound messenger (messenger)", log);
        animal = Get<Image>("img_messenger").sprite.name;
        log.Clear();
        Type("Game_Manager Messenger");
        Assert.Contains("Animate messenger: Messenger", log);
        Assert.Contains("Play sound " + animal + " (" + animal + ")", log);
        Assert.Equal(1, PlayerPrefs.GetInt("callmessenger"));
    }

    [Fact]
    public void RhymeTitleAndPictureMatchTheRhymePlayed()
    {
        Load();
        // A fixed seed makes the random picks repeat between runs. The loop ends once every rhyme
        // was seen or after 300 tries, and the count check below fails if one never came up.
        UnityEngine.Random.InitState(1);
        Dictionary<string, string> titles = new Dictionary<string, string>();
        for (int i = 0; i < 300 && titles.Count < PhoneScene.Rhymes.Length; i++)
        {
            log.Clear();
            Type("Game_Manager Call_Music");
            // Split on spaces, "Play sound X (X)" gives X at index 2, the rhyme's sound name.
            string rhyme = log.Find(l => l.StartsWith("Play sound ")).Split(' ')[2];
            Assert.Equal(rhyme, Get<Image>("img_song").sprite.name);
            titles[rhyme] = Get<Text>("txt_song").text;
        }
        // Distinct titles matching the rhyme count means no two rhymes share a title.
        Assert.Equal(PhoneScene.Rhymes.Length, titles.Values.Distinct().Count());
        Assert.Equal("咩咩黑山羊", titles["baa_baa_black_sheep"]);
        Assert.Equal("好看的涂鸦", titles["yankee_doodle"]);
        Assert.True(Shown("pn_music"));
        Assert.False(Shown("pn_phone"));
    }

    [Fact]
    public void BackPhoneReturnsToTheKeypadInSilence()
    {
        Load();
        Type("Game_Manager Call_Music");
        Type("Game_Manager Back_Phone");
        Assert.True(Shown("pn_phone"));
        Assert.False(Shown("pn_music"));
        Assert.False(Shown("pn_moregame"));
        // Every AudioControl sound must be stopped, not only the rhyme started above.
        Assert.DoesNotContain(Get<AudioControl>("AudioControl").sounds, s => s.isPlaying);
        Assert.Contains("Animate messenger: MessengerOff", log);
    }

    [Fact]
    public void RatePromptOpensAtTheHundredthAndFiveStarsCloseIt()
    {
        Load();
        // At 98, the first press brings count_rate to 99 without the prompt, and the second brings
        // it to 100, which opens it.
        PlayerPrefs.SetInt("count_rate", 98);
        Type("Game_Manager Btn_Number 1");
        Assert.False(Shown("pannel_rate"));
        Type("Game_Manager Btn_Number 1");
        Assert.True(Shown("pannel_rate"));

        // Handler names are used as the scene spells them. After n stars, the first n star images
        // show and the rest hide; for n = 3, star1 to star3 are on and star4 and star5 are off.
        string[] handlers = { "click_1star", "click_2start", "click_3start", "click_4star" };
        for (int n = 1; n <= 4; n++)
        {
            Type("Game_Manager " + handlers[n - 1]);
            for (int star = 1; star <= 5; star++)
            {
                Assert.Equal(star <= n, Shown("star" + star));
            }
        }
        Assert.True(Shown("pannel_rate"));
        Assert.DoesNotContain(log, l => l.StartsWith("Open URL"));

        // Five stars saves rate as 1, opens the store page and closes the prompt, and a later
        // press does not bring it back.
        Type("Game_Manager click_5star");
        Assert.True(Shown("star5"));
        Assert.Equal(1, PlayerPrefs.GetInt("rate"));
        Assert.Contains("Open URL market://details?id=baby.phone", log);
        Assert.False(Shown("pannel_rate"));
        Type("Game_Manager Btn_Number 1");
        Assert.False(Shown("pannel_rate"));
    }

    [Fact]
    public void SceneMenuLoadsTheMenu()
    {
        Load();
        Type("Game_Manager Scene_Menu");
        Assert.Contains("Load scene Menu", log);
    }

    /// <summary>
    /// This sets the battery level and backdates time_start by 121 seconds before one keypress, so
    /// that press finds time has passed and, as checked below, takes one bar off.
    /// </summary>
    void Drain(int from)
    {
        PlayerPrefs.SetInt("count_pin", from);
        PlayerPrefs.SetString("time_start", DateTime.UtcNow.AddSeconds(-121).ToString());
        Type("Game_Manager Btn_Number 1");
    }

    [Fact]
    public void BatteryDrainsAndRechargesByVideo()
    {
        Load();
        // Built from Color32, so each channel is its byte divided by 255; 248 gives about 0.973,
        // and Assert.Equal compares the four floats.
        Color green = new Color32(0, 255, 33, 255), yellow = new Color32(255, 248, 0, 255), red = new Color32(255, 0, 0, 255);
        // Trace: 5 to 4 leaves the bars green with bar 5 hidden, and a press without backdating
        // takes nothing. Then 4 to 3 turns them yellow with no popup, and 2 to 1 turns them red
        // and opens popup_hetpin with text.
        Drain(5);
        Assert.Equal(4, PlayerPrefs.GetInt("count_pin"));
        Assert.True(Shown("img_pin4"));
        Assert.False(Shown("img_pin5"));
        Assert.Equal(green, Get<Image>("img_pin1").color);
        Type("Game_Manager Btn_Number 1");
        Assert.Equal(4, PlayerPrefs.GetInt("count_pin"));
        Drain(4);
        Assert.Equal(yellow, Get<Image>("img_pin5").color);
        Assert.False(Shown("popup_hetpin"));
        Drain(2);
        Assert.Equal(red, Get<Image>("img_pin1").color);
        Assert.True(Shown("popup_hetpin"));
        Assert.NotEmpty(Get<Text>("txt_hetpin").text);

        // With the ad result left null by the base constructor, watching the video refills to 5
        // and closes the popup.
        Type("Midi_Game View_Ads");
        Assert.Equal(5, PlayerPrefs.GetInt("count_pin"));
        Assert.True(Shown("img_pin5"));
        Assert.False(Shown("popup_hetpin"));

        Drain(2);
        // A skipped video refills nothing and keeps the popup; only a finished one refills.
        Advertisement.testResult = ShowResult.Skipped;
        Type("Midi_Game View_Ads");
        Assert.Equal(1, PlayerPrefs.GetInt("count_pin"));
        Assert.True(Shown("popup_hetpin"));
        Advertisement.testResult = ShowResult.Finished;
        Type("Midi_Game View_Ads");
        Assert.Equal(5, PlayerPrefs.GetInt("count_pin"));
        Assert.False(Shown("popup_hetpin"));
    }

    void AssertGame(int id)
    {
        for (int i = 1; i <= PhoneScene.Games; i++)
        {
            Assert.Equal(i == id, Shown("btn_mussic" + i));
            Assert.Equal(i == id, Shown("img_button" + i));
            Assert.Equal(i == id, Shown("pn_game" + i));
        }
    }

    [Fact]
    public void MiniGamesOpenOnTheChosenGame()
    {
        Load();
        // The saved id_game picks the game shown on opening. The particles hide while the
        // mini-game panel is up and return after Back_minigame.
        PlayerPrefs.SetInt("id_game", 2);
        Type("Midi_Game Tap_minigame");
        Assert.True(Shown("pn_minigame"));
        Assert.False(Shown("partical1"));
        AssertGame(2);
        Type("Midi_Game Click_Button 3");
        AssertGame(3);

        // With index_ads at 9, the next game switch shows the mini_game ad, and the counter then
        // reads 1.
        PlayerPrefs.SetInt("index_ads", 9);
        Type("Midi_Game Click_Button 1");
        AssertGame(1);
        Assert.Contains("Dummy show ad with activity, param = mini_game", log);
        Assert.Equal(1, PlayerPrefs.GetInt("index_ads"));

        Type("Midi_Game Back_minigame");
        Assert.False(Shown("pn_minigame"));
        Assert.True(Shown("partical1"));
    }

    /// <summary>
    /// Each row gives the instrument object, its tap handler, the animator state the tap should
    /// set, its idle handler and the idle state.
    /// </summary>
    [Theory]
    [InlineData("guitar", "dayGuitar_tap", "day_guitar", "dayGuitar_Idle", "day_idle")]
    [InlineData("harp", "Hand", "harprung", "Hand_Idle", "harp_idle")]
    [InlineData("rock", "Rock_tap", "music_rock", "Rock_Idle", "rock_idle")]
    public void InstrumentTapPlaysAndAddsAnEffect(string name, string tap, string state, string idle, string idleState)
    {
        Load();
        Type(name + " " + tap);
        Assert.Contains("Play sound " + name + " (" + name + ")", log);
        Assert.Contains("Animate " + name + ": " + state, log);
        Assert.Equal(1, PlayerPrefs.GetInt("count_rate"));
        // Exactly one effect must appear under the instrument's effects object: a clone of its
        // effect object, named with Instantiate's "(Clone)" suffix, with x scale 1.
        Transform effect = Assert.Single(scene.Find(name + "_effects").transform.children);
        Assert.Equal("effect_" + name + "(Clone)", effect.name);
        Assert.Equal(1, effect.localScale.x);
        Type(name + " " + idle);
        Assert.Contains("Animate " + name + ": " + idleState, log);
    }

    [Fact]
    public void SongButtonsPlayTheirOwnListAndStopOnASecondTap()
    {
        // The first tap starts song1 with song1_1, shows its particles and sets the sprite to
        // tap_off. The second tap logs song1_2, yet leaves the source stopped, the particles
        // hidden and the sprite back at tap_on.
        Load();
        Type("song1 Tap");
        Assert.Contains("Play sound song1_1 (song1)", log);
        Assert.True(Get<AudioSource>("song1").isPlaying);
        Assert.True(Shown("song1_partical"));
        Assert.Equal("tap_off", Get<Image>("song1").sprite.name);

        Type("song1 Tap");
        Assert.Contains("Play sound song1_2 (song1)", log);
        Assert.False(Get<AudioSource>("song1").isPlaying);
        Assert.False(Shown("song1_partical"));
        Assert.Equal("tap_on", Get<Image>("song1").sprite.name);

        // After song2 has played, song1 is tapped twice with the log cleared between, so only the
        // last tap counts, and it must start again from song1_1.
        Type("song2 Tap");
        Assert.Contains("Play sound song2_1 (song2)", log);
        Type("song1 Tap");
        log.Clear();
        Type("song1 Tap");
        Assert.Contains("Play sound song1_1 (song1)", log);

        // With index_song at 9, the next song tap shows the tap_song ad and resets the counter to
        // 0.
        PlayerPrefs.SetInt("index_song", 9);
        Type("song3 Tap");
        Assert.Contains("Dummy show ad with activity, param = tap_song", log);
        Assert.Equal(0, PlayerPrefs.GetInt("index_song"));
    }

    [Fact]
    public void MoreGamesOpenTheStorePageGiven()
    {
        // The store id is the line's last word, and both more_game and Midi_Game handle
        // click_moregame.
        Load();
        Type("more_game click_moregame com.example.one");
        Type("Midi_Game click_moregame com.example.two");
        Assert.Contains("Open URL market://details?id=com.example.one", log);
        Assert.Contains("Open URL market://details?id=com.example.two", log);
    }
}
