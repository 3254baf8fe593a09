/*
 * Exercises the services the game builds on against the host's simulated frames: config tables
 * loaded from a protobuf all_table.bytes, the StarsEngine priority scheduler, the GameObject pool,
 * the timer manager, the named-event router and player data kept in a PlayerPrefs file. Each test
 * starts the host with Host.Scenes.Start before using a service. The frame-timed tests advance
 * time with EngineLoop.Frame and then call the service's own Update. Their millisecond figures
 * assume 1/60 s per frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameConfigData;
using ProtoBuf;
using proto_sg;
using ResourceLibrary;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A script on a pooled test prefab: records what the pool tells it.
    /// </summary>
    public class PoolProbe : MonoBehaviour, IPooledMonoBehaviour
    {
        /// <summary>
        /// Shared by every probe and never cleared by the pool, so a test clears it before
        /// counting.
        /// </summary>
        public static readonly List<string> Heard = new List<string>();

        public void OnCreate() { Heard.Add(gameObject.GetInstanceID() + " create"); }
        public void OnGet() { Heard.Add(gameObject.GetInstanceID() + " get"); }
        public void OnRecycle() { Heard.Add(gameObject.GetInstanceID() + " recycle"); }
    }

    /// <summary>
    /// A do-nothing IStarsForce, used only to check whether the engine still holds a driven object.
    /// </summary>
    public class Force : IStarsForce
    {
        public void Revolve() { }
    }

    /// <summary>
    /// The Serial collection keeps these tests from running in parallel with the other classes in
    /// it, because the services are static singletons.
    /// </summary>
    [Collection("Serial")]
    public class CoreTests
    {
        private static string TempFolder()
        {
            // The "N" format writes the Guid as 32 hex digits without hyphens, so each call gets a
            // fresh folder under the system temp path.
            string folder = Path.Combine(Path.GetTempPath(), "sky-core-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ConfigDataInitFilesEachTableRowUnderItsId()
        {
            string folder = TempFolder();
            All_Table table = new All_Table
            {
                sky_game_array = new Sky_Game_ARRAY(),
                sky_hero_array = new Sky_Hero_ARRAY(),
                sky_level_array = new Sky_Level_ARRAY(),
                sky_pay_array = new Sky_Pay_ARRAY(),
                sky_sound_array = new Sky_Sound_ARRAY(),
            };
            table.sky_game_array.sky_game_items.Add(new Sky_Game { ID = 990001, res = "holder" });
            table.sky_hero_array.sky_hero_items.Add(new Sky_Hero { ID = 990002, name = "Alpha", modelID = 7 });
            table.sky_hero_array.sky_hero_items.Add(new Sky_Hero { ID = 990003, name = "Beta", modelID = 8 });
            Sky_Level level = new Sky_Level { ID = 990004 };
            level.levelArraryTable.Add(new Sky_Level.levelArrary { diff = 2, count = 3 });
            table.sky_level_array.sky_level_items.Add(level);
            table.sky_pay_array.sky_pay_items.Add(new Sky_Pay { ID = 990005, gold = 1234 });
            table.sky_sound_array.sky_sound_items.Add(new Sky_Sound { ID = 990006, res = "Sound/jump" });
            // ConfigData.Init is expected to read Resources/Config/all_table.bytes under the
            // folder passed to Host.Scenes.Start, so the file is written there first.
            Directory.CreateDirectory(Path.Combine(folder, "Resources", "Config"));
            using (FileStream file = File.Create(Path.Combine(folder, "Resources", "Config", "all_table.bytes")))
            {
                Serializer.Serialize(file, table);
            }
            Host.Scenes.Start(folder, null, 1);
            // Checked before Init, so a pass shows the rows come from this file and not from an
            // earlier load.
            Assert.False(ConfigData.CFG_Sky_Hero.ContainsKey(990002));
            try
            {
                ConfigData.Init();

                Assert.Equal("holder", ConfigData.CFG_Sky_Game[990001].res);
                Assert.Equal("Alpha", ConfigData.CFG_Sky_Hero[990002].name);
                Assert.Equal(8, ConfigData.CFG_Sky_Hero[990003].modelID);
                Assert.Equal(3u, ConfigData.CFG_Sky_Level[990004].levelArraryTable[0].count);
                Assert.Equal(1234, ConfigData.CFG_Sky_Pay[990005].gold);
                Assert.Equal("Sound/jump", ConfigData.CFG_Sky_Sound[990006].res);
            }
            finally
            {
                // The tables are static and never cleared: leave no test row for the game's tests.
                ConfigData.CFG_Sky_Game.Remove(990001);
                ConfigData.CFG_Sky_Hero.Remove(990002);
                ConfigData.CFG_Sky_Hero.Remove(990003);
                ConfigData.CFG_Sky_Level.Remove(990004);
                ConfigData.CFG_Sky_Pay.Remove(990005);
                ConfigData.CFG_Sky_Sound.Remove(990006);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void StarsEngineRunsByPriorityWithSleepWakeRemovalAndEngineSleep()
        {
            Host.Scenes.Start(Host.Scenes.DefaultDataPath(), null, 1);
            StarsEngineManager.Open();
            // The engines are static: empty and wake them as a fresh player would find them.
            StarsEngineManager.ClearAll();
            StarsEngineManager.WakeUp();
            // updateEngine is the engine EngineLoop.Frame runs, so each frame() below is one pass
            // of it.
            StarsEngine engine = StarsEngineManager.updateEngine;
            List<string> ran = new List<string>();
            bool removeFirst = false;
            RevolveDelegate first = null;
            // Declared first and assigned afterwards so the lambda can pass itself to
            // RemoveDriveMethod.
            first = () =>
            {
                ran.Add("a");
                if (removeFirst)
                {
                    engine.RemoveDriveMethod(first);
                }
            };
            RevolveDelegate second = () => ran.Add("a2");
            RevolveDelegate middle = () => ran.Add("b");
            RevolveDelegate last = () => ran.Add("c");
            RevolveDelegate added = () => ran.Add("d");
            // Runs one frame and returns, space-separated, the order in which the delegates ran.
            Func<string> frame = () =>
            {
                ran.Clear();
                EngineLoop.Frame();
                return string.Join(" ", ran);
            };

            // Lower priority values run first, and equal values keep the order they were driven
            // in. Priorities 0 (first, second), 100 and 300 give "a a2 b c".
            engine.DriveMethod(last, 300);
            engine.DriveMethod(first, 0);
            engine.DriveMethod(middle, 100);
            engine.DriveMethod(second, 0);
            Assert.Equal("a a2 b c", frame());

            // A sleeping method stays registered at its priority and resumes in the same place
            // when woken.
            engine.MethodSleep(middle);
            Assert.Equal("a a2 c", frame());
            engine.MethodWakeUp(middle);
            Assert.Equal("a a2 b c", frame());

            // Removed during the pass: the rest of its bucket still runs, and it is gone after.
            removeFirst = true;
            Assert.Equal("a a2 b c", frame());
            Assert.Equal("a2 b c", frame());

            StarsEngineManager.Sleep();
            // Driven while the manager sleeps, so nothing runs. After WakeUp the new entry at 50
            // sits between the 0 and 100 buckets.
            engine.DriveMethod(added, 50);
            Assert.Equal("", frame());
            StarsEngineManager.WakeUp();
            Assert.Equal("a2 d b c", frame());

            // Re-driven under another priority before it is filed, an entry runs once, there. One
            // that re-drives itself while it runs leaves its bucket, and the next one still runs.
            bool hopping = true;
            RevolveDelegate hop = null;
            hop = () =>
            {
                ran.Add("h");
                if (hopping)
                {
                    hopping = false;
                    engine.DriveMethod(hop, 400);
                }
            };
            RevolveDelegate late = () => ran.Add("e");
            engine.DriveMethod(hop, 20);
            engine.DriveMethod(late, 50);
            // late is re-driven from 50 to 20 before any frame runs, so it runs once, after hop in
            // the 20 bucket.
            engine.DriveMethod(late, 20);
            Assert.Equal("a2 h e d b c", frame());
            // On the second frame hop has moved to 400, after c at 300. It did not run a second
            // time in the frame where it moved.
            Assert.Equal("a2 e d b c h", frame());

            // An object driven through Drive(IStarsForce) is no longer held once it is removed.
            WeakReference force = DriveAndRemove(engine);
            // A pass runs after the removal and before the collection, so the check covers the
            // engine's state after a frame.
            frame();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(force.IsAlive);
            StarsEngineManager.Close();
        }

        /// <summary>
        /// NoInlining keeps the Force local in its own stack frame, so the test method holds no
        /// reference that the JIT could keep alive past the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static WeakReference DriveAndRemove(StarsEngine engine)
        {
            Force force = new Force();
            engine.Drive(force, 5);
            StarsEngine.RemoveDriveStatic(force);
            return new WeakReference(force);
        }

        [Fact]
        public void GameObjectPoolTellsItsScriptsAndReusesReturnedObjectsInOrder()
        {
            Host.Scenes.Start(Host.Scenes.DefaultDataPath(), null, 1);
            const string path = "Test/Pooled";
            // Registers a factory for the path that builds a GameObject carrying a PoolProbe.
            Resources.AddPrefab(path, () => new GameObject("Pooled", typeof(PoolProbe)));
            PoolProbe.Heard.Clear();
            GameObjectPool pool = Singleton<GameObjectPool>.Instance;
            pool.Init();

            GameObject one = pool.GetGameObject(path, ResourceType.GameSky);
            GameObject two = pool.GetGameObject(path, ResourceType.GameSky);
            pool.RecycleGameObject(one);
            // The second recycle of one and the recycle of null add no entries to Heard, as the
            // expected list below shows.
            pool.RecycleGameObject(one);
            pool.RecycleGameObject(two);
            pool.RecycleGameObject(null);
            Assert.False(one.activeSelf);
            // Returned objects come back in the order they were recycled, one and then two, each
            // active again.
            Assert.Same(one, pool.GetGameObject(path, ResourceType.GameSky));
            Assert.Same(two, pool.GetGameObject(path, ResourceType.GameSky));
            Assert.True(two.activeSelf);
            int a = one.GetInstanceID(), b = two.GetInstanceID();
            // create appears once per instance, before its first get. recycle and get repeat on
            // reuse.
            Assert.Equal(new[]
            {
                a + " create", a + " get", b + " create", b + " get",
                a + " recycle", b + " recycle", a + " get", b + " get",
            }, PoolProbe.Heard);

            // 100 ms: still out after 5 frames (83 ms), back after 7 (117 ms).
            pool.RecycleGameObjectDelay(two, 100);
            // The pool's Update runs after each frame so it can see the elapsed game time. Five
            // frames reach 83 ms, short of 100.
            for (int i = 0; i < 5; i++)
            {
                EngineLoop.Frame();
                pool.Update();
            }
            Assert.True(two.activeSelf);
            // Frames 6 and 7 take time to 100 ms and then about 117 ms. After the seventh the
            // object is inactive and its probe has heard recycle.
            for (int i = 0; i < 2; i++)
            {
                EngineLoop.Frame();
                pool.Update();
            }
            Assert.False(two.activeSelf);
            Assert.Equal(b + " recycle", PoolProbe.Heard[PoolProbe.Heard.Count - 1]);
            Assert.Same(two, pool.GetGameObject(path, ResourceType.GameSky));
        }

        [Fact]
        public void TimerFiresItsCountEveryIntervalOfGameTime()
        {
            Host.Scenes.Start(Host.Scenes.DefaultDataPath(), null, 1);
            TimerManager timers = Singleton<TimerManager>.Instance;
            timers.Init();
            List<string> fired = new List<string>();
            // 40 ms between firings and 3 firings. The callback receives the firing's count,
            // starting from 1.
            timers.AddTimer(40, 3, count => fired.Add("frame " + Time.frameCount + ": " + count));

            // Twenty frames run to about 333 ms, well past the third firing at 120 ms, so the list
            // also shows that no fourth firing happens.
            for (int i = 0; i < 20; i++)
            {
                EngineLoop.Frame();
                timers.Update();
            }

            // 40, 80 and 120 ms fall in frames 3 (50 ms), 5 (83 ms) and 8 (133 ms).
            Assert.Equal(new[] { "frame 3: 1", "frame 5: 2", "frame 8: 3" }, fired);
        }

        /// <summary>
        /// The handlers are instance methods, so RemoveEventHandler can be given new delegates that
        /// compare equal by target and method.
        /// </summary>
        private readonly List<string> m_heard = new List<string>();

        private void OnPing() { m_heard.Add("ping"); }
        private void OnPingToo() { m_heard.Add("ping too"); }
        private void OnPaid(int value) { m_heard.Add("paid " + value); }

        [Fact]
        public void EventRouterBroadcastsToTheHandlersOfTheNameUntilRemoved()
        {
            Host.Scenes.Start(Host.Scenes.DefaultDataPath(), null, 1);
            EventRouter router = Singleton<EventRouter>.Instance;

            router.AddEventHandler("Ping", OnPing);
            router.AddEventHandler("Ping", OnPingToo);
            // The int overload registers a one-argument handler, and BroadCastEvent("Paid", 5)
            // passes 5 to it.
            router.AddEventHandler<int>("Paid", OnPaid);
            router.BroadCastEvent("Ping");
            router.BroadCastEvent("Paid", 5);
            // Removed with a new delegate of the same method, as the screens do.
            router.RemoveEventHandler("Ping", OnPing);
            router.RemoveEventHandler<int>("Paid", OnPaid);
            router.BroadCastEvent("Ping");
            router.BroadCastEvent("Paid", 6);
            router.BroadCastEvent("Nobody");

            // Both Ping handlers ran in the order they were added. After removal only OnPingToo
            // answers, and the Paid handler is gone.
            Assert.Equal(new[] { "ping", "ping too", "paid 5", "ping too" }, m_heard);
        }

        [Fact]
        public void PlayerProgressIsKeptInPlayerPrefsAcrossRuns()
        {
            string folder = TempFolder();
            // The prefs file sits in a temp folder, so the run starts with no saved progress and
            // leaves none behind.
            string prefs = Path.Combine(folder, "PlayerPrefs.json");
            try
            {
                Host.Scenes.Start(Host.Scenes.DefaultDataPath(), prefs, 1);
                SkyGameDataManager data = Singleton<SkyGameDataManager>.Instance;
                data.Init();
                // Defaults for a fresh player: no gold, no high score, hero 10001 owned and
                // selected, and 10003 not owned.
                Assert.Equal(0, data.GetMoney());
                Assert.Equal(0, data.GetHighScore());
                Assert.True(data.IsHasHero(10001));
                Assert.False(data.IsHasHero(10003));
                Assert.Equal(10001u, data.GetCurrentHeroID());
                data.SetGold(500);
                // SetGold adds to the gold, so 500 and then -200 reads back as 300 after the
                // reload.
                data.SetGold(-200);
                data.SetHighScore(42);
                data.AddHeroID(10003);
                data.AddHeroID(10006);
                data.SetCurrentHeroID(10003);
                data.SetAwardTime();
                double award = data.GetAwardStartTime();
                data.SaveData();

                // Restarting the host with the same prefs path and calling Init again acts as a
                // new run that must find what SaveData wrote.
                Host.Scenes.Start(Host.Scenes.DefaultDataPath(), prefs, 1);
                data = Singleton<SkyGameDataManager>.Instance;
                data.Init();

                Assert.Equal(300, data.GetMoney());
                Assert.Equal(42, data.GetHighScore());
                Assert.True(data.IsHasHero(10001) && data.IsHasHero(10003) && data.IsHasHero(10006));
                Assert.False(data.IsHasHero(10002));
                Assert.Equal(10003u, data.GetCurrentHeroID());
                Assert.Equal(award, data.GetAwardStartTime());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
