/*
 * Recreates what Unity would hold after loading a scene. Start resets the engine loop, every
 * Singleton instance, the payment answer, the data and prefs paths and the random seed, and then
 * registers the prefabs. Build then creates the scene's objects inside EngineLoop.BuildScene and
 * fills in the component fields the scripts are given. Start must come before Build, because the
 * scripts load the prefabs that Start registers.
 */
using System;
using System.IO;
using System.Reflection;
using GameSkyLibrary;
using UGUILibrary;
using UnityEngine;
using UnityEngine.UI;
using static Host.Prefabs;

namespace Host
{
    /// <summary>
    /// Builds the scenes as Unity would load them: the objects the scripts find or are handed.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// The folder holding Resources/: src/ of this checkout.
        /// </summary>
        public static string DefaultDataPath()
        {
            // Walks up from the program's folder to the first one holding Sky.sln and returns its
            // src subfolder. If no folder has it, the result is the relative path ./src.
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Sky.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir == null ? "." : dir.FullName, "src");
        }

        /// <summary>
        /// A fresh start, as a new run of the player would have: no objects, managers not made.
        /// </summary>
        public static void Start(string dataPath, string prefsPath, int? seed)
        {
            EngineLoop.Reset();
            // Clears the cached instance of every type whose direct base type is Singleton<T>. A
            // type that derives from such a type further down is not matched. The base generic
            // type must declare a non-public static s_instance field.
            foreach (Type type in typeof(GameGlobal).Assembly.GetTypes())
            {
                Type singleton = type.BaseType;
                if (singleton != null && singleton.IsGenericType && singleton.GetGenericTypeDefinition() == typeof(Singleton<>))
                {
                    singleton.GetField("s_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                }
            }
            // Puts the payment answer back to Failed for the new run.
            ASCSDKInterface.Instance.PayAnswer = ASCSDK.CallBackStatus.Failed;
            Application.dataPath = dataPath;
            PlayerPrefs.FilePath = prefsPath;
            // Without a seed, the random state is left as it was.
            if (seed.HasValue)
            {
                UnityEngine.Random.InitState(seed.Value);
            }
            Prefabs.Register();
        }

        /// <summary>
        /// Short form of GetComponent for the field wiring below.
        /// </summary>
        private static T With<T>(GameObject go)
        {
            return go.GetComponent<T>();
        }

        private static Text Label(string name, Transform parent, string text)
        {
            Text label = Node(name, parent, typeof(Text)).GetComponent<Text>();
            label.text = text;
            return label;
        }

        /// <summary>
        /// A panel built with active false stays out of Session.Show, which skips inactive objects,
        /// until a script turns it on.
        /// </summary>
        private static GameObject Panel(string name, Transform parent, bool active = true)
        {
            GameObject go = Node(name, parent);
            go.SetActive(active);
            return go;
        }

        /// <summary>
        /// Loads the named scene: "game" or "editor".
        /// </summary>
        public static void Build(string scene)
        {
            // Any name other than "game" builds the editor.
            if (scene == "game")
            {
                BuildGame();
            }
            else
            {
                BuildEditor();
            }
        }

        private static void BuildGame()
        {
            EngineLoop.BuildScene(() =>
            {
                new GameObject("GameGlobal", typeof(GameGlobal));
                GameObject camera = new GameObject("Main Camera", typeof(Camera), typeof(SkyMainCameraControl));
                camera.transform.localPosition = SkyGlobal.GameStartPosition;

                Transform canvas = Node("Canvas", null, typeof(Canvas)).transform;
                SkyBackgroundScript background = Node("Background", canvas, typeof(SkyBackgroundScript)).GetComponent<SkyBackgroundScript>();
                // Fills the first three slots of the script's backgrounds array, so that array
                // must already exist with at least three slots.
                for (int i = 0; i < 3; i++)
                {
                    background.backgrounds[i] = Node("Background" + (i + 1), background.transform, typeof(Image)).GetComponent<Image>();
                }
                // The game's LinePool sits at Canvas/Scene/LinePool.
                Node("LinePool", Node("Scene", canvas).transform);

                // Sets the SkyMain speed to 300.
                new GameObject("SkyMain", typeof(SkyMain)).GetComponent<SkyMain>().speed = 300f;
                BuildGameUI(Node("UI", null, typeof(Canvas)).transform);
                new GameObject("SkySceneManager", typeof(SkySceneManager));
                new GameObject("PaySystem", typeof(PaySystem));
                new GameObject("AscsdkSystem", typeof(AscsdkSystem));
                new GameObject("Evaluation", typeof(Evaluation));
            });
        }

        /// <summary>
        /// Builds the game UI tree under the UI canvas. Node names and nesting make up the paths
        /// that Session.Show prints; for example, the cost label prints as
        /// UI/SkyGameUI/MainPanel/XiaoHao/Text: 20000. Fields on SkyGameUI and GameUIManager are
        /// pointed at these nodes here, since the scripts are handed them.
        /// </summary>
        private static void BuildGameUI(Transform ui)
        {
            SkyGameUI game = Node("SkyGameUI", ui, typeof(SkyGameUI)).GetComponent<SkyGameUI>();
            Transform main = Node("MainPanel", game.transform).transform;
            Node("Text", Node("Best", main).transform, typeof(UINewText));
            Label("Name", main, "");
            Node("Gold", Node("Gold", main).transform, typeof(UINewText));
            GameObject award = Node("Button", main, typeof(Animator), typeof(UIAnimationScript));
            // The award button gets a looping BtnScale animation state.
            With<Animator>(award).AddState("BtnScale", 1f, true);
            game.BtnWawrdUIAnimationScript = With<UIAnimationScript>(award);
            Label("Text", award.transform, "");
            // The only UICenterOnChild in the game scene, and the one that Session.Drag finds and
            // moves.
            GameObject scroll = Node("Scroll View", main, typeof(UICenterOnChild));
            UICenterOnChild carousel = With<UICenterOnChild>(scroll);
            carousel.content = Node("Content", Node("Viewport", scroll.transform).transform).transform;
            game.xiaoHao = Node("XiaoHao", main);
            Label("Text", game.xiaoHao.transform, "20000");

            Transform gaming = Node("Gameing", game.transform).transform;
            Node("ScoreTxt", gaming, typeof(UINewText));
            game.YinDao = Panel("YinDao", game.transform);
            Label("Text", game.YinDao.transform, "点击屏幕跳跃");

            Transform end = Node("End", game.transform).transform;
            Node("Score", end, typeof(UINewText));
            Node("Gold", end, typeof(UINewText));
            game.fuhuoGame = Node("FuHuo", end);
            Label("Text", game.fuhuoGame.transform, "看视频复活");

            // The manager's widgets are children of nodes made above, such as UIMain under
            // MainPanel, so they show and hide with those parents.
            GameUIManager manager = Node("GameUIManager", ui).AddComponent<GameUIManager>();
            manager.UIMain = Node("UIMain", main);
            GameObject lottery = Node("ChouJiang", manager.UIMain.transform);
            Label("Text", lottery.transform, "抽奖");
            GameObject allOwned = Node("AllHeroes", manager.UIMain.transform);
            Label("Text", allOwned.transform, "英雄已集齐");
            // Two widgets, in this order: the ChouJiang entry and the AllHeroes notice.
            manager.formWidgets = new[] { lottery, allOwned };
            manager.uiCenterOnChild = carousel;
            Transform shop = Node("UIShop", manager.transform).transform;
            manager.UIShop = shop.gameObject;
            Node("Text", Node("Gold", shop).transform, typeof(UINewText));
            Transform items = Node("Items", shop).transform;
            Transform hero = Node("Player", items).transform;
            Node("PlayerIcon", hero, typeof(Image));
            Label("Name", hero, "");
            manager.shopASDGame = Node("ASD", items);
            Label("Text", manager.shopASDGame.transform, "看视频得1000金币");
            Transform reward = Node("UIJiangLi", manager.transform).transform;
            manager.UIJIangLi = reward.gameObject;
            Node("PlayerIcon", reward, typeof(Image));
            Label("Name", reward, "");
            manager.UIPingLun = Node("UIPingLun", manager.transform);
            Label("Text", manager.UIPingLun.transform, "喜欢就给个好评吧");
            manager.UIJinBiJiangLi = Node("UIJinBiJiangLi", manager.transform);
            Node("Value", Node("Gold", manager.UIJinBiJiangLi.transform).transform, typeof(UINewText));
        }

        /// <summary>
        /// The level editor: the canvas sits at the middle of a 640 x 1280 screen, and its Scene
        /// starts scrolled to 640 so that a level's top (y 0) is the screen's top.
        /// </summary>
        private static void BuildEditor()
        {
            EngineLoop.BuildScene(() =>
            {
                Camera camera = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
                GameObject canvas = Node("Canvas", null, typeof(Canvas));
                canvas.GetComponent<Canvas>().worldCamera = camera;
                // The canvas's middle point is (320, 640) on the 640 x 1280 screen.
                canvas.transform.localPosition = new Vector3(320f, 640f, 0f);
                GameObject scene = Node("Scene", canvas.transform, typeof(SkyEditorMain));
                // Offsets the level by 640 in y.
                scene.transform.localPosition = new Vector3(0f, 640f, 0f);
                Node("LinePool", scene.transform);
                SkyEditorMain editor = scene.GetComponent<SkyEditorMain>();
                // Each editor panel starts inactive until the editor shows it.
                editor.UITip = Panel("UITip", canvas.transform, false);
                editor.UITipInfo = Label("Text", editor.UITip.transform, "");
                editor.RightKey = Panel("RightKey", canvas.transform, false);
                Label("Text", Node("AddLine", editor.RightKey.transform).transform, "添加线");
                Label("Text", Node("AddZhuangShi", editor.RightKey.transform).transform, "添加装饰");
                editor.ClickElement = Panel("ClickElement", canvas.transform, false);
                editor.InputFieldLevelID = Node("InputFieldLevelID", canvas.transform, typeof(InputField)).GetComponent<InputField>();
                editor.SecondaryTip = Panel("SecondaryTip", canvas.transform, false);
                Label("Text", editor.SecondaryTip.transform, "确定删除该关卡?");
                editor.InputFieldDifficulty = Node("InputFieldDifficulty", canvas.transform, typeof(InputField)).GetComponent<InputField>();
            });
        }
    }
}
