/*
 * Checks small library pieces in isolation: the Java-style string hashes, rebuilding a
 * SerializableDictionary from its serialized lists, and the Test behaviour's turning on Q and its
 * 2D contact logging. The last two run on a bare host scene stepped frame by frame.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Tests
{
    [Collection("Serial")]
    public class LibraryTests
    {
        [Fact]
        public void JavaHashCodesWrapLikeJavasIntAndFoldOnlyAsciiCapitals()
        {
            // Java: h = 31 * h + c over the chars, in 32-bit wrapping int arithmetic.
            Assert.Equal(0, "".JavaHashCode());
            // Trace for hello: 104, then 104 × 31 + 101 = 3325, then 103183 and 3198781, and
            // finally 3198781 × 31 + 111 = 99162322.
            Assert.Equal(99162322, "hello".JavaHashCode());
            Assert.Equal(1349757032, "Hello, World! 12345".JavaHashCode());
            // This string's hash wraps to exactly int.MinValue, which shows 32-bit overflow rather
            // than a wider sum.
            Assert.Equal(int.MinValue, "polygenelubricants".JavaHashCode());

            // Folding the capitals gives the same hash as the all-lowercase string.
            Assert.Equal(int.MinValue, "POLYGENElubricants".JavaHashCodeIgnoreCase());
            Assert.Equal(-1706601392, "Sky_Game".JavaHashCodeIgnoreCase());
            // The neighbours of A-Z and a-z ('@', '[', '`', '{') are kept as they are.
            Assert.Equal(1997174, "@[`{".JavaHashCodeIgnoreCase());
        }

        [Fact]
        public void SerializableDictionaryRebuildsFromItsListsUpToTheShorter()
        {
            SerializableDictionary<string, int> dictionary = new SerializableDictionary<string, int>();
            dictionary.Add("old", 9);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // Reflection swaps in three keys but only two values.
            typeof(SerializableDictionary<string, int>).GetField("_keys", flags).SetValue(dictionary, new List<string> { "a", "b", "c" });
            typeof(SerializableDictionary<string, int>).GetField("_values", flags).SetValue(dictionary, new List<int> { 1, 2 });

            // Rebuilding drops the earlier entry old and pairs keys with values by index until the
            // shorter list ends: a→1, b→2, and c is left out.
            dictionary.OnAfterDeserialize();

            Assert.Equal(new Dictionary<string, int> { { "a", 1 }, { "b", 2 } }, dictionary);
        }

        [Fact]
        public void TestScriptTurnsAboutWorldYWhileQIsHeld()
        {
            // Starts a bare scene from the default data with seed 1.
            Host.Scenes.Start(Host.Scenes.DefaultDataPath(), null, 1);
            GameObject cube = new GameObject("Cube", typeof(Test));
            cube.transform.localEulerAngles = new Vector3(30f, 0f, 0f);

            // Q is held for 60 frames, one second of host time, then released for 30 frames that
            // must not turn the cube further.
            Input.PressKey(KeyCode.Q);
            for (int i = 0; i < 60; i++)
            {
                EngineLoop.Frame();
            }
            Input.ReleaseKey(KeyCode.Q);
            for (int i = 0; i < 30; i++)
            {
                EngineLoop.Frame();
            }

            // One second held: -25 degrees about world Y; the tilt about X is kept.
            Vector3 angles = cube.transform.localEulerAngles;
            Assert.Equal(30f, angles.x, 0.01f);
            Assert.Equal(335f, angles.y, 0.01f);
            // z can come back as 360 rather than 0, so values above 180 are shifted down before
            // comparing.
            Assert.Equal(0f, angles.z > 180f ? angles.z - 360f : angles.z, 0.01f);
        }

        [Fact]
        public void TestScriptLogsTwoDimensionalContacts()
        {
            Host.Scenes.Start(Host.Scenes.DefaultDataPath(), null, 1);
            GameObject mover = new GameObject("Mover", typeof(Test), typeof(BoxCollider2D), typeof(Rigidbody2D));
            GameObject wall = new GameObject("Wall", typeof(BoxCollider2D));
            // The wall's default one-unit box overlaps the mover's at x 0.5. The first frame
            // starts contact, the second stays in it, and moving the wall to x 5 ends it on the
            // third.
            wall.transform.position = new Vector3(0.5f, 0f, 0f);
            List<string> log = new List<string>();
            Application.LogCallback listen = (message, stack, type) => log.Add(message);
            // Every log message is captured. The handler is removed in finally so later tests
            // don't keep writing into this list.
            Application.logMessageReceived += listen;
            try
            {
                EngineLoop.Frame();
                EngineLoop.Frame();
                wall.transform.position = new Vector3(5f, 0f, 0f);
                EngineLoop.Frame();
            }
            finally
            {
                Application.logMessageReceived -= listen;
            }

            // Each contact phase logs its header line followed by the other object's name.
            Assert.Equal(new[]
            {
                "-------开始碰撞------------", "Wall",
                "------正在碰撞-------------", "Wall",
                "------结束碰撞-------------", "Wall",
            }, log);
        }
    }
}
