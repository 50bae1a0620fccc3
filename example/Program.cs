// The host's part: builds each level's objects as Unity's scenes would (blank placeholder textures and
// clips named for what they show or say), reads commands from standard input, runs frames and prints.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Each build lists its levels in order, and a level's number is its index here: in the full
    /// and demo builds Application.LoadLevel(1) reaches Full or Demo, while milario has only a
    /// level 0.
    /// </summary>
    static readonly Dictionary<string, Action[]> builds = new Dictionary<string, Action[]>
    {
        ["full"] = new Action[] { Splash, Full },
        ["demo"] = new Action[] { Splash, Demo },
        ["milario"] = new Action[] { Milario },
    };

    /// <summary>
    /// Set by Run's TryGetValue and indexed by Load; a failed lookup leaves it null, but Run
    /// returns before any Load.
    /// </summary>
    static Action[] levels;

    public static void Main(string[] args)
    {
        // With no argument the full build runs.
        Run(args.Length > 0 ? args[0] : "full", Console.In);
    }

    public static void Run(string build, TextReader input)
    {
        if (!builds.TryGetValue(build, out levels))
        {
            Console.WriteLine("unknown build: " + build + " (full, demo or milario)");
            return;
        }
        // Screen size and the quit flag are reset on each Run, so Run can start again after a
        // script called Application.Quit; 800 x 1280 is also the size Place's fractions are taken
        // against.
        Screen.width = 800;
        Screen.height = 1280;
        Application.quitting = false;
        // Level 0 is built before the first command, so the splash or store button already exists
        // when input is read.
        Load(0);
        string line;
        // Input ends at end of stream or once a frame has called Application.Quit.
        while (!Application.quitting && (line = input.ReadLine()) != null)
        {
            // Empty entries are dropped, so "tap  10 20" still parses and a blank line is skipped.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0 && !Command(words))
            {
                Console.WriteLine("unknown command: " + line);
            }
        }
    }

    static bool Command(string[] words)
    {
        int n = 0, m = 0;
        // True only for exactly three words whose last two are integers, which then sit in n and
        // m.
        bool numbers = words.Length == 3 && int.TryParse(words[1], out n) && int.TryParse(words[2], out m);
        switch (words[0])
        {
            // "tap x y" touches raw screen pixels, in the same coordinates as Touch positions.
            case "tap" when numbers:
                Touch(new Vector2(n, m), 0);
                return true;
            // "tap Name" and "hold Name k" share this body; hold's when-clause parses k into n,
            // the count of Stationary frames, so "hold EasyButton 30" runs 33 frames, about 1.1 s
            // at 30 frames a second.
            case "tap" when words.Length == 2:
            case "hold" when words.Length == 3 && int.TryParse(words[2], out n):
                // The ?. gives null when Find returns null, so both that case and an object
                // without a GUITexture end in the message below.
                var button = GameObject.Find(words[1])?.guiTexture;
                if (button == null)
                {
                    Console.WriteLine("unknown name: " + words[1]);
                    // Returning true keeps Run from also printing "unknown command".
                    return true;
                }
                var rect = button.GetScreenRect();
                // The touch lands at the centre of the texture's screen rect: a rect at x 150, y
                // 100, 500 wide and 500 high is touched at (400, 350).
                Touch(new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2), words[0] == "hold" ? n : 0);
                return true;
            case "back" when words.Length == 1:
                // One frame with no touch in which Escape counts as released.
                Frame(null, 0, KeyCode.Escape);
                return true;
            // Runs n empty frames; zero or a negative n runs none.
            case "wait" when words.Length == 2 && int.TryParse(words[1], out n):
                for (int i = 0; i < n; i++)
                {
                    Frame(null);
                }
                return true;
            case "screen" when numbers:
                // Only Screen changes here; the level's objects are not rebuilt.
                Screen.width = n;
                Screen.height = m;
                return true;
            case "show" when words.Length == 1:
                Show();
                return true;
        }
        // False also covers a known verb with the wrong arguments, such as "tap 10".
        return false;
    }

    // Began, `stationary` frames Stationary, Ended, then a frame with no touch.
    static void Touch(Vector2 at, int stationary)
    {
        Frame(at, TouchPhase.Began);
        for (int i = 0; i < stationary; i++)
        {
            Frame(at, TouchPhase.Stationary);
        }
        Frame(at, TouchPhase.Ended);
        Frame(null);
    }

    static void Frame(Vector2? at, TouchPhase phase = 0, KeyCode? key = null)
    {
        // Once a frame has called Quit, later frames do nothing, even in the middle of a wait or a
        // hold.
        if (Application.quitting)
        {
            return;
        }
        // Touches are replaced every frame; with no position the list is empty and the phase
        // argument is unused.
        Input.touches = at == null ? new Touch[0] : new[] { new Touch { position = at.Value, phase = phase } };
        Input.releasedKey = key;
        Engine.Frame();
        // A LoadLevel asked for during the frame is carried out only after Engine.Frame returns,
        // so the new level's scripts first run in the next frame.
        if (Application.levelToLoad != null)
        {
            Load(Application.levelToLoad.Value);
        }
    }

    static void Load(int level)
    {
        // Old objects and waiting coroutines go before the new level is built, and levelToLoad is
        // cleared so the next Frame does not load it again; a level beyond the list, such as 1 in
        // milario, leaves an empty scene.
        Engine.Unload();
        Application.levelToLoad = null;
        Application.loadedLevel = level;
        if (level < levels.Length)
        {
            levels[level]();
        }
    }

    static void Show()
    {
        // Enabled textures and texts print in object order, then the GUI calls of the last frame,
        // since Engine clears that list at the start of each frame.
        foreach (var o in GameObject.objects)
        {
            var texture = o.guiTexture;
            if (texture != null && texture.enabled)
            {
                // A picture without a texture prints an empty texture name.
                Console.WriteLine("texture " + o.name + " " + texture.texture?.name + " " + texture.GetScreenRect() + " " + texture.color);
            }
            var text = o.guiText;
            if (text != null && text.enabled)
            {
                // Newlines are escaped so each text stays on one output line.
                Console.WriteLine("text " + o.name + " \"" + text.text?.Replace("\n", "\\n") + "\" at " + text.pixelOffset + " size " + text.fontSize);
            }
        }
        foreach (var control in GUI.drawn)
        {
            Console.WriteLine("gui \"" + control.text + "\" " + control.position);
        }
    }

    static Texture Tex(string name) { return new Texture { name = name }; }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    // An object with a GUITexture at x, y, width, height pixels off its position on the screen.
    static GameObject Picture(string name, float x, float y, float width, float height, string texture = null)
    {
        var o = new GameObject(name);
        var guiTexture = o.AddComponent<GUITexture>();
        // Without a texture name the GUITexture keeps a null texture.
        guiTexture.texture = texture == null ? null : Tex(texture);
        guiTexture.pixelInset = new Rect(x, y, width, height);
        return o;
    }

    // A picture that GUITextureAlign (or GUITextureAlignHeight) keeps at x, y, width, height of the 800 x 1280 screen.
    static GameObject Place(string name, int x, int y, int width, int height, string texture = null, bool alignHeight = false)
    {
        var o = Picture(name, x, y, width, height, texture);
        // dynamic lets one set of assignments serve either align script by field name, resolved at
        // run time.
        dynamic align = alignHeight ? o.AddComponent<GUITextureAlignHeight>() : o.AddComponent<GUITextureAlign>();
        // Insets are fractions of the 800 x 1280 screen: x 150 gives 0.1875 and y 680 gives
        // 0.53125.
        align.insetX = x / 800f;
        align.insetY = y / 1280f;
        align.TexX = width;
        align.TexY = height;
        return o;
    }

    // A placed button whose script (settings, voice, erase or cancel) takes texUp, texDown and its own GUITexture.
    static T Button<T>(string name, string texture, int x, int y, int width, int height) where T : MonoBehaviour, new()
    {
        var o = Place(name, x, y, width, height);
        // The two textures are named from the prefix, so "settings" gives settingsUp and
        // settingsDown.
        dynamic button = o.AddComponent<T>();
        button.texUp = Tex(texture + "Up");
        button.texDown = Tex(texture + "Down");
        button.textureGUI = o.guiTexture;
        return button;
    }

    static void Hide(Behaviour script)
    {
        // Engine calls only enabled behaviours, so a hidden button is neither drawn nor run until
        // both flags are set again.
        script.guiTexture.enabled = false;
        script.enabled = false;
    }

    static GameObject Text(string name, float offsetX, float offsetY)
    {
        var o = new GameObject(name);
        o.AddComponent<GUIText>();
        var align = o.AddComponent<GUITextAlign>();
        align.offsetX = offsetX;
        align.offsetY = offsetY;
        align.fontquo = 0.04f;
        return o;
    }

    // Level 0 of Easy Button and its demo: the Shadow crosses the glows in about four seconds.
    static void Splash()
    {
        var shadow = Picture("Shadow", -200, -200, 400, 400, "shadow");
        shadow.transform.position.y = 0.5f;
        shadow.AddComponent<AudioSource>();
        var eclipse = shadow.AddComponent<eclipse>();
        eclipse.speed = 0.02f;
        eclipse.crownSpeed = 0.01f;
        // The chained assignment starts both positions at -1.
        eclipse.startPosition = eclipse.currentPosition = -1;
        eclipse.crownStartPosition = -0.1f;
        eclipse.crownEndPosition = 0.1f;
        eclipse.endPosition = 1.2f;
        eclipse.garviVia = Clip("garviVia");
        Glow("Glow", false, false);
        Glow("CrownGlow", true, false);
        Glow("CrownWhiteGlow", true, true);
    }

    static void Glow(string name, bool crown, bool crownWhite)
    {
        var glow = Picture(name, -250, -250, 500, 500, name);
        // The -250 inset of a 500-pixel picture centres each glow on its position, the middle of
        // the screen.
        glow.transform.position = new Vector3 { x = 0.5f, y = 0.5f };
        var shine = glow.AddComponent<shine>();
        shine.speed = 0.02f;
        shine.colR = shine.colG = shine.colB = 0.2f;
        shine.crown = crown;
        shine.crownWhite = crownWhite;
    }

    static void AndroidMenu()
    {
        var menu = new GameObject("Menu").AddComponent<defaultAndroidMenu>();
        // The chained assignment sets all three to 0.5.
        menu.insetRY = menu.insetQX = menu.insetQY = 0.5f;
    }

    // easyButtonScript or easyDemo, whose Inspector fields are the same.
    static void EasyButton<T>() where T : MonoBehaviour, new()
    {
        var o = Place("EasyButton", 150, 680, 500, 500);
        o.AddComponent<AudioSource>();
        dynamic easy = o.AddComponent<T>();
        easy.textureUp = Tex("easyButtonUp");
        easy.textureDown = Tex("easyButtonDown");
        easy.textureGUI = o.guiTexture;
        easy.easyButtonDefault = Clip("thatWasEasyMale");
        easy.easyButtonDefaultFemale = Clip("thatWasEasyFemale");
    }

    static void VoiceButtons()
    {
        var male = Button<voiceButtonScript>("MVoiceButton", "male", 100, 960, 600, 200);
        // Both voice buttons start hidden; only the male one is marked active.
        male.buttonActive = true;
        Hide(male);
        Hide(Button<voiceButtonScript>("FVoiceButton", "female", 100, 720, 600, 200));
    }

    // Level 1 of Easy Button.
    static void Full()
    {
        AndroidMenu();
        var record = Place("RecordButton", 25, 40, 350, 150);
        var rec = record.AddComponent<recordButtonScript>();
        rec.textureRecUp = Tex("recordUp");
        rec.textureRecDown = Tex("recordDown");
        rec.textureStopUp = Tex("stopUp");
        rec.textureStopDown = Tex("stopDown");
        rec.textureGUI = record.guiTexture;
        var recordingText = Text("RecordingText", 0.25f, 0.9375f);
        recordingText.guiText.enabled = false;
        recordingText.AddComponent<recordingTextRun>();
        EasyButton<easyButtonScript>();
        for (int i = 1; i <= 4; i++)
        {
            // Slot x is 200i - 175, giving 25, 225, 425 and 625: four 150-pixel buttons with
            // 50-pixel gaps.
            var slot = Place(i + "Button", 200 * i - 175, 320, 150, 150);
            slot.AddComponent<AudioSource>();
            var number = slot.AddComponent<numberButtonScript>();
            number.textureUp = Tex("slot" + i + "Up");
            number.textureDown = Tex("slot" + i + "Down");
            number.textureGreyUp = Tex("slot" + i + "GreyUp");
            number.textureGreyDown = Tex("slot" + i + "GreyDown");
            number.textureGUI = slot.guiTexture;
            number.indexButton = i;
            number.audioEmpty = Clip("emptySlot");
            var recording = slot.AddComponent<recordingScript>();
            // Each slot's recordingScript is given the record button's texture, not its own, and
            // starts disabled, so Engine does not start it until something enables it.
            recording.textureGUI = record.guiTexture;
            recording.enabled = false;
        }
        for (int i = 1; i <= 4; i++)
        {
            // Index marks sit under the slots at y 240, use the height-based align script and
            // start hidden.
            Place(i + "index", 200 * i - 175, 240, 150, 40, "indexMark", true).guiTexture.enabled = false;
        }
        Button<settingsButtonScript>("SettingsButton", "settings", 425, 40, 350, 150);
        VoiceButtons();
        Place("menuBlurTexture", 0, 0, 800, 1280, "menuBlur").guiTexture.enabled = false;
        Hide(Button<eraseButtonScript>("EraseButton", "erase", 100, 960, 600, 200));
        Hide(Button<cancelButtonScript>("CancelButton", "cancel", 100, 720, 600, 200));
    }

    // Level 1 of the demo build.
    static void Demo()
    {
        AndroidMenu();
        EasyButton<easyDemo>();
        VoiceButtons();
        Text("DemoText", 0.125f, 0.25f).AddComponent<demoText>();
        var buy = Place("BuyFullButton", 100, 40, 600, 150);
        var buyButton = buy.AddComponent<buyFull>();
        buyButton.textureUp = Tex("buyFullUp");
        buyButton.textureDown = Tex("buyFullDown");
        buyButton.textureGUI = buy.guiTexture;
    }

    // Level 0 of rider-MilaRio: its store button.
    static void Milario()
    {
        var store = Place("StoreButton", 200, 40, 400, 150);
        var storeButton = store.AddComponent<storeButton>();
        // This script takes its GUITexture as buttonGUI, not textureGUI.
        storeButton.buttonGUI = store.guiTexture;
        storeButton.textureUp = Tex("storeUp");
        storeButton.textureDown = Tex("storeDown");
    }
}
