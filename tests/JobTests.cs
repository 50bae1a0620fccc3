// Each job of Easy Button, its demo and rider-MilaRio, run through the example's levels as a user types it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// The splash test sees its LoadLevel 1 within 150 frames, so every command after this prefix
    /// reaches the main level.
    /// </summary>
    const string Main = "wait 150; ";
    /// <summary>
    /// This selects slot 1 and taps Record twice, starting and then stopping the microphone, so
    /// slot 1 holds a clip; tapping EasyButton afterwards prints "1Button: Play Built-in Microphone
    /// 30s 44100Hz".
    /// </summary>
    const string Recorded = Main + "tap 1Button; tap RecordButton; tap RecordButton; ";

    static string[] Run(string build, string commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Each "; " becomes a line break because the commands are read line by line.
        Program.Run(build, new StringReader(commands.Replace("; ", "\n")));
        // Empty lines are dropped, so a command that prints nothing adds no entry.
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Theory]
    [InlineData("full", Main + "tap EasyButton", "EasyButton: PlayOneShot thatWasEasyMale")]
    [InlineData("full", Main + "tap SettingsButton; tap FVoiceButton; tap EasyButton", "EasyButton: PlayOneShot thatWasEasyFemale")]
    [InlineData("full", Main + "tap 2Button", "2Button: PlayOneShot emptySlot")]
    [InlineData("full", Recorded + "tap EasyButton", "1Button: Play Built-in Microphone 30s 44100Hz")]
    [InlineData("full", Recorded + "hold 1Button 40; tap CancelButton; tap EasyButton", "1Button: Play Built-in Microphone 30s 44100Hz")]
    [InlineData("full", Recorded + "hold 1Button 40; tap EraseButton; tap EasyButton", "EasyButton: PlayOneShot thatWasEasyMale")]
    [InlineData("full", Main + "back; tap 200 565", "LoadLevel 1")]
    [InlineData("full", Main + "back; tap 600 565; tap EasyButton", "Quit")]
    [InlineData("demo", Main + "tap EasyButton", "EasyButton: PlayOneShot thatWasEasyMale")]
    [InlineData("demo", Main + "tap BuyFullButton", "OpenURL market://details?id=com.garvivia.easybutton")]
    [InlineData("milario", "tap StoreButton", "OpenURL market://search?q=arpian%203d")]
    // Rules: the easy button with an empty slot selected speaks; Escape twice closes the menu.
    [InlineData("full", Main + "tap 3Button; tap EasyButton", "EasyButton: PlayOneShot thatWasEasyMale")]
    [InlineData("full", Main + "back; back; wait 1; show", "texture SettingsButton settingsUp (x 425, y 40, w 350, h 150) RGBA(0.50, 0.50, 0.50, 0.50)")]
    public void Job_ends_with(string build, string commands, string last)
    {
        // Only the last printed line is checked. The Quit case also shows that the easy button
        // tapped after quitting prints nothing more.
        Assert.Equal(last, Run(build, commands).Last());
    }

    [Fact]
    public void Splash_shines_plays_the_jingle_once_then_loads_the_main_level()
    {
        // The waits add up to 150 frames, and each show prints the splash textures at that moment,
        // so the glow colours can be compared at frames 30 and 60.
        var output = Run("full", "wait 30; show; wait 30; show; wait 90");
        Assert.Contains("texture Glow Glow (x 150, y 390, w 500, h 500) RGBA(0.80, 0.80, 0.80, 0.50)", output);
        Assert.Contains("texture CrownGlow CrownGlow (x 150, y 390, w 500, h 500) RGBA(0.20, 0.20, 0.20, 0.50)", output);
        Assert.Contains("texture CrownGlow CrownGlow (x 150, y 390, w 500, h 500) RGBA(0.50, 0.50, 0.50, 0.50)", output);
        // Once the texture lines are removed, only sounds and level changes remain, so the jingle
        // plays exactly once and comes before the load.
        Assert.Equal(new[] { "Shadow: PlayOneShot garviVia", "LoadLevel 1" }, output.Where(l => !l.StartsWith("texture")));
    }

    [Fact]
    public void Recording_starts_and_stops_the_microphone_for_the_selected_slot_only()
    {
        var output = Run("full", Main + "tap RecordButton; tap 1Button; tap RecordButton; wait 20; show; tap EasyButton; tap RecordButton; show");
        // SkipWhile drops the splash output up to LoadLevel 1. The Where filter removes both
        // "text" and "texture" lines, since both start with "text". The first Record tap, made
        // with no slot selected, prints nothing, and so does tapping EasyButton during recording.
        Assert.Equal(new[] { "1Button: PlayOneShot emptySlot", "Microphone.Start Built-in Microphone", "Microphone.End Built-in Microphone" },
            output.SkipWhile(l => l != "LoadLevel 1").Skip(1).Where(l => !l.StartsWith("text")));
        Assert.Contains("text RecordingText \"Recording..\" at (200, 1200) size 51", output);
        Assert.Contains("texture RecordButton stopUp (x 25, y 40, w 350, h 150) RGBA(0.50, 0.50, 0.50, 0.50)", output);
        Assert.Contains("texture 1index indexMark (x 25, y 240, w 150, h 40) RGBA(0.50, 0.50, 0.50, 0.50)", output);
    }

    [Theory]
    [InlineData(30, false)]
    [InlineData(31, true)]
    public void Holding_a_recorded_slot_over_30_frames_opens_the_erase_menu(int frames, bool opens)
    {
        // With 30 frames held the menu stays closed and with 31 it opens, so the hold must last
        // strictly longer than 30 frames.
        var output = Run("full", Recorded + "hold 1Button " + frames + "; show");
        Assert.Equal(opens, output.Contains("texture EraseButton eraseUp (x 100, y 960, w 600, h 200) RGBA(0.50, 0.50, 0.50, 0.50)"));
    }

    [Fact]
    public void Layout_follows_the_screen_size()
    {
        // Halving the screen from 800x1280 to 400x640 halves the layout, and "wait 1" runs a frame
        // so it is drawn again. The index mark at 150x40 becomes 75x20, and its x of 25 is printed
        // as 12, not 12.5.
        var output = Run("full", Recorded + "tap RecordButton; screen 400 640; wait 1; show");
        Assert.Contains("texture EasyButton easyButtonUp (x 75, y 340, w 250, h 250) RGBA(0.50, 0.50, 0.50, 0.50)", output);
        Assert.Contains("texture 1index indexMark (x 12, y 120, w 75, h 20) RGBA(0.50, 0.50, 0.50, 0.50)", output);
        Assert.Contains("text RecordingText \"Recording\" at (100, 600) size 25", output);
    }

    [Fact]
    public void Demo_notice_offers_recording_in_the_full_version()
    {
        Assert.Contains("text DemoText \"Recording available \\nin full version.\" at (100, 320) size 51", Run("demo", Main + "show"));
    }

    [Fact]
    public void A_second_finger_is_ignored()
    {
        // Run leaves the main level loaded. From here on the test sets Input and calls
        // Engine.Frame itself, with fresh output so the splash lines are not counted.
        Run("full", Main);
        var output = new StringWriter();
        Console.SetOut(output);
        // At full size the easy button covers x 150 to 650 and y 680 to 1180 (the layout test's
        // rect, doubled), so this point lies inside it.
        var easy = new Vector2(400, 900);
        foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
        {
            // Both fingers press and lift on the same point. GUI.Button needs touchCount to be
            // exactly 1, so two touches must trigger nothing.
            Input.touches = new[] { new Touch { position = easy, phase = phase }, new Touch { position = easy, phase = phase } };
            Engine.Frame();
        }
        // An empty output means no sound, level change or microphone call came from either finger.
        Assert.Equal("", output.ToString());
    }
}
