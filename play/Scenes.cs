/*
 * The scene table: what each unwritten Unity scene would hold, as far as the scripts' own lookups
 * need it (object names, tags, the scripts the scene runs, objects that start hidden). Building a
 * scene creates these objects, then fills each script's empty serialized fields the way a loaded
 * scene would: an object of the field's name, else the scene's component of a game type, else a
 * blank placeholder named after the field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Play
{
    /// One scene object: name, tag, scripts, whether it starts shown, and its parent's name.
    public record Obj(string Name, string Tag = null, bool Active = true, string Parent = null, params Type[] Scripts);

    public class Scene
    {
        public List<Obj> Objects = new List<Obj>();
        /// Hidden at start: names of objects or of placeholders made for fields.
        public HashSet<string> Hidden = new HashSet<string>();
        /// "Type.field" → object name, where a field's name differs from its object's.
        public Dictionary<string, string> Links = new Dictionary<string, string>();
        /// Array and list lengths: "Type.field" or "field" → length.
        public Dictionary<string, int> Arrays = new Dictionary<string, int>();
        /// Values the scene gives plain fields: "Type.field" → value (e.g. frame intervals).
        public Dictionary<string, object> Values = new Dictionary<string, object>();
        /// Objects that the code fades in: their CanvasGroup starts at alpha 0.
        public HashSet<string> Faded = new HashSet<string>();
    }

    public static partial class Scenes
    {
        public static readonly Dictionary<string, Scene> Table = new Dictionary<string, Scene>();

        static Scene Add(string name, params Obj[] objects)
        {
            var s = new Scene();
            s.Objects.AddRange(objects);
            Table[name] = s;
            return s;
        }

        static Scene Hide(this Scene s, string names) => s.Named(s.Hidden, names);
        static Scene Fade(this Scene s, string names) => s.Named(s.Faded, names);

        /// Adds the space-separated names to one of the scene's sets.
        static Scene Named(this Scene s, HashSet<string> set, string names)
        {
            set.UnionWith(names.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            return s;
        }

        /// The stage's ImageData: blank pictures named after those its script asks for, the
        /// characters ("c…") in the character list and the rest in the object list.
        static Scene Images(this Scene s, params string[] names)
        {
            var images = (ImageData)Resources.Placeholder(typeof(ImageData), "_imageData");
            foreach (var name in names)
                (name[0] == 'c' ? images.ListCharaSprite : images.ListObjectSprite).Add((Sprite)Resources.Placeholder(typeof(Sprite), name));
            s.Values[s.Objects[0].Scripts[0].Name + "._imageData"] = images;
            return s;
        }

        static Scene Sizes(this Scene s, string sizes)
        {
            foreach (var p in sizes.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                s.Arrays[p.Split('=')[0]] = int.Parse(p.Split('=')[1]);
            return s;
        }

        /// The scene's frame animations: that many frames, each shown for that long.
        static Scene Frames(this Scene s, int frames, float seconds)
        {
            s.Values["SpriteAnimation.intervals"] = Enumerable.Repeat(seconds, frames).ToArray();
            return s.Sizes("clip=" + frames);
        }

        /// A stage scene: its action script, its own objects, then the managers, header, menu and
        /// hint panel that every stage holds.
        static Scene Stage(int n, string hidden = "", params Obj[] own)
        {
            var s = Add("stage" + n, new Obj("Stage" + n, null, true, null, Type.GetType("Stage" + n + "Action, Game")));
            s.Objects.AddRange(own);
            s.Objects.AddRange(new[]
            {
                new Obj("Manager", "Manager", true, null, typeof(ActionManager), typeof(ClearManager), typeof(GameOverManager)),
                new Obj("ItemManager", "ItemManager", true, null, typeof(ItemManager)),
                new Obj("MaskWindow", "MaskWindow", true, null, typeof(MaskedWindow)),
                new Obj("snapScroll", "snapScroll", true, null, typeof(SnapScrollRect)),
                new Obj("Header", null, true, null, typeof(HeaderMenuAction), typeof(SafeArea)),
                new Obj("menuPanel", null, false, null, typeof(MenuAction), typeof(InMenuStageNumber)),
                new Obj("MenuManager", null, true, null, typeof(MenuManager)),
                new Obj("hintPanel", null, true, null, typeof(HintManager)),
                new Obj("ClearPage", null, true, null, typeof(ClearPageEffect)),
                new Obj("flipBook", null, true, null, typeof(AutoFlip)),
            });
            s.Values["MenuManager.infoURL"] = "https://apps.example";
            return s.Hide("clearPanel gameOverPanel itemPopup clearEffect " + hidden)
                    .Sizes("btnHints=2 hintOffImages=2 hintOffImages_zh=2 hintOffImages_ko=2 hintOffImages_en=2 hintHeadTexts=2 hintTexts=2");
        }

        static Scenes()
        {
            Add("title",
                new Obj("StageManager", null, true, null, typeof(StageManager)),
                new Obj("ScreenFader", null, true, null, typeof(ScreenFader)),
                new Obj("BgmManager", null, true, null, typeof(BgmManager)),
                new Obj("LocalizeUtil", null, true, null, typeof(LocalizeUtil)),
                new Obj("PreLoad", "PreLoad"),
                new Obj("SplashManager", null, true, null, typeof(SplashManager)),
                new Obj("CanvasSplash"),
                new Obj("SplashPanel", null, true, "CanvasSplash"),
                new Obj("SelectUI", null, true, null, typeof(SelectUIAction), typeof(SelectStageSwipe)),
                new Obj("helpMenu", null, false, null, typeof(HelpMenuAction)),
                new Obj("howToPanel", null, false, null, typeof(HowToAction)),
                new Obj("panel1", null, true, "howToPanel"),
                new Obj("panel2", null, false, "howToPanel"),
                new Obj("panel3", null, false, "howToPanel"),
                new Obj("Scroll View", null, true, null, typeof(SnapScrollRect)),
                new Obj("PageNation", null, true, null, typeof(PageNation)),
                new Obj("Paging", null, true, null, typeof(Paging)),
                new Obj("Canvas", null, true, null, typeof(UnityEngine.UI.CanvasScaler), typeof(CanvasScreenAutoFix)),
                new Obj("SafeAreaItems", null, true, null, typeof(SafeAreaItems)),
                new Obj("SceneFader", null, true, null, typeof(SceneFader)),
                new Obj("fadeImage", null, false),
                new Obj("TMELoader", null, true, null, typeof(TMELoader)),
                new Obj("GuiDebug", null, true, null, typeof(GuiDebug), typeof(DebugTest)),
                new Obj("debugPanel", null, false)
            ).Sizes("pages=3").Links["SplashManager.canvasSplash"] = "CanvasSplash";
            Table["title"].Links["SplashManager.panelSplash"] = "SplashPanel";

            Add("items",
                new Obj("Manager", "Manager", true, null, typeof(ItemManager)),
                new Obj("AdmobObject", null, true, null, typeof(ADManager)),
                new Obj("ItemLibrary", null, true, null, typeof(ItemLibraryManager), typeof(ItemLibrarySwipe)),
                new Obj("CollectRate", null, true, null, typeof(ItemCollectRate)),
                new Obj("Scroll View", null, true, null, typeof(SnapScrollRect)),
                new Obj("PageNation", null, true, null, typeof(PageNation)),
                new Obj("LocalizeUtil", null, true, null, typeof(LocalizeUtil))
            ).Hide("dummyPane itemPopup").Sizes("itemWindows=40 pages=4");

            Add("ending",
                new Obj("Ending", null, true, null, typeof(EndingManager)),
                new Obj("IconLinkManager", null, true, null, typeof(IconLinkManager)),
                new Obj("BgmManager", null, true, null, typeof(BgmManager))
            ).Hide("btnNext end2 textEnd panelReview").Sizes("endImages=6");

            Momotaro();
            Crane();
            Hanasaka();
        }

        /// The stages of each story, one file each.
        static partial void Momotaro();
        static partial void Crane();
        static partial void Hanasaka();

        /// Builds a scene into the engine stand-in; false for a name the table does not hold.
        public static bool Build(string name)
        {
            if (!Table.TryGetValue(name, out var scene)) return false;
            var made = new Dictionary<string, GameObject>();
            foreach (var o in scene.Objects)
            {
                var go = new GameObject(o.Name) { tag = o.Tag ?? "Untagged" };
                Host.MarkPlaceholder(go);
                if (o.Parent != null) go.transform.SetParent(made[o.Parent].transform, false);
                foreach (var t in o.Scripts) go.AddComponent(t);
                made[o.Name] = go;
            }
            foreach (var go in made.Values.ToList())
                foreach (var c in Host.ComponentsOf(go))
                    Fill(c, scene, made);
            foreach (var o in scene.Objects) if (!o.Active) made[o.Name].SetActive(false);
            foreach (var n in scene.Hidden) if (made.TryGetValue(n, out var h)) h.SetActive(false);
            foreach (var n in scene.Faded) made[n].GetComponent<CanvasGroup>().alpha = 0;
            return true;
        }

        static void Fill(Component c, Scene scene, Dictionary<string, GameObject> made)
        {
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsInitOnly) continue;
                    if (scene.Values.TryGetValue(t.Name + "." + f.Name, out var given)) f.SetValue(c, given);
                    var value = f.GetValue(c);
                    bool list = f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>);
                    if ((f.FieldType.IsArray || list) && (value == null || ((ICollection)value).Count == 0))
                    {
                        var el = list ? f.FieldType.GetGenericArguments()[0] : f.FieldType.GetElementType();
                        if (!Fillable(el)) continue;
                        int n = scene.Arrays.TryGetValue(t.Name + "." + f.Name, out var k) ? k : scene.Arrays.GetValueOrDefault(f.Name);
                        var arr = Array.CreateInstance(el, n);
                        for (int i = 0; i < n; i++) arr.SetValue(Make(el, f.Name + i, scene, made), i);
                        f.SetValue(c, list ? Activator.CreateInstance(f.FieldType, new object[] { arr }) : arr);
                    }
                    else if (Fillable(f.FieldType) && (value == null || (value is UnityEngine.Object u && !u)))
                    {
                        string name = scene.Links.GetValueOrDefault(t.Name + "." + f.Name, f.Name);
                        f.SetValue(c, Make(f.FieldType, name, scene, made));
                    }
                }
        }

        static bool Fillable(Type t) => typeof(UnityEngine.Object).IsAssignableFrom(t);

        static object Make(Type type, string name, Scene scene, Dictionary<string, GameObject> made)
        {
            if (!typeof(GameObject).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
                return Resources.Placeholder(type, name);
            if (!made.TryGetValue(name, out var go))
            {
                if (typeof(Component).IsAssignableFrom(type) && (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine")))
                {
                    var found = made.Values.Select(o => o.GetComponent(type)).FirstOrDefault(x => x != null);
                    if (found != null) return found;
                }
                go = new GameObject(name);
                Host.MarkPlaceholder(go);
                made[name] = go;
            }
            return type == typeof(GameObject) ? go : go.GetComponent(type);
        }
    }
}
