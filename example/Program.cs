// The start of the program. It plays Unity's part and no more: it makes the scenes and prefabs
// that are assets in Unity (blank placeholders, made from the project's own data where the code
// walks them), runs frames at a fixed step, and reads commands on standard input in place of the
// screen, mouse and keyboard:
//   wait SECONDS | click PATH | tap PATH | scroll AMOUNT | drag PATH DX DY | type PATH TEXT
//   | set PATH VALUE | show [PATH] | quit
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

static class Host
{
    /// <summary>
    /// Every command advances the game in frames of this length, a thirtieth of a second.
    /// </summary>
    const float Step = 1f / 30f;
    /// <summary>
    /// One AudioSource child per name is made under the AudioManager in the loader scene.
    /// </summary>
    static readonly string[] Effects = { "btn", "build", "buy", "clock", "fail", "found", "loot", "one", "pageturn", "perfect", "popup", "wildcard" };

    static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        // Scenes and resources are registered before the boot scene loads, since loading goes by
        // those registrations; Step(0) then runs a first frame with no time passed.
        RegisterScenes();
        RegisterResources();
        Engine.LoadScene("boot");
        Engine.Step(0);
        string line;
        // Reading stops when the engine asks to quit, when input ends, or on the quit command.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without being echoed.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // Each command is echoed so the output shows which command each following line came
            // from.
            Console.WriteLine("> " + line);
            if (line == "quit") break;
            Run(line);
        }
    }

    static void Run(string line)
    {
        // Splits at the first space only, so a path or text holding spaces stays whole in arg.
        var parts = line.Split(' ', 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "wait":
                float seconds = float.Parse(arg, CultureInfo.InvariantCulture);
                // Runs whole frames until the time is reached; the small tolerance keeps float
                // rounding from adding a frame, so "wait 1" runs 30 frames and "wait 0" none.
                for (float t = 0; t < seconds - 1e-4f && !Engine.QuitRequested; t += Step) Engine.Step(Step);
                break;
            case "click":
                // The button's handlers are called directly, with no pointer; one frame still runs
                // when no usable button is found.
                var button = Own<Button>(Locate(arg));
                if (button == null || !button.IsInteractable()) Console.WriteLine("no active button at " + arg);
                else button.onClick.Invoke();
                Engine.Step(Step);
                break;
            case "tap":
                Tap(arg);
                break;
            case "scroll":
                Engine.SetScroll(float.Parse(arg, CultureInfo.InvariantCulture));
                Engine.Step(Step);
                break;
            case "drag":
                var dragArgs = arg.Split(' ');
                Drag(dragArgs[0], float.Parse(dragArgs[1], CultureInfo.InvariantCulture), float.Parse(dragArgs[2], CultureInfo.InvariantCulture));
                break;
            case "type":
                var typeArgs = arg.Split(' ', 2);
                var input = Own<InputField>(Locate(typeArgs[0]));
                if (input == null) { Console.WriteLine("no input field at " + typeArgs[0]); break; }
                // A missing text sets the field empty; onEndEdit is raised as if the user had
                // finished editing.
                input.text = typeArgs.Length > 1 ? typeArgs[1] : "";
                input.onEndEdit.Invoke(input.text);
                Engine.Step(Step);
                break;
            case "set":
                var setArgs = arg.Split(' ', 2);
                var control = Locate(setArgs[0]);
                var toggle = Own<Toggle>(control);
                var slider = Own<Slider>(control);
                // A toggle wins if the object has both; only "on" and "true" turn it on, any other
                // value turns it off.
                if (toggle != null) toggle.isOn = setArgs[1] == "on" || setArgs[1] == "true";
                else if (slider != null) slider.value = float.Parse(setArgs[1], CultureInfo.InvariantCulture);
                else Console.WriteLine("no toggle or slider at " + setArgs[0]);
                Engine.Step(Step);
                break;
            case "show":
                Show(arg);
                break;
            default:
                Console.WriteLine("unknown command " + parts[0]);
                break;
        }
    }

    /// <summary>The object's own T, if it has one (GetComponent would give it a blank one).</summary>
    static T Own<T>(GameObject go) where T : Component =>
        go?.GetComponentsInChildren<T>(true).FirstOrDefault(c => c.gameObject == go);

    /// <summary>Where the active object at path is on the screen, through the camera.</summary>
    static Vector3? ScreenPoint(string path)
    {
        var target = Locate(path);
        // A missing or inactive object prints a message and yields null, so Tap and Drag then run
        // no frames.
        if (target == null || !target.activeInHierarchy) { Console.WriteLine("nothing active at " + path); return null; }
        var screen = Camera.main.WorldToScreenPoint(target.transform.position);
        // Depth is dropped; only the screen x and y matter for the mouse.
        screen.z = 0;
        return screen;
    }

    /// <summary>
    /// Mouse down over the object, through the camera, for two frames, then up for two.
    /// </summary>
    static void Tap(string path)
    {
        if (ScreenPoint(path) is not Vector3 screen) return;
        // Frames 0 and 1 hold the button down, frames 2 and 3 release it.
        for (int i = 0; i < 4; i++)
        {
            Engine.SetMouse(screen, i < 2);
            Engine.Step(Step);
        }
    }

    /// <summary>
    /// Mouse down over the object, moved by dx, dy pixels over ten frames while held, then up.
    /// </summary>
    static void Drag(string path, float dx, float dy)
    {
        if (ScreenPoint(path) is not Vector3 screen) return;
        Engine.SetMouse(screen, true);
        Engine.Step(Step);
        // Each frame moves a tenth further, so with dx 100 the mouse sits 10, 20 and so on to 100
        // pixels over; with the press and release frames a drag runs 12 frames.
        for (int i = 1; i <= 10; i++)
        {
            Engine.SetMouse(screen + new Vector3(dx, dy) * (i / 10f), true);
            Engine.Step(Step);
        }
        Engine.SetMouse(screen + new Vector3(dx, dy), false);
        Engine.Step(Step);
    }

    /// <summary>
    /// A path of names from a root; "name[2]" takes the third child of that name.
    /// </summary>
    static GameObject Locate(string path)
    {
        // The first name is matched among the scene roots, each later one among the previous
        // object's direct children.
        Transform t = null;
        foreach (var part in path.Split('/'))
        {
            string name = part;
            int index = 0;
            int open = part.LastIndexOf('[');
            // A bracket needs a name before it: "item[2]" gives name "item" and index 2, while
            // "[2]" alone is taken as a name.
            if (open > 0 && part.EndsWith("]"))
            {
                name = part.Substring(0, open);
                index = int.Parse(part.Substring(open + 1, part.Length - open - 2));
            }
            // Null children are skipped; among same-named siblings the index counts from 0 in
            // child order.
            var candidates = (t == null ? Engine.Roots : t.Cast<Transform>()).Where(c => c != null && c.name == name).ToList();
            // Too few matches means no object, not the last match.
            if (index >= candidates.Count) return null;
            t = candidates[index];
        }
        return t?.gameObject;
    }

    static void Show(string path)
    {
        Console.WriteLine("scene " + Engine.ActiveScene);
        // With a path only that object's subtree is printed; without one every root is.
        if (path.Length > 0)
        {
            var go = Locate(path);
            if (go == null) Console.WriteLine("nothing at " + path);
            else Print(go.transform, 0);
            return;
        }
        foreach (var root in Engine.Roots) Print(root, 0);
    }

    static void Print(Transform t, int depth)
    {
        // An object switched off is left out together with its whole subtree.
        if (!t.gameObject.activeSelf) return;
        // Two spaces of indent per level of depth.
        var sb = new StringBuilder(new string(' ', depth * 2) + t.name);
        var go = t.gameObject;
        // Only the object's own components, as in Own, not those of its children.
        foreach (var c in go.GetComponentsInChildren<Component>(true).Where(c => c.gameObject == go))
        {
            switch (c)
            {
                // Newlines are escaped so each object stays on one output line; empty texts add
                // nothing.
                case Text text when text.text.Length > 0: sb.Append(" text=\"" + text.text.Replace("\n", "\\n") + "\""); break;
                case Button b: sb.Append(b.IsInteractable() ? " [button]" : " [button off]"); break;
                case Toggle tg: sb.Append(tg.isOn ? " [toggle on]" : " [toggle off]"); break;
                case Slider s: sb.Append(" [slider " + s.value.ToString("0.00", CultureInfo.InvariantCulture) + "]"); break;
                case InputField f: sb.Append(" [input \"" + f.text + "\"]"); break;
                case Camera cam:
                    sb.Append(string.Format(CultureInfo.InvariantCulture, " [camera size {0:0.00} at {1:0.00},{2:0.00}]",
                        cam.orthographicSize, cam.transform.position.x, cam.transform.position.y));
                    break;
                // Audio sources are listed only while playing, with their volume.
                case AudioSource a when a.isPlaying: sb.Append(" [playing " + a.volume.ToString("0.00", CultureInfo.InvariantCulture) + "]"); break;
            }
        }
        Console.WriteLine(sb);
        // Children follow their parent, one level deeper.
        foreach (Transform child in t) Print(child, depth + 1);
    }

    // ---------------------------------------------------------------- the scenes

    static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        var go = new GameObject(name);
        // worldPositionStays is false, so the new object keeps its default local position under
        // the parent.
        if (parent != null) go.transform.SetParent(parent, false);
        foreach (var type in components) go.AddComponent(type);
        return go;
    }

    /// <summary>
    /// The sprite covers the whole texture, pivoted at its centre.
    /// </summary>
    static Sprite Blank(int width = 100, int height = 100) =>
        Sprite.Create(new Texture2D(width, height), new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));

    static void MainCamera()
    {
        var cam = Make("Main Camera", null, typeof(UnityEngine.Camera));
        // The tag lets Camera.main find it; z of -10 sets it in front of objects at z 0.
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
    }

    static void Sources(GameObject owner, params string[] names)
    {
        // Each name becomes a child holding one AudioSource.
        foreach (var n in names) Make(n, owner.transform, typeof(AudioSource));
    }

    static void RegisterScenes()
    {
        Engine.RegisterScene("boot", () =>
        {
            MainCamera();
            Make("LoadNextScene", null, typeof(LoadNextScene));
        });
        Engine.RegisterScene("loader", () =>
        {
            MainCamera();
            Make("Player", null, typeof(Player));
            Make("Settings", null, typeof(Settings));
            Make("Splash", null, typeof(Image), typeof(Splash));
            Make("CheckUpdates", null, typeof(CheckUpdates));
            var loader = Make("loader");
            Make("fader", loader.transform, typeof(CanvasGroup));
            loader.AddComponent<Loading>();
            Make("Fader", null, typeof(CanvasGroup), typeof(Fader));
            // The managers' tracks must be there before their Awake collects them.
            var music = Make("MusicManager");
            // Six music tracks, track1 to track6.
            Sources(music, Enumerable.Range(1, 6).Select(i => "track" + i).ToArray());
            music.AddComponent<MusicManager>();
            var ambient = Make("AmbientManager");
            // Ambient sources: "nextscene", "map", then ho1 to ho20, 22 in all.
            Sources(ambient, new[] { "nextscene", "map" }.Concat(Enumerable.Range(1, 20).Select(i => "ho" + i)).ToArray());
            ambient.AddComponent<AmbientManager>();
            var audio = Make("AudioManager");
            Sources(audio, Effects);
            audio.AddComponent<AudioManager>();
            Make("Canvas", null, typeof(Canvas));
        });
        Engine.RegisterScene("nextscene", () =>
        {
            MainCamera();
            Make("NextScene", null, typeof(NextScene));
            var canvas = Make("Canvas", null, typeof(Canvas)).transform;
            Make("profile", canvas, typeof(Profile));
            Make("profiles", canvas, typeof(CanvasGroup), typeof(Profiles));
            Make("optionsPC", canvas, typeof(CanvasGroup), typeof(OptionsPC));
            Make("messagebox", canvas, typeof(MessageBox));
            Make("difficulty", canvas, typeof(Difficulty));
        });
        // The world map: a marker per location, in rows, clear of the centre where the story
        // letter lies and of the row below it where quest characters stand.
        Engine.RegisterScene("map", () =>
        {
            MainCamera();
            var map = Make("Map", null, typeof(Map));
            // i counts markers to place them on the grid.
            int i = 0;
            foreach (DataTypes.Scenes scene in Data.scenes)
            {
                var marker = Make(scene.uid, map.transform, typeof(SpriteRenderer));
                marker.GetComponent<SpriteRenderer>().sprite = Blank();
                // Five columns at x -10 to 10, five apart; rows at y 6, 4, 2 and -4. Marker 7 sits
                // at x 0, y 4; from marker 20 the rows repeat.
                marker.transform.localPosition = new Vector3(-10 + 5 * (i % 5), new[] { 6, 4, 2, -4 }[i / 5 % 4]);
                i++;
            }
            var canvas = Make("Canvas", null, typeof(Canvas), typeof(MapInterface));
            Make("optionsPC", canvas.transform, typeof(CanvasGroup), typeof(OptionsPC));
            // The quest list's icons, one per quest character, where the list shows them.
            var icons = Make("characters", canvas.transform);
            // Distinct leaves one icon per avatar, so "shadow" appears once even if a quest names
            // it.
            foreach (var avatar in Data.quests.Cast<DataTypes.Quests>().Select(q => q.avatar).Append("shadow").Distinct())
            {
                var icon = Make(avatar, icons.transform, typeof(Image));
                icon.GetComponent<Image>().sprite = Blank();
                // All icons are placed at the same screen point.
                icon.transform.position = new Vector3(100, 400);
            }
        });
        foreach (DataTypes.Scenes scene in Data.scenes)
        {
            // Each scene's builder keeps its own location's uid; location "16" is built as the
            // cards scene.
            string uid = scene.uid;
            Engine.RegisterScene("ho" + uid, () => { if (uid == "16") Cards(); else Location(uid); });
        }
    }

    /// <summary>
    /// A hidden-object location: its background and one object per name the lang sheet has for it,
    /// on a grid inside the camera's margins, with a silhouette of each for the "sil" rounds.
    /// </summary>
    static void Location(string uid)
    {
        MainCamera();
        var root = Make(uid, null, typeof(HiddenObjectScene));
        // A 3200 by 1800 background under the location's root.
        Make("bg_static", root.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = Blank(3200, 1800);
        var silhouettes = Make("sil");
        // Lang ids like "ho_3_key" in location 3 give the name "key": an object "key_1" under the
        // root and a silhouette "key" under "sil".
        string prefix = "ho_" + uid + "_";
        int i = 0;
        foreach (DataTypes.Lang row in Data.lang)
        {
            if (!row.id.StartsWith(prefix)) continue;
            string name = row.id.Substring(prefix.Length);
            var obj = Make(name + "_1", root.transform, typeof(SpriteRenderer));
            obj.GetComponent<SpriteRenderer>().sprite = Blank();
            // Thirteen columns 2.2 apart from x -13.2 and six rows 2.2 apart down from y 6; object
            // 14 lands at x -11, y 3.8, and positions repeat after 78 objects.
            obj.transform.localPosition = new Vector3(-13.2f + 2.2f * (i % 13), 6f - 2.2f * (i / 13 % 6));
            Make(name, silhouettes.transform, typeof(Image));
            i++;
        }
        var canvas = Make("Canvas", null, typeof(Canvas), typeof(CanvasScaler));
        Make("gui_hopanel", canvas.transform, typeof(HOInterface));
        // The coins and stars found objects drop.
        var fx = Make("FX");
        // A coin and a star, each a 32 by 32 sprite with Loot.
        foreach (var name in new[] { "coin", "star" })
        {
            var loot = Make(name, fx.transform, typeof(SpriteRenderer), typeof(Loot));
            loot.GetComponent<SpriteRenderer>().sprite = Blank(32, 32);
        }
    }

    /// <summary>The cards location: its two backgrounds for wide and narrow screens.</summary>
    static void Cards()
    {
        MainCamera();
        var scene = Make("scene");
        // Backgrounds at 2048 and 2732 wide, both 1536 high.
        Make("bg_2048", scene.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = Blank(2048, 1536);
        Make("bg_2732", scene.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = Blank(2732, 1536);
        // CardsScene is added only once both backgrounds are its children.
        scene.AddComponent<CardsScene>();
        var canvas = Make("Canvas", null, typeof(Canvas));
        Make("gui_cardspanel", canvas.transform, typeof(CardsInterface));
    }

    // ---------------------------------------------------------------- the prefabs and art

    static void Window<T>(string name) where T : Component =>
        Engine.RegisterResource(name, () => Engine.MakeAsset(() =>
        {
            var go = new GameObject(name);
            // Each window gets a CanvasGroup before its own component is added.
            go.AddComponent<CanvasGroup>();
            go.AddComponent<T>();
            return go;
        }));

    static void RegisterResources()
    {
        // Each window's prefab is registered under the name it is loaded by.
        Window<Win>("gui_win");
        Window<Iteminfo>("gui_iteminfo");
        Window<MessageBox>("gui_messagebox");
        Window<Shop>("gui_shopsmall");
        Window<BanishComplete>("gui_banishcomplete");
        Window<Talisman>("gui_talisman");
        Window<Profile>("gui_profile");
        Window<OptionsPC>("optionsPC");
        Window<Difficulty>("difficulty");
        Window<Diary>("diary");
        // The quest window holds its character slots; QuestTalk lines new characters up with the
        // second one.
        Engine.RegisterResource("gui_quest", () => Engine.MakeAsset(() =>
        {
            var go = new GameObject("gui_quest");
            var characters = new GameObject("characters");
            characters.transform.SetParent(go.transform);
            // The two slots exist before QuestTalk is added.
            new GameObject("slot1").transform.SetParent(characters.transform);
            new GameObject("slot2").transform.SetParent(characters.transform);
            go.AddComponent<QuestTalk>();
            return go;
        }));
        // The "characters/" entry yields a bare object named "character".
        Engine.RegisterResource("characters/", () => Engine.MakeAsset(() => new GameObject("character")));
        // Each of the four folder entries yields a blank 100 by 100 texture.
        foreach (var folder in new[] { "items/", "avatars/", "locations/", "bg/" })
            Engine.RegisterResource(folder, () => new Texture2D(100, 100));
    }
}
