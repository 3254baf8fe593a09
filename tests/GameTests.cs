/*
 * Drives the game scene end to end through Play. Each test opens a fresh copy of the data and
 * issues host commands such as clicks, drags, taps and frame counts. It then checks both the
 * printed show dump and live objects found in the scene. The helpers read the current hero from
 * SkyMain, step frames until a condition holds, and count the coins still in the scene, so that
 * collected coins can be matched against the score. The run is seeded and repeatable, so frame
 * counts such as 300 or 850 are tied to the shipped level layout.
 */
using System.Linq;
using GameConfigData;
using GameSkyLibrary;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game scene, played through the host on the shipped data, seed 1 and a fresh
    /// profile. With no tap that run starts on level 0 (straight down), passes a jump point at
    /// y -1900, a split at -2300 and a merge at -2900, and hits an obstacle at -3500.
    /// </summary>
    [Collection("Serial")]
    public class GameTests
    {
        /// <summary>
        /// Host command strings for the menu's Play button and for the Icon button that sets the
        /// hero moving once the YinDao panel is up; Play must be clicked first.
        /// </summary>
        private const string Play = "click Btn_Main_Play_OnClick";
        private const string Go = "click Btn_Main_Icon_OnClick";

        /// <summary>
        /// Read afresh on each use rather than cached, so it always follows whatever player SkyMain
        /// holds at that moment.
        /// </summary>
        private static SkyPlayer Hero
        {
            get { return SkyMain.Instance.player; }
        }

        /// <summary>
        /// Runs frames one by one until the condition holds, at most 900.
        /// </summary>
        private static void Until(Play play, System.Func<bool> condition)
        {
            // Gives up silently after 900 frames, so callers assert the condition themselves
            // afterwards; a timeout then shows as a failed assertion, not a hang.
            for (int frame = 0; frame < 900 && !condition(); frame++)
            {
                play.Run("frames 1");
            }
        }

        private static int ActiveCoins()
        {
            // Unity's FindObjectsOfType skips inactive objects, so a coin that has been switched
            // off no longer counts; the run test relies on this to match the coins gone against
            // the score.
            return Object.FindObjectsOfType<SkyGoldItem>().Length;
        }

        [Fact]
        public void MenuOnAFreshProfileShowsZeroesAndHeroesAndASwipeNamesAHeroWithoutTakingAnUnownedOne()
        {
            using (var play = new Play("game"))
            {
                string menu = play.Run("show");
                // A fresh profile starts with best and gold at zero and hero 10001 selected. Its
                // carousel slot shows its own sprite, while every other hero shows the locked
                // sprite 10000.
                Assert.Contains("MainPanel/Best/Text: 0\n", menu);
                Assert.Contains("MainPanel/Gold/Gold: 0\n", menu);
                Assert.Contains("MainPanel/Name: " + ConfigData.CFG_Sky_Hero[10001].name + "\n", menu);
                Assert.Contains("Content/10001/Image: [10001]\n", menu);
                foreach (uint locked in ConfigData.CFG_Sky_Hero.Keys.Where(id => id != 10001))
                {
                    Assert.Contains("Content/" + locked + "/Image: [10000]\n", menu);
                }

                // Dragging 200 to the left moves the carousel to hero 10002 and shows its name,
                // yet the current hero stays 10001 because 10002 is not owned.
                string swiped = play.Run("drag -200", "show");
                Assert.Contains("MainPanel/Name: " + ConfigData.CFG_Sky_Hero[10002].name + "\n", swiped);
                Assert.Equal(10001u, Singleton<SkyGameDataManager>.Instance.GetCurrentHeroID());
            }
        }

        [Fact]
        public void PlayWaitsOnTheGuideThenTheHeroRunsItsLineWithTheCameraCollectingCoinsAndStreamingChunks()
        {
            using (var play = new Play("game"))
            {
                // After Play and 30 frames the YinDao panel is up and the hero is still at its
                // start (0, 30), waiting for the Icon click.
                string guide = play.Run(Play, "frames 30", "show");
                Assert.Contains("YinDao/Text:", guide);
                Assert.Equal(new Vector2(0f, 30f), (Vector2)Hero.transform.localPosition);

                int coins = ActiveCoins();
                string run = play.Run(Go, "frames 300", "show");
                Vector3 at = Hero.transform.localPosition;
                Vector2 point = Singleton<SkyDataManager>.Instance.GetUsePointPosition(Hero.levelNumber, Hero.lineID * 1000 + Hero.pointID);
                Assert.DoesNotContain("YinDao", run);
                // With no tap the descent is linear, y = 30 − 300 × speed × FrameTime, checked to
                // two decimals.
                Assert.Equal(30f - 300 * SkyMain.Instance.speed * EngineLoop.FrameTime, at.y, 2);
                Assert.Equal(point.x, at.x);
                // The camera's y stays within 250 below the hero's y.
                Assert.InRange(Camera.main.transform.localPosition.y, at.y - 250f, at.y);
                Assert.True(SkyGlobal.Score > 0);
                // Every coin that left the scene added exactly one to the score, and the score
                // label prints that same number.
                Assert.Equal(coins - ActiveCoins(), SkyGlobal.Score);
                Assert.Contains("Gameing/ScoreTxt: " + SkyGlobal.Score + "\n", run);

                // Chunks 1 to 3 are loaded at the start; once the camera is well past the first,
                // it goes back to the pool and chunk 4 comes in below.
                Assert.Contains(Object.FindObjectsOfType<SkyElementPoint>(), p => p.LevelNumber == 1);
                // This output is appended so that the exception check below covers the whole run,
                // not just the first part.
                run += play.Run("frames 200");
                SkyElementPoint[] points = Object.FindObjectsOfType<SkyElementPoint>();
                Assert.DoesNotContain(points, p => p.LevelNumber == 1);
                Assert.Contains(points, p => p.LevelNumber == 4);
                Assert.DoesNotContain("exception:", guide + run);
            }
        }

        [Fact]
        public void AHitShowsTheEndScreenAndSavesBestAndGold()
        {
            using (var play = new Play("game"))
            {
                // With no tap the run ends at the obstacle within 850 frames, and the end screen
                // shows the score.
                string end = play.Run(Play, Go, "frames 850", "show");
                int score = SkyGlobal.Score;
                Assert.True(score > 0);
                Assert.Equal(GameSkyState.End, SkyGlobal.S_GameSkyState);
                Assert.Contains("End/Score: " + score + "\n", end);

                // Reopening keeps PlayerPrefs, so best and gold persist from the run. On a fresh
                // profile both equal the score, since each coin adds one to each.
                play.Open("game");
                string menu = play.Run("show");
                Assert.Contains("MainPanel/Best/Text: " + score + "\n", menu);
                Assert.Contains("MainPanel/Gold/Gold: " + score + "\n", menu);
            }
        }

        [Fact]
        public void ATapShortlyBeforeAnObstacleCarriesTheHeroOverIt()
        {
            using (var play = new Play("game"))
            {
                play.Run(Play, Go);
                SkyObstacle ahead = null;
                // Looks for an active obstacle on the hero's x that lies 40 to 65 units below the
                // hero, a few frames before contact.
                Until(play, () =>
                {
                    Vector3 hero = Hero.transform.localPosition;
                    ahead = Object.FindObjectsOfType<SkyObstacle>().FirstOrDefault(o => o.isEnable
                        && System.Math.Abs(o.transform.localPosition.x - hero.x) < 1f
                        && hero.y - o.transform.localPosition.y <= 65f && hero.y - o.transform.localPosition.y >= 40f);
                    return ahead != null;
                });
                Assert.NotNull(ahead);

                // The tap carries the hero past the obstacle: 60 frames later it is still enabled,
                // the run is still playing and the hero is more than 200 below it.
                play.Run("tap", "frames 60");
                Assert.True(ahead.isEnable);
                Assert.Equal(GameSkyState.Playing, SkyGlobal.S_GameSkyState);
                Assert.True(Hero.transform.localPosition.y < ahead.transform.localPosition.y - 200f);
            }
        }

        [Fact]
        public void LineEndsLeadToTheNextLevelAJumpedLineASplitAndAMergeThatKillsOne()
        {
            using (var play = new Play("game"))
            {
                play.Run(Play, Go);
                SkyPlayer hero = Hero;
                Assert.Equal(1, hero.levelNumber);
                Until(play, () => hero.levelNumber != 1);
                Assert.Equal(2, hero.levelNumber);
                Assert.Equal(1, hero.lineID);

                float x = hero.transform.localPosition.x;
                // Within the next 100 frames the jump point moves the hero to another line, which
                // changes its x.
                play.Run("frames 100");
                Assert.NotEqual(1, hero.lineID);
                Assert.NotEqual(x, hero.transform.localPosition.x);

                // The split adds a second survivor, and show prints one "player at" line for each
                // hero.
                Until(play, () => SkyMain.Instance.survivalPlayerIDs.Count != 1);
                Assert.Equal(2, play.Run("show").Split('\n').Count(line => line.StartsWith("player at")));

                // Both branches are captured before the merge, so the one that dies can still be
                // found after it is switched off.
                SkyPlayer[] branches = Object.FindObjectsOfType<SkyPlayer>();
                Until(play, () => SkyMain.Instance.survivalPlayerIDs.Count != 2);
                // At the merge one branch leaves the survivors and is deactivated within 50 of the
                // merge point, while the run goes on with the other.
                SkyPlayer dead = branches.Single(p => !SkyMain.Instance.survivalPlayerIDs.Contains(p.SoleID));
                Vector3 merge = Object.FindObjectOfType<SkyMergePointItem>().transform.localPosition;
                Assert.False(dead.gameObject.activeSelf);
                Assert.InRange(Vector3.Distance(dead.transform.localPosition, merge), 0f, 50f);
                Assert.Equal(GameSkyState.Playing, SkyGlobal.S_GameSkyState);
            }
        }

        [Fact]
        public void EndButtonsStartANewRunAndReturnToTheMenuWithTheNewBest()
        {
            using (var play = new Play("game"))
            {
                play.Run(Play, Go, "frames 850");
                // Play again skips the menu and the YinDao panel. Thirty frames later the hero is
                // descending from (0, 30) on x 0 and the end screen is gone.
                string again = play.Run("click Btn_End_Play_OnClick", "frames 30", "show");
                Assert.Equal(GameSkyState.Playing, SkyGlobal.S_GameSkyState);
                Assert.DoesNotContain("End/Score", again);
                Assert.Equal(0f, Hero.transform.localPosition.x);
                Assert.Equal(30f - 30 * SkyMain.Instance.speed * EngineLoop.FrameTime, Hero.transform.localPosition.y, 2);

                play.Run("frames 850");
                // After the second run ends the high score is above zero. Return shows it on the
                // menu and leaves the scene with no points, obstacles, coins or decorations.
                int best = Singleton<SkyGameDataManager>.Instance.GetHighScore();
                Assert.True(best > 0);
                string menu = play.Run("click Btn_End_Return_OnClick", "show");
                Assert.Contains("MainPanel/Best/Text: " + best + "\n", menu);
                Assert.Contains("scene: 0 points, 0 obstacles, 0 coins, 0 decorations", menu);
            }
        }

        [Fact]
        public void EachSoundIdPlaysItsConfiguredClipOnAPooledSourceThatGoesBack()
        {
            using (var play = new Play("game"))
            {
                play.Run(Play);
                // Clicking Play plays sound 10004 on the only AudioSource present, and two frames
                // later its object is switched off.
                AudioSource click = Object.FindObjectsOfType<AudioSource>().Single();
                Assert.Equal("Sound/" + ConfigData.CFG_Sky_Sound[10004].res, click.clip.name);
                play.Run("frames 2");
                Assert.False(click.gameObject.activeSelf);

                foreach (var sound in ConfigData.CFG_Sky_Sound)
                {
                    // For each configured id, Get gives a source that plays the clip Sound/ plus
                    // res and switches itself off within two frames. The next Get for the same id
                    // hands back that same source.
                    AudioSurceScript source = AudioSurceScript.Get((int)sound.Key);
                    source.Play();
                    AudioSource audio = source.GetComponent<AudioSource>();
                    Assert.True(source.gameObject.activeSelf);
                    Assert.True(audio.isPlaying);
                    Assert.Equal("Sound/" + sound.Value.res, audio.clip.name);
                    play.Run("frames 2");
                    Assert.False(source.gameObject.activeSelf);
                    Assert.Same(source, AudioSurceScript.Get((int)sound.Key));
                }
            }
        }
    }
}
