/*
 * The start: does the host's part of the phone game on .NET. It loads the first scene, then reads
 * one command a line (the player's taps, drops and swipes, as a scene's buttons and event
 * triggers would deliver them) and runs a frame after each.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Lean.Touch;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Play
{
    public static class Player
    {
        /// Starts the game: options as on the command line, e.g. "--lang English".
        public static void Start(params string[] args)
        {
            // Defaults used when an option is absent: Japanese text, the "game.prefs" file, a
            // 1080x1920 screen and the title scene.
            string lang = "Japanese", prefs = "game.prefs", screen = "1080x1920", scene = "title";
            // Options are read as name/value pairs, so a last name with no value is dropped and
            // unknown names are skipped; "--lang English --scene stage3" sets lang and scene only.
            for (int i = 0; i + 1 < args.Length; i += 2)
                switch (args[i])
                {
                    case "--lang": lang = args[i + 1]; break;
                    case "--prefs": prefs = args[i + 1]; break;
                    case "--screen": screen = args[i + 1]; break;
                    case "--scene": scene = args[i + 1]; break;
                }
            // The host's scene hooks go to the scene table: loading builds through Scenes.Build,
            // and a name counts as a scene when Table holds it.
            Host.Reset();
            Host.SceneBuilder = Scenes.Build;
            Host.HasScene = Scenes.Table.ContainsKey;
            // Enum.Parse is case-sensitive and throws for a name that is not a SystemLanguage
            // member.
            Application.systemLanguage = Enum.Parse<SystemLanguage>(lang);
            // The value "none" gives a null prefs path; any other value is used as the path.
            PlayerPrefs.Path = prefs == "none" ? null : prefs;
            // The screen option is width, then height, split on 'x': "1080x1920" gives width 1080
            // and height 1920.
            Screen.width = int.Parse(screen.Split('x')[0]);
            Screen.height = int.Parse(screen.Split('x')[1]);
            // Select runs before the load, so a stage name first passes through the title and its
            // stage selection; other names return at once.
            Select(scene);
            Host.LoadScene(scene);
            Host.Frame();
        }

        /// A stage is reached as the story select reaches it: the title's StageManager (and what
        /// the title keeps across scenes) is there, past its splash, and selects the stage.
        static void Select(string scene)
        {
            // Only "stage" followed by an integer goes on: "stage12" gives 12, while "title" or
            // "stageX" return without doing anything.
            if (!scene.StartsWith("stage") || !int.TryParse(scene.Substring(5), out int stage)) return;
            // Without a StageManager yet, the title scene is loaded to supply one.
            if (UnityEngine.Object.FindObjectOfType<StageManager>() == null) Host.LoadScene("title");
            // Frames run until the splash reports shown or ten seconds of game time pass, so a
            // splash that never finishes cannot hold the loop forever.
            for (float end = Time.time + 10; !SplashManager.Instance.isShowedSplash && Time.time < end;) Host.Frame();
            StageManager.Instance.selectStage(stage);
        }

        /// Runs one command, then a frame; false after `quit`.
        public static bool Run(string line)
        {
            // Empty entries are dropped, so repeated spaces do not matter; w[0] is the command
            // word.
            var w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank line does nothing and runs no frame.
            if (w.Length == 0) return true;
            // Everything after the command, rejoined with single spaces, so names such as "Scroll
            // View" stay whole.
            string rest = string.Join(" ", w.Skip(1));
            switch (w[0])
            {
                case "quit": return false;
                case "scene": Select(rest); SceneManager.LoadScene(rest); break;
                // Form: call Type method [argument]; the argument is every word from the fourth
                // on, or null.
                case "call": Call(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
                // When Find returns null, nothing is invoked.
                case "click": Find(rest)?.GetComponent<Button>().onClick.Invoke(); break;
                case "drop": Drop(w[1], string.Join(" ", w.Skip(2))); break;
                case "swipe": LeanTouch.Swipe(new Vector2(Num(w[1]), Num(w[2]))); break;
                // Returns before the shared frame; the waiting itself is left to Host.Wait.
                case "wait": Host.Wait(Num(w[1])); return true;
                case "show": Show(rest); break;
                case "prefs":
                    foreach (var p in PlayerPrefs.All) Host.Print(p.Key + " = " + p.Value);
                    break;
                default: Host.Print("unknown command: " + w[0]); break;
            }
            // Every other command, unknown ones included, ends with exactly one frame.
            Host.Frame();
            return true;
        }

        /// <summary>
        /// Invariant culture, so "0.5" parses the same under any machine locale.
        /// </summary>
        static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// The live object of that name, else a hidden one.
        public static GameObject Find(string name)
        {
            // The first match by name in all host objects covers what GameObject.Find misses; a
            // miss is printed and null is returned.
            var go = GameObject.Find(name) ?? Host.AllObjects.FirstOrDefault(o => o.name == name);
            if (go == null) Host.Print("no object " + name);
            return go;
        }

        static void Call(string typeName, string method, string arg)
        {
            // Looks the type up by name in the assembly called Game, e.g. "StageManager, Game".
            var type = Type.GetType(typeName + ", Game");
            // Active objects sort first, so a component on a shown object wins over one on a
            // hidden object.
            var target = type == null ? null : Host.AllObjects
                .OrderBy(o => !o.activeInHierarchy).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
            // First public method of that name whose required parameters fit: none without an
            // argument, at most one with it.
            var m = type?.GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Count(p => !p.IsOptional) <= (arg == null ? 0 : 1));
            if (target == null || m == null) { Host.Print("no " + typeName + "." + method + " in this scene"); return; }
            var ps = m.GetParameters();
            // Only the first parameter gets the converted argument; every other slot gets
            // Type.Missing so its default applies.
            var args = ps.Select((p, i) => i == 0 && arg != null ? Convert(arg, p.ParameterType) : Type.Missing).ToArray();
            // An IEnumerator result is run as a coroutine on the target; an exception thrown
            // inside the method is logged as its inner exception and the command loop goes on.
            try { if (m.Invoke(target, args) is System.Collections.IEnumerator e) ((MonoBehaviour)target).StartCoroutine(e); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        /// <summary>
        /// GameObject parameters are resolved by name with Find; others go through ChangeType, so
        /// "3" becomes int 3.
        /// </summary>
        static object Convert(string arg, Type t) =>
            t == typeof(GameObject) ? Find(arg) : System.Convert.ChangeType(arg, t, CultureInfo.InvariantCulture);

        static void Drop(string tag, string targetName)
        {
            // The first active object with a matching tag or name that carries ItemUseCheck, so
            // "flow" picks any shown flowing thing.
            var item = Host.AllObjects.FirstOrDefault(o => o.activeInHierarchy && (o.tag == tag || o.name == tag) && o.GetComponent<ItemUseCheck>() != null);
            var target = Find(targetName);
            if (item == null) { Host.Print("no item " + tag); return; }
            // A missing target was already reported by Find.
            if (target == null) return;
            var collider = target.GetComponent<Collider2D>() ?? target.AddComponent<Collider2D>();
            // Calls the item's trigger handler directly, as if it had touched the target;
            // exceptions are logged instead of ending the run.
            try { item.GetComponent<ItemUseCheck>().OnTriggerEnter2D(collider); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static void Show(string name)
        {
            var go = Find(name);
            if (go == null) return;
            // Further parts are added per component present, e.g. "hintPanel: shown, alpha 0".
            string s = name + ": " + (go.activeInHierarchy ? "shown" : "hidden");
            var image = go.GetComponent<Image>();
            if (image != null) s += ", sprite " + (image.sprite ? image.sprite.name : "none") + ", colour " + image.color;
            var text = go.GetComponent<Text>();
            if (text != null) s += ", text \"" + text.text + "\"";
            var group = go.GetComponent<CanvasGroup>();
            if (group != null) s += ", alpha " + group.alpha.ToString("0.##", CultureInfo.InvariantCulture);
            // Printed only when moved from the origin, as its RectTransform's anchored position.
            if (go.transform.localPosition != Vector3.zero) s += ", at " + ((RectTransform)go.transform).anchoredPosition;
            foreach (var c in Host.ComponentsOf(go).OfType<CanvasScaler>()) s += ", match " + c.matchWidthOrHeight.ToString(CultureInfo.InvariantCulture);
            Host.Print(s);
        }

        public static void Main(string[] args)
        {
            Start(args);
            string line;
            // Stops at end of input or when Run returns false after quit.
            while ((line = Console.ReadLine()) != null && Run(line)) { }
        }
    }
}
