/*
 * Exercises the screens around a run through Play: reviving after a hit, pausing, the timed free
 * gold, the lottery, the shop with its paid and video purchases, the rating panel, quitting and
 * sharing through the SDK, and the clouds and backgrounds. StartRun leaves the hero already
 * descending, ToGameOver plays on to the end screen, and CarouselSprite reads a hero's sprite from
 * the menu dump, which shows 10000 while the hero is locked. Gold is changed directly through
 * SkyGameDataManager, whose SetGold adds its argument. Purchases are steered by the SDK stub's
 * PayAnswer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using GameConfigData;
using GameSkyLibrary;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's other screens: revive, pause, free gold, lottery, shop, rating, exit and
    /// share, scenery. With seed 1 and the shipped data a run without taps hits the obstacle at
    /// y -3500 after about 1000 frames, and the end screen follows 1000 ms later.
    /// </summary>
    [Collection("Serial")]
    public class ScreenTests
    {
        /// <summary>
        /// About 1000 frames to the hit plus 1000 ms to the end screen, with some margin.
        /// </summary>
        private const string ToGameOver = "frames 1100";

        private static SkyGameDataManager Data
        {
            get { return Singleton<SkyGameDataManager>.Instance; }
        }

        /// <summary>
        /// Clicks Play and then the Icon so the hero is already descending; the caller owns the
        /// returned Play and must dispose it.
        /// </summary>
        private static Play StartRun()
        {
            Play play = new Play("game");
            play.Run("click Btn_Main_Play_OnClick", "click Btn_Main_Icon_OnClick");
            return play;
        }

        /// <summary>
        /// The sprite the menu's hero carousel shows for a hero.
        /// </summary>
        private static string CarouselSprite(Play play, uint hero)
        {
            // Matches the menu dump line for this hero's carousel image and returns the sprite
            // name inside the brackets, or null if the hero has no slot.
            Match m = Regex.Match(play.Run("show"), "/Content/" + hero + @"/Image: \[(.*)\]");
            return m.Success ? m.Groups[1].Value : null;
        }

        private static List<SkyObstacle> Obstacles()
        {
            // Only active obstacles are listed, since FindObjectsOfType skips inactive ones.
            return Object.FindObjectsOfType<SkyObstacle>().ToList();
        }

        [Fact]
        public void ReviveBringsTheHeroBackOnceClearsObstaclesNearTheHitAndPlaysOn()
        {
            using (Play play = StartRun())
            {
                play.Run(ToGameOver);
                Assert.Equal(GameSkyState.End, SkyGlobal.S_GameSkyState);
                SkyPlayer hero = SkyMain.Instance.player;
                Vector3 hit = SkyMain.Instance.heroHeadObstacle.transform.localPosition;
                // The shipped levels have no second obstacle within 200 of another: move the next
                // one 150 below the hit one (it would end the revived run at once if left).
                SkyObstacle near = Obstacles().OrderBy(o => Vector3.Distance(o.transform.localPosition, hit)).First();
                near.transform.localPosition = hit - new Vector3(0f, 150f, 0f);
                List<SkyObstacle> far = Obstacles().Where(o => o != near).ToList();
                Assert.NotEmpty(far);

                // Revive switches the hero off at the click and back on the next frame, with the
                // run playing again.
                play.Run("click Btn_End_FuHuo_OnClick");
                Assert.False(hero.gameObject.activeSelf);
                play.Run("frames 1");
                Assert.True(hero.gameObject.activeSelf);
                Assert.Equal(GameSkyState.Playing, SkyGlobal.S_GameSkyState);
                // Only the obstacle by the hit is cleared, and all farther ones stay active.
                Assert.False(near.gameObject.activeSelf);
                Assert.All(far, o => Assert.True(o.gameObject.activeSelf));
                Assert.Contains("Gameing/ScoreTxt", play.Run("show"));

                float y = hero.transform.localPosition.y;
                // Sixty frames later the hero has gone more than 200 further down without the run
                // ending.
                play.Run("frames 60");
                Assert.Equal(GameSkyState.Playing, SkyGlobal.S_GameSkyState);
                Assert.True(hero.transform.localPosition.y < y - 200f);

                // The revived run ends again at a later obstacle. A second revive click then does
                // nothing and the hero stays off, so revive works once per run.
                play.Run("frames 400");
                Assert.Equal(GameSkyState.End, SkyGlobal.S_GameSkyState);
                play.Run("click Btn_End_FuHuo_OnClick", "frames 5");
                Assert.Equal(GameSkyState.End, SkyGlobal.S_GameSkyState);
                Assert.False(hero.gameObject.activeSelf);
            }
        }

        [Fact]
        public void GoldOfTheRunBeforeARevivalIsBankedOnce()
        {
            using (Play play = StartRun())
            {
                play.Run(ToGameOver);
                // By 460 frames after the revive the second run has ended. Gold equal to the total
                // score shows that coins from before the revive were not added a second time.
                play.Run("click Btn_End_FuHuo_OnClick", "frames 460");
                Assert.Equal(GameSkyState.End, SkyGlobal.S_GameSkyState);
                // Each coin adds one to score and one to gold; the score goes on over the revival.
                Assert.Equal(SkyGlobal.Score, Data.GetMoney());
            }
        }

        [Fact]
        public void PauseStopsTheRunAndContinueResumesIt()
        {
            using (Play play = StartRun())
            {
                // Pauses after 30 frames; neither the hero nor the camera moves during the next
                // 60.
                play.Run("frames 30", "click Btn_Pause_OnClick");
                Transform hero = SkyMain.Instance.player.transform;
                float y = hero.localPosition.y;
                float camera = Camera.main.transform.localPosition.y;
                play.Run("frames 60");
                Assert.Equal(y, hero.localPosition.y);
                Assert.Equal(camera, Camera.main.transform.localPosition.y);
                // Continue resumes motion: 30 frames later the hero is more than 100 below where
                // it stopped.
                play.Run("click Btn_Continue_OnClick", "frames 30");
                Assert.True(hero.localPosition.y < y - 100f);
            }
        }

        [Fact]
        public void FreeGoldGivesAnAwardThenCoolsDownWithARunningCountdown()
        {
            using (Play play = new Play("game"))
            {
                // The countdown label is absent until the free gold has been taken.
                Assert.DoesNotContain("MainPanel/Button/Text", play.Run("show"));
                // The first claim adds an award between 500 and 999 at once and shows it on the
                // UIJinBiJiangLi panel.
                play.Run("click Btn_Main_LiBaoOnClick", "frames 1");
                int award = Data.GetMoney();
                Assert.InRange(award, 500, 999);
                Assert.Contains("UIJinBiJiangLi/Gold/Value: " + award, play.Run("show"));
                play.Run("click Btn_JiangLi_YesOnClick", "frames 1");
                Assert.False(GameUIManager.instance.UIJinBiJiangLi.activeSelf);

                // A second claim during the cooldown only shows a notice text. Gold stays at the
                // award and the award panel stays shut.
                play.Run("click Btn_Main_LiBaoOnClick", "frames 1");
                Assert.Contains("Panel/Text: 等待冷却", play.Run("show"));
                Assert.Equal(award, Data.GetMoney());
                Assert.False(GameUIManager.instance.UIJinBiJiangLi.activeSelf);

                string countdown = Regex.Match(play.Run("show"), "MainPanel/Button/Text: (.*)").Groups[1].Value;
                // The countdown reads 03:59:59 just after the claim.
                Assert.Equal("03:59:59", countdown);
                Thread.Sleep(1100);
                play.Run("frames 1");
                string later = Regex.Match(play.Run("show"), "MainPanel/Button/Text: (.*)").Groups[1].Value;
                // The label has the fixed width hh:mm:ss, so an ordinal string compare orders the
                // times. After 1.1 s of real time the label has counted down.
                Assert.True(string.CompareOrdinal(later, countdown) < 0, later);

                // Reopening keeps PlayerPrefs, so the cooldown persists and a claim still adds
                // nothing.
                play.Open("game");
                play.Run("click Btn_Main_LiBaoOnClick", "frames 1");
                Assert.Equal(award, Data.GetMoney());
            }
        }

        [Fact]
        public void LotteryNeeds20000AndGivesEachLackingHeroButTheShopOne()
        {
            using (Play play = new Play("game"))
            {
                uint[] heroes = ConfigData.CFG_Sky_Hero.Keys.ToArray();
                // 19999 is one short of a draw. The click shows a notice, charges nothing, and the
                // profile still owns only one hero.
                Data.SetGold(19999);
                play.Run("click Btn_Main_ChouJiangOnClick", "frames 1");
                Assert.Contains("Panel/Text: 金币不足", play.Run("show"));
                Assert.Equal(19999, Data.GetMoney());
                Assert.Single(heroes, h => Data.IsHasHero((int)h));

                // Brings gold back to zero, then adds enough for four draws with 1234 left over.
                Data.SetGold(-19999);
                Data.SetGold(4 * 20000 + 1234);
                List<uint> drawn = new List<uint>();
                for (int i = 0; i < 4; i++)
                {
                    // Each draw charges 20000, so after draw i the balance is (3 − i) × 20000 +
                    // 1234: 61234 after the first draw and 1234 after the fourth.
                    List<uint> owned = heroes.Where(h => Data.IsHasHero((int)h)).ToList();
                    play.Run("click Btn_Main_ChouJiangOnClick", "frames 1");
                    // Exactly one new hero is granted per draw, never 10006, and its name shows on
                    // UIJiangLi. After the panel closes, the carousel shows that hero's sprite
                    // while earlier heroes keep theirs.
                    uint hero = heroes.Single(h => Data.IsHasHero((int)h) && !owned.Contains(h));
                    Assert.NotEqual(10006u, hero);
                    Assert.Equal((3 - i) * 20000 + 1234, Data.GetMoney());
                    Assert.Contains("UIJiangLi/Name: " + ConfigData.CFG_Sky_Hero[hero].name, play.Run("show"));
                    play.Run("click Btn_JiangLi_YesOnClick", "frames 1");
                    Assert.Equal(ConfigData.CFG_Sky_Hero[hero].res, CarouselSprite(play, hero));
                    Assert.All(owned, had => Assert.Equal(ConfigData.CFG_Sky_Hero[had].res, CarouselSprite(play, had)));
                    drawn.Add(hero);
                }
                // With every drawable hero owned, a click with 20000 more charges nothing (balance
                // 21234) and still does not give 10006.
                Data.SetGold(20000);
                play.Run("click Btn_Main_ChouJiangOnClick", "frames 1");
                Assert.Equal(21234, Data.GetMoney());
                Assert.False(Data.IsHasHero(10006));

                // Drawn heroes survive a reopen, and 10006 keeps the locked sprite.
                play.Open("game");
                Assert.All(drawn, h => Assert.True(Data.IsHasHero((int)h)));
                Assert.All(drawn, h => Assert.Equal(ConfigData.CFG_Sky_Hero[h].res, CarouselSprite(play, h)));
                Assert.Equal("10000", CarouselSprite(play, 10006));
            }
        }

        [Fact]
        public void ShopOpensSellsOnlyWhenPaidGivesGoldForAVideoAndReturns()
        {
            using (Play play = new Play("game"))
            {
                GameUIManager ui = GameUIManager.instance;
                // The Add button opens the shop over the menu, which is then no longer the main
                // UI; the shop shows hero 10006's sprite.
                play.Run("click Btn_Main_AddOnClick", "frames 1");
                Assert.True(ui.UIShop.activeSelf);
                Assert.False(SkyGameUI.Instance.isMainUI);
                Assert.Contains("Items/Player/PlayerIcon: [" + ConfigData.CFG_Sky_Hero[10006].res + "]", play.Run("show"));

                // The video purchase adds 1000 gold.
                play.Run("click Btn_Shop_BuySADOnClick", "frames 2");
                Assert.Equal(1000, Data.GetMoney());

                // Without a successful PayAnswer, neither the gold nor the hero purchase changes
                // anything or opens an award panel.
                play.Run("click Btn_Shop_BuyGoldOnClick", "click Btn_Shop_BuyHeroOnClick", "frames 2");
                Assert.Equal(1000, Data.GetMoney());
                Assert.False(Data.IsHasHero(10006));
                Assert.False(ui.UIJinBiJiangLi.activeSelf);
                Assert.False(ui.UIJIangLi.activeSelf);
            }
            // A new Play starts a fresh profile with zero gold.
            using (Play play = new Play("game"))
            {
                GameUIManager ui = GameUIManager.instance;
                play.Run("click Btn_Main_AddOnClick");
                ASCSDKInterface.Instance.PayAnswer = ASCSDK.CallBackStatus.Success;
                // A paid gold pack is credited on a later frame: gold is still 0 right after the
                // click, and two frames later it holds pack 10001's gold with the award panel up.
                play.Run("click Btn_Shop_BuyGoldOnClick");
                Assert.Equal(0, Data.GetMoney());
                play.Run("frames 2");
                Assert.Equal(ConfigData.CFG_Sky_Pay[10001].gold, Data.GetMoney());
                Assert.True(ui.UIJinBiJiangLi.activeSelf);

                // The paid hero purchase grants 10006, opens UIJiangLi, hides the shop's hero item
                // and leaves gold unchanged.
                play.Run("click Btn_Shop_BuyHeroOnClick", "frames 2");
                Assert.True(Data.IsHasHero(10006));
                Assert.True(ui.UIJIangLi.activeSelf);
                Assert.False(ui.shopPlayer.activeSelf);
                Assert.Equal(ConfigData.CFG_Sky_Pay[10001].gold, Data.GetMoney());

                // Returning closes the shop and restores the main UI, and the carousel now shows
                // 10006's own sprite.
                play.Run("click Btn_Shop_ReturnOnClick", "frames 1");
                Assert.False(ui.UIShop.activeSelf);
                Assert.True(SkyGameUI.Instance.isMainUI);
                Assert.Equal(ConfigData.CFG_Sky_Hero[10006].res, CarouselSprite(play, 10006));
            }
            using (Play play = StartRun())
            {
                // Opening the shop from the end screen and returning lands on the menu rather than
                // the end screen, with the run's obstacles gone; Escape there quits.
                play.Run(ToGameOver, "click Btn_End_AddOnClick", "frames 1");
                Assert.True(GameUIManager.instance.UIShop.activeSelf);
                string menu = play.Run("click Btn_Shop_ReturnOnClick", "frames 1", "show");
                Assert.Contains("MainPanel/Best/Text", menu);
                Assert.DoesNotContain("End/", menu);
                Assert.Empty(Object.FindObjectsOfType<SkyObstacle>());
                play.Run("key Escape", "frames 1");
                Assert.True(play.Session.Quit);
            }
        }

        [Fact]
        public void AnUnpaidPurchaseDoesNotMultiplyALaterPaidOne()
        {
            using (Play play = new Play("game"))
            {
                // The unpaid attempt comes first, so the paid one must then credit a single pack,
                // not one for each earlier attempt.
                play.Run("click Btn_Main_AddOnClick", "click Btn_Shop_BuyGoldOnClick", "frames 2");
                ASCSDKInterface.Instance.PayAnswer = ASCSDK.CallBackStatus.Success;
                play.Run("click Btn_Shop_BuyGoldOnClick", "frames 2");
                Assert.Equal(ConfigData.CFG_Sky_Pay[10001].gold, Data.GetMoney());
            }
        }

        [Fact]
        public void RatingPanelComesOnThe30thGameOverAndItsButtonsCloseIt()
        {
            using (Play play = StartRun())
            {
                // The counter is set to 29 so that this game over is the 30th, which raises the
                // UIPingLun panel.
                PlayerPrefs.SetInt("EvaluationPanel", 29);
                GameObject panel = GameUIManager.instance.UIPingLun;
                play.Run(ToGameOver);
                Assert.Equal(30, PlayerPrefs.GetInt("EvaluationPanel"));
                Assert.Contains("UIPingLun/Text", play.Run("show"));
                play.Run("click Btn_PingLun_YesOnClick", "frames 1");
                Assert.False(panel.activeSelf);

                // Shows the panel again directly, to check that the No button closes it too.
                Evaluation.Instance.ShowEvaluation();
                play.Run("click Btn_PingLun_NoOnClick", "frames 1");
                Assert.False(panel.activeSelf);
            }
        }

        [Fact]
        public void ExitButtonAndEscapeOnTheMenuEndTheProgramThroughTheSdk()
        {
            using (Play play = new Play("game"))
            {
                // The quit goes through on the next frame, not during the click.
                play.Run("click Btn_Main_Exit_OnClick");
                Assert.False(play.Session.Quit);
                play.Run("frames 1");
                Assert.True(play.Session.Quit);
            }
            using (Play play = new Play("game"))
            {
                // Escape while the shop is open does not quit; after Return to the menu it does.
                play.Run("click Btn_Main_AddOnClick", "key Escape", "frames 2");
                Assert.False(play.Session.Quit);
                play.Run("click Btn_Shop_ReturnOnClick", "key Escape", "frames 1");
                Assert.True(play.Session.Quit);
            }
        }

        [Fact]
        public void EscapeStillEndsTheProgramOnTheMenuAfterTheFreeGoldPanelIsClosed()
        {
            using (Play play = new Play("game"))
            {
                // The free gold panel, once closed, must not stop Escape from quitting on the
                // menu.
                play.Run("click Btn_Main_LiBaoOnClick", "click Btn_JiangLi_YesOnClick", "key Escape", "frames 1");
                Assert.True(play.Session.Quit);
            }
        }

        [Fact]
        public void ShareButtonSharesThroughTheSdk()
        {
            using (Play play = new Play("game"))
            {
                // The SDK stub prints its share call to the output, and that printed line is what
                // this checks.
                Assert.Contains("ASCSDK: share", play.Run("click Btn_End_FenXiang_OnClick", "frames 1"));
            }
        }

        /// <summary>
        /// Runs frames and returns, for each frame where clouds were placed, the camera's y, the new
        /// clouds' y and every cloud's y after it (those already there at the start are not new).
        /// </summary>
        private static List<(float camera, List<float> added, List<float> all)> Clouds(Play play, int frames)
        {
            // Entries pair each cloud with its y, so a cloud moved to a new y counts as added even
            // when the object is reused.
            var placed = new List<(float, List<float>, List<float>)>();
            var before = new HashSet<(SkyCloudScript, float)>();
            // Frame 0 only records the clouds already there; frames + 1 snapshots are taken in
            // all.
            for (int f = 0; f <= frames; f++)
            {
                var now = Object.FindObjectsOfType<SkyCloudScript>().Select(c => (c, c.transform.localPosition.y)).ToList();
                List<float> added = now.Where(c => !before.Contains(c)).Select(c => c.y).ToList();
                if (f > 0 && added.Count > 0)
                {
                    placed.Add((Camera.main.transform.localPosition.y, added, now.Select(c => c.y).ToList()));
                }
                before = new HashSet<(SkyCloudScript, float)>(now);
                play.Run("frames 1");
            }
            return placed;
        }

        [Fact]
        public void CloudsComeAroundTheDescendingCameraAndThoseFarAboveGoAndTheBackgroundsLeapfrog()
        {
            using (Play play = StartRun())
            {
                Image[] backgrounds = SkyBackgroundScript.instance.backgrounds;
                // The three backgrounds start 1275 apart.
                Assert.Equal(new float[] { 0, -1275, -2550 }, backgrounds.Select(b => b.transform.localPosition.y));

                // A thousand frames take the camera below -3400.
                var placed = Clouds(play, 1000);
                Assert.True(placed.Count >= 3);
                Assert.True(Camera.main.transform.localPosition.y < -3400f);
                foreach (var (camera, added, all) in placed)
                {
                    // New clouds appear from 1300 below to 660 above the camera, and no cloud is
                    // ever more than 1280 above it.
                    Assert.All(added, y => Assert.InRange(y, camera - 1300f, camera + 660f));
                    Assert.All(all, y => Assert.True(y <= camera + 1280f));
                }
                // More clouds were placed than exist at the end, so clouds left far above were
                // taken away or reused.
                Assert.True(placed.Sum(p => p.added.Count) > placed.Last().all.Count);

                // The two upper backgrounds leapfrog below the lowest by three heights, 3 × 1275 =
                // 3825. So 0 becomes -3825 and -1275 becomes -5100, while -2550 stays.
                Assert.Equal(new float[] { -3825, -5100, -2550 }, backgrounds.Select(b => b.transform.localPosition.y));
            }
        }

        [Fact]
        public void APlayAgainBringsCloudsAroundTheCameraAgain()
        {
            using (Play play = StartRun())
            {
                play.Run(ToGameOver, "click Btn_End_Play_OnClick");
                // After Play again, clouds are placed around the camera's new position within 10
                // frames.
                var placed = Clouds(play, 10);
                Assert.NotEmpty(placed);
                var (camera, added, all) = placed[0];
                Assert.All(added, y => Assert.InRange(y, camera - 1300f, camera + 660f));
            }
        }
    }
}
