/*
 * Drives the level editor scene through the host's Play session by feeding it text commands (axis,
 * frames, rightclick, type, click, show). Each test checks both the scene the editor built and the
 * gamesky.bytes file it saved. Saved reads that file back with protobuf-net, and AssertShows
 * compares the editor's objects with a level's stored points, obstacles, decorations and coin
 * count. Because the editor and the data manager are singletons, each test opens its own Play and
 * disposes of it at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameSkyLibrary;
using proto_sg;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The level editor scene, driven as the host runs it.
    /// </summary>
    [Collection("Serial")]
    public class EditorTests
    {
        /// <summary>
        /// Reads Resources/gamesky.bytes in the session's folder, so a check sees only what was
        /// last written there.
        /// </summary>
        private static PSky Saved(Play play)
        {
            using (FileStream file = File.OpenRead(Path.Combine(play.Folder, "Resources", "gamesky.bytes")))
            {
                return ProtoBuf.Serializer.Deserialize<PSky>(file);
            }
        }

        private static PLevel_One Level(PSky sky, int id)
        {
            // Single throws when the level is missing or its ID appears twice.
            return sky.level_all.Single(l => l.ID == id);
        }

        private static string[] Lines(string screen)
        {
            // Trims a trailing carriage return, so lines match whether the host wrote \n or \r\n.
            return screen.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }

        private static string At(float x, float y)
        {
            // Two decimals, so float positions compare equal within rounding; -220 prints as
            // "-220.00".
            return x.ToString("F2") + "," + y.ToString("F2");
        }

        /// <summary>
        /// The editor shows exactly the level's points where they are stored, its obstacles and
        /// decorations, and a coin per S_GOLDINTERVAL of each point's length.
        /// </summary>
        private static void AssertShows(PLevel_One level)
        {
            SkyEditorMain editor = SkyEditorMain.Instance;
            // Each side is sorted, so only the set of line.point ids and positions matters, not
            // the order in which the editor built them.
            Assert.Equal(
                level.line_all.SelectMany(l => l.points.Select(p => l.ID + "." + p.ID + " " + At(p.pos.x, p.pos.y))).OrderBy(s => s),
                editor.GetComponentsInChildren<SkyElementPoint>().Select(p => p.LineID + "." + p.PointID + " " + At(p.transform.localPosition.x, p.transform.localPosition.y)).OrderBy(s => s));
            Assert.Equal(
                level.element_all.Select(e => e.Name + " " + At(e.pos.x, e.pos.y)).OrderBy(s => s),
                editor.GetComponentsInChildren<SkyObstacle>().Select(o => o.name + " " + At(o.transform.localPosition.x, o.transform.localPosition.y)).OrderBy(s => s));
            Assert.Equal(
                level.zhuangshi_all.Select(z => At(z.pos.x, z.pos.y)).OrderBy(s => s),
                editor.GetComponentsInChildren<SkyZhuangShiItem>().Select(z => At(z.transform.localPosition.x, z.transform.localPosition.y)).OrderBy(s => s));
            // The coins for a point are len / S_GOLDINTERVAL rounded down, summed over all points.
            Assert.Equal(
                level.line_all.SelectMany(l => l.points).Sum(p => (int)(p.len / SkyGlobal.S_GOLDINTERVAL)),
                editor.GetComponentsInChildren<SkyGoldItem>().Length);
        }

        [Fact]
        public void StartShowsLevelTwoAndItsDifficulty()
        {
            using (var play = new Play("editor"))
            {
                PLevel_One level = Level(Saved(play), 2);
                AssertShows(level);
                // show lists the UI as "path: value" lines, and the difficulty field must hold the
                // stored difficulty.
                Assert.Contains("Canvas/InputFieldDifficulty: " + level.difficulty, Lines(play.Run("show")));
            }
        }

        [Fact]
        public void VerticalAxisScrolls80AFrameButNeverBelow640()
        {
            using (var play = new Play("editor"))
            {
                Transform scene = SkyEditorMain.Instance.transform;
                // Axis -1 for three frames at 80 each takes y from 640 to 880.
                play.Run("axis Vertical -1", "frames 3");
                Assert.Equal(new Vector3(0f, 880f, 0f), scene.localPosition);
                // Axis 1 for one frame: 880 - 80 = 800.
                play.Run("axis Vertical 1", "frames 1");
                Assert.Equal(800f, scene.localPosition.y);
                // Five more frames would reach 400, but the scroll stops at 640 after two of them.
                play.Run("frames 5");
                Assert.Equal(new Vector3(0f, 640f, 0f), scene.localPosition);
            }
        }

        [Fact]
        public void RightClickOpensTheMenuThereAndCloseHidesIt()
        {
            using (var play = new Play("editor"))
            {
                Assert.Contains("right-click menu at (100.0, 900.0)", Lines(play.Run("rightclick 100 900", "show")));
                Assert.DoesNotContain("right-click menu", play.Run("click Btn_closeALLUIOnClick", "show"));
            }
        }

        [Fact]
        public void TypedLevelIdLoadsThatLevelAndANonNumberLeavesTheScene()
        {
            using (var play = new Play("editor"))
            {
                PLevel_One level = Level(Saved(play), 1);
                // type fills the level ID field, the button loads that level, and show returns the
                // screen text.
                string screen = play.Run("type InputFieldLevelID 1", "click Btn_LoadLevelOnClick", "show");
                AssertShows(level);
                Assert.Contains("Canvas/InputFieldDifficulty: " + level.difficulty, Lines(screen));

                // A non-number ID shows up as a FormatException in the run's output, while the
                // loaded level and its scene stay as they were.
                Assert.Contains("FormatException", play.Run("type InputFieldLevelID x1", "click Btn_LoadLevelOnClick"));
                Assert.Equal(1, SkyEditorMain.Instance.LevelID);
                AssertShows(level);
            }
        }

        [Fact]
        public void AddedLineAndDecorationSitAtTheRightClickAndASaveKeepsThemForANewRun()
        {
            using (var play = new Play("editor"))
            {
                // Scrolled to 880: screen (100, 900) is level (100 - 320, 900 - 640 - 880).
                play.Run("axis Vertical -1", "frames 3", "axis Vertical 0", "rightclick 100 900", "click Btn_AddLine");
                // The added line is the only one with ID 2. Its single point is point 1, with dir
                // 2 and length 120.
                SkyElementPoint added = SkyEditorMain.Instance.GetComponentsInChildren<SkyElementPoint>().Single(p => p.LineID == 2);
                Assert.Equal((1, 2, 120f), (added.PointID, added.Dir, added.Length));
                Assert.Equal(new Vector3(-220f, -620f, 0f), added.transform.localPosition);
                // Adding a line closes the right-click menu.
                Assert.False(SkyEditorMain.Instance.RightKey.activeSelf);
                play.Run("rightclick 150 1000", "click Btn_AddZhuangShiOnClick");
                // With the scroll still at 880, the decoration lands at (150 - 320, 1000 - 640 -
                // 880) = (-170, -520).
                Assert.Contains(SkyEditorMain.Instance.GetComponentsInChildren<SkyZhuangShiItem>(), z => z.transform.localPosition == new Vector3(-170f, -520f, 0f));

                play.Run("click Btn_SaveData");
                // Reopening the editor starts from the saved file, so the checks below see only
                // what was saved.
                play.Open("editor");
                PLevel_One level = Level(Saved(play), 2);
                Assert.Contains(level.line_all.Single(l => l.ID == 2).points, p => p.ID == 1 && At(p.pos.x, p.pos.y) == At(-220f, -620f));
                Assert.Contains(level.zhuangshi_all, z => At(z.pos.x, z.pos.y) == At(-170f, -520f));
                AssertShows(level);

                // A line added below the level's end lengthens the level to the end of its point.
                play.Run("axis Vertical -1", "frames 22", "axis Vertical 0", "rightclick 100 900", "click Btn_AddLine", "click Btn_SaveData");
                // Written as -2140 - 120: the end of a 120-long point whose y is -2140.
                Assert.Equal(-2140f - 120f, Level(Saved(play), 2).length);
            }
        }

        [Fact]
        public void SavingAnUnchangedLevelKeepsItAndStoresItsCoinsAndTypedDifficulty()
        {
            using (var play = new Play("editor"))
            {
                // Level 1 has four lines, jump, split and merge points with their targets; one of
                // its obstacles is turned, as the game can place it.
                PSky sky = Saved(play);
                // before is edited in memory and written back, so it also serves as the expected
                // data after the editor's save.
                PLevel_One before = Level(sky, 1);
                before.element_all[0].rotation = new PVector3 { z = 30f };
                // Its lines are stored last first, so the first point built is not on line 1.
                before.line_all.Reverse();
                // Overwrites the saved file with the turned obstacle and the reversed lines before
                // the editor opens it again.
                using (FileStream file = File.Create(Path.Combine(play.Folder, "Resources", "gamesky.bytes")))
                {
                    ProtoBuf.Serializer.Serialize(file, sky);
                }
                play.Open("editor");
                // Loads level 1, sets its difficulty to 3 and saves with no other change.
                play.Run("type InputFieldLevelID 1", "click Btn_LoadLevelOnClick", "type InputFieldDifficulty 3", "click Btn_SaveData");
                PLevel_One after = Level(Saved(play), 1);

                System.Func<PLevel_One, IEnumerable<string>> points = l => l.line_all.SelectMany(line => line.points.Select(p =>
                    line.ID + "." + p.ID + " " + At(p.pos.x, p.pos.y) + " " + p.dir + " " + p.len + " " + p.pointtype + " " + string.Join(",", p.gotopoints)));
                // Only before is sorted, so the save must write the points in this sorted string
                // order: line id, then point id, while ids have one digit.
                Assert.Equal(points(before).OrderBy(s => s), points(after));
                System.Func<PLevel_One, IEnumerable<string>> obstacles = l => l.element_all.Select(e =>
                    e.Name + " " + e.lineid + "." + e.pointid + " " + At(e.pos.x, e.pos.y) + " " + At(e.rotation.x, e.rotation.y) + "," + e.rotation.z.ToString("F2")).OrderBy(s => s);
                Assert.Equal(obstacles(before), obstacles(after));
                Assert.Equal(before.zhuangshi_all.Select(z => At(z.pos.x, z.pos.y)).OrderBy(s => s), after.zhuangshi_all.Select(z => At(z.pos.x, z.pos.y)).OrderBy(s => s));
                Assert.Equal(3, after.difficulty);

                // A coin every S_GOLDINTERVAL along each point's direction, from the point on.
                var coins = new List<string>();
                foreach (PLine_One line in before.line_all)
                {
                    foreach (PPoint_One p in line.points)
                    {
                        float angle = Mathf.Deg2Rad * SkyGlobal.AngleAll[p.dir];
                        // i starts at 0, so the first coin sits on the point itself. A len of 120
                        // with an interval of 40 would give coins at steps 0, 40 and 80.
                        for (int i = 0; i < (int)(p.len / SkyGlobal.S_GOLDINTERVAL); i++)
                        {
                            float step = SkyGlobal.S_GOLDINTERVAL * i;
                            // x moves by -sin and y by +cos of the angle, each rounded to a whole
                            // unit, so an angle of 0 runs straight up in y.
                            coins.Add(line.ID + "." + p.ID + " " + At(p.pos.x - Mathf.Round(step * Mathf.Sin(angle)), p.pos.y + Mathf.Round(step * Mathf.Cos(angle))));
                        }
                    }
                }
                Assert.Equal(coins.OrderBy(s => s), after.gold_all.Select(g => g.lineid + "." + g.pointid + " " + At(g.pos.x, g.pos.y)).OrderBy(s => s));
            }
        }

        [Fact]
        public void DeleteAsksFirstThenDeletesTheTypedLevelTipsForASecondAndShowsLevelZero()
        {
            using (var play = new Play("editor"))
            {
                const string confirm = "Canvas/SecondaryTip/Text: 确定删除该关卡?";
                const string tip = "Canvas/UITip/Text: 删除成功";
                // The delete button acts on the level typed here, 3.
                play.Run("type InputFieldLevelID 3");
                Assert.Contains(confirm, Lines(play.Run("click Btn_DeleteLevelOnClick", "show")));
                // Answering No hides the confirmation and keeps level 3 in the saved file.
                Assert.DoesNotContain(confirm, Lines(play.Run("click Btn_SecondaryTipNoOnClick", "show")));
                Assert.Contains(3, Saved(play).level_all.Select(l => l.ID));

                // A right-click at (50, 50) opens the menu before the delete. Answering Yes
                // removes level 3 from the saved file, and the editor then shows level 0.
                play.Run("rightclick 50 50", "click Btn_DeleteLevelOnClick", "click Btn_SecondaryTipYesOnClick");
                Assert.Equal(new[] { 0, 1, 2, 4 }, Saved(play).level_all.Select(l => l.ID).OrderBy(i => i));
                AssertShows(Level(Saved(play), 0));

                // While the tip shows, the open menu is gone and a right-click opens nothing.
                string[] screen = Lines(play.Run("rightclick 100 900", "show"));
                Assert.Contains(tip, screen);
                Assert.Contains("Canvas/InputFieldLevelID: 0", screen);
                Assert.DoesNotContain(screen, l => l.StartsWith("right-click menu"));
                // With 60 frames to a second, the tip still shows after 54 frames and is gone by
                // 64, after which a right-click opens the menu again.
                Assert.Contains(tip, Lines(play.Run("frames 54", "show")));
                screen = Lines(play.Run("frames 10", "rightclick 100 900", "show"));
                Assert.DoesNotContain(tip, screen);
                Assert.Contains("right-click menu at (100.0, 900.0)", screen);
            }
        }

        [Fact]
        public void DataManagerCreatesChangesDeletesAndSavesLevelData()
        {
            using (var play = new Play("editor"))
            {
                // The data manager is called directly here, with no scene commands.
                SkyDataManager data = Singleton<SkyDataManager>.Instance;

                // An unknown level is created with line 1 holding point 1 at the origin, dir 2, len 120.
                PLevel_One level = data.GetLevelOneData(9);
                // Creating the level also lists its ID before any save.
                Assert.Contains(9, data.GetAllLevelID());
                PPoint_One first = Assert.Single(Assert.Single(level.line_all).points);
                Assert.Equal((1, 1, 0f, 0f, 2, 120f), (level.line_all[0].ID, first.ID, first.pos.x, first.pos.y, first.dir, first.len));

                // Lines 1 and 3 taken: the new line is 2.
                data.AddLineData(9, new PLine_One { ID = 3 });
                // The line is created but not yet filed, and AddLineData adds it to the level.
                PLine_One line = data.CreateLineFData(9);
                Assert.Equal(2, line.ID);
                data.AddLineData(9, line);
                data.AddPointData(9, 2, data.CreatePointData(1, new Vector2(5f, -6f), 3, 50));
                data.AddPointData(9, 2, data.CreatePointData(2, new Vector2(5f, -56f), 2, 40));
                data.SetPointType(9, 2, 1, PPoint_One.PointType.FENSAN);
                data.SetPointDir(9, 2, 1, 4);
                data.SetPointPos(9, 2, 1, new Vector2(7f, -8f));
                data.SetPointLen(9, 2, 1, 90f);
                PPoint_One point = data.GetPointOneData(9, 2, 1);
                Assert.Equal((PPoint_One.PointType.FENSAN, 4, 7f, -8f, 90f), (point.pointtype, point.dir, point.pos.x, point.pos.y, point.len));
                // line is the same object the level holds, so its points list shows what
                // AddPointData did.
                Assert.Equal(new[] { 1, 2 }, line.points.Select(p => p.ID));

                // Deleting a line's last point deletes the line.
                data.DeletePoint(9, 2, 2);
                Assert.Equal(new[] { 1, 2, 3 }, data.GetAllLineID(9).OrderBy(i => i));
                data.DeletePoint(9, 2, 1);
                Assert.Equal(new[] { 1, 3 }, data.GetAllLineID(9).OrderBy(i => i));
                Assert.Equal(new[] { 1, 3 }, level.line_all.Select(l => l.ID));
                data.DeleteLine(9, 3);
                Assert.Equal(new[] { 1 }, level.line_all.Select(l => l.ID));
                // DeleteElement takes a level ID and an element ID, and here works on level 2,
                // which this test never loads.
                data.DeleteElement(2, 2);
                Assert.Equal(new[] { 1, 3 }, data.GetAllElement(2).Select(e => e.ID));

                // The saved file checked below holds both level 9 and level 2's element deletion.
                data.SaveData(level);
                PSky saved = Saved(play);
                Assert.Equal(new[] { 1 }, Level(saved, 9).line_all.Select(l => l.ID));
                Assert.Equal(new[] { 1, 3 }, Level(saved, 2).element_all.Select(e => e.ID));

                // Saved with difficulty 1, the level is drawn at random; once deleted, it is not.
                level.difficulty = 1;
                data.SaveData(level);
                // UnInit runs between the save and the draws below. With difficulty 1, level 9 can
                // then be drawn among numbers 100 to 159.
                data.UnInit();
                Assert.Contains(9, Enumerable.Range(100, 60).Select(n => data.GetRandomLevel(n).ID));
                // DeleteLevel returns true and writes the file, which is back to levels 0 to 4.
                Assert.True(data.DeleteLevel(9));
                Assert.DoesNotContain(9, data.GetAllLevelID());
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Saved(play).level_all.Select(l => l.ID).OrderBy(i => i));
                // No draw among numbers 200 to 259 gives level 9 any more.
                Assert.DoesNotContain(9, Enumerable.Range(200, 60).Select(n => data.GetRandomLevel(n).ID));

                // A level created and deleted before any save is gone too.
                data.GetLevelOneData(8);
                Assert.True(data.DeleteLevel(8));
                Assert.DoesNotContain(8, data.GetAllLevelID());
            }
        }
    }
}
