/*
 * Connects one running scene to text. The constructor subscribes to the log and quitting events of
 * Application, and Dispose unsubscribes them. Run splits a command line and Execute turns it into
 * simulated input, then advances frames with EngineLoop.Frame. Show walks every active object from
 * the roots down and prints its text and sprites, then the camera, the players and a scenery
 * summary. Quit becomes true after a quit command or after the application quits, and Frames stops
 * as soon as it is set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GameSkyLibrary;
using UGUILibrary;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Plays Unity's part for one scene: runs frames, takes typed input, prints the screen.
    /// </summary>
    public class Session : IDisposable
    {
        private readonly TextWriter m_out;

        public bool Quit { get; private set; }

        public Session(TextWriter output)
        {
            m_out = output;
            Application.logMessageReceived += Log;
            Application.quitting += OnQuit;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Log;
            Application.quitting -= OnQuit;
        }

        private void OnQuit()
        {
            Quit = true;
        }

        private void Log(string message, string stackTrace, LogType type)
        {
            // An Info-level message prints as "log: ..."; any other level uses its lowercased
            // name, so a warning prints as "warning: ...".
            m_out.WriteLine((type == LogType.Log ? "log: " : type.ToString().ToLowerInvariant() + ": ") + message);
            if (type == LogType.Exception)
            {
                // For exceptions, only the first stack-trace line is printed.
                m_out.WriteLine(stackTrace.Split('\n')[0].Trim());
            }
        }

        public void Frames(int count)
        {
            // Checks Quit before each frame, so a quit raised during a frame cancels the frames
            // that remain.
            for (int i = 0; i < count && !Quit; i++)
            {
                EngineLoop.Frame();
            }
        }

        /// <summary>
        /// Runs one command line; an unknown or malformed one is told, not thrown.
        /// </summary>
        public void Run(string line)
        {
            // Splits into at most three words, and the third keeps any spaces. For example, "type
            // InputFieldLevelID 12 34" gives the field name and then "12 34".
            string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return;
            }
            try
            {
                Execute(words);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                m_out.WriteLine("? " + line + " (" + e.Message + ")");
            }
        }

        /// <summary>
        /// The invariant culture makes "1.5" parse the same way under any locale.
        /// </summary>
        private static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        private void Execute(string[] w)
        {
            switch (w[0])
            {
                case "frames":
                    Frames(int.Parse(w[1]));
                    break;
                case "click":
                    Click(w[1]);
                    break;
                case "tap":
                    // A tap presses button 0 at the current mouse position, then runs one frame.
                    Input.PressMouseButton(0, Input.mousePosition);
                    Frames(1);
                    break;
                case "rightclick":
                    // Joins the second and third words and splits them again, so "rightclick 100
                    // 200" gives x 100 and y 200. With only one number, xy[1] is out of range and
                    // the command is reported.
                    string[] xy = (w[1] + " " + (w.Length > 2 ? w[2] : "")).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    Input.PressMouseButton(1, new Vector3(Number(xy[0]), Number(xy[1]), 0f));
                    Frames(1);
                    break;
                case "key":
                    KeyCode key = Enum.Parse<KeyCode>(w[1], true);
                    // Pressing, running a frame, releasing and running another frame lets the
                    // scripts see the key down in one frame and up in the next.
                    Input.PressKey(key);
                    Frames(1);
                    Input.ReleaseKey(key);
                    Frames(1);
                    break;
                case "hold":
                    KeyCode held = Enum.Parse<KeyCode>(w[1], true);
                    Input.PressKey(held);
                    Frames(int.Parse(w[2]));
                    // The release is set after the held frames, with no frame run after it.
                    Input.ReleaseKey(held);
                    break;
                case "axis":
                    Input.SetAxis(w[1], Number(w[2]));
                    break;
                case "type":
                    Type(w[1], w.Length > 2 ? w[2] : "");
                    break;
                case "drag":
                    Drag(Number(w[1]));
                    break;
                case "show":
                    Show();
                    break;
                case "quit":
                    Quit = true;
                    break;
                default:
                    throw new ArgumentException("unknown command");
            }
        }

        /// <summary>
        /// A scene button: calls the public handler of that name on the scene's scripts.
        /// </summary>
        public void Click(string handler)
        {
            // Calls the handler only on the first script found that has a public instance method
            // of that name, then returns.
            foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance);
                if (method != null)
                {
                    try
                    {
                        // Every parameter is passed as null, which reflection turns into the
                        // default value for value-type parameters.
                        method.Invoke(script, new object[method.GetParameters().Length]);
                    }
                    catch (TargetInvocationException e)
                    {
                        // Exceptions thrown inside the handler go to the Unity log, so Log prints
                        // them as "exception:" lines instead of stopping the session.
                        Debug.LogException(e.InnerException);
                    }
                    return;
                }
            }
            throw new ArgumentException("no button calls " + handler);
        }

        private static void Type(string field, string text)
        {
            // Finds the field by object name and writes its text directly.
            GameObject go = GameObject.Find(field);
            if (go == null || go.GetComponent<InputField>() == null)
            {
                throw new ArgumentException("no input field " + field);
            }
            go.GetComponent<InputField>().text = text;
        }

        /// <summary>
        /// The end of a swipe on the hero carousel: the row moves by dx, then the drag ends.
        /// </summary>
        private void Drag(float dx)
        {
            UICenterOnChild carousel = UnityEngine.Object.FindObjectOfType<UICenterOnChild>();
            if (carousel == null)
            {
                throw new ArgumentException("nothing to swipe");
            }
            // Shifts the carousel's content by dx and then ends the drag with a blank event, so
            // the carousel reacts as at the end of a real swipe.
            carousel.content.localPosition += new Vector3(dx, 0f, 0f);
            carousel.OnEndDrag(new PointerEventData());
            Frames(1);
        }

        public void Show()
        {
            StringBuilder screen = new StringBuilder();
            // Starts from every object that has no parent, and prints each one's tree depth first
            // with slash-joined paths.
            foreach (GameObject root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.gameObject))
            {
                Describe(root.transform, root.name, screen);
            }
            Camera camera = Camera.main;
            if (camera != null)
            {
                screen.AppendLine("camera y: " + camera.transform.localPosition.y.ToString("0.0"));
            }
            foreach (SkyPlayer player in UnityEngine.Object.FindObjectsOfType<SkyPlayer>())
            {
                screen.AppendLine("player at " + player.transform.localPosition);
            }
            Scenery(screen);
            m_out.Write(screen.ToString());
        }

        private static void Describe(Transform t, string path, StringBuilder screen)
        {
            if (!t.gameObject.activeInHierarchy)
            {
                return;
            }
            // Text is taken from Text first, then UINewText, then InputField.
            string text = t.GetComponent<Text>()?.text ?? t.GetComponent<UINewText>()?.text ?? t.GetComponent<InputField>()?.text;
            if (text != null)
            {
                screen.AppendLine(path + ": " + text);
            }
            Image image = t.GetComponent<Image>();
            if (image != null && image.sprite != null)
            {
                // An image is printed only when it has a sprite, with the sprite's name in
                // brackets.
                screen.AppendLine(path + ": [" + image.sprite.name + "]");
            }
            foreach (Transform child in t)
            {
                Describe(child, path + "/" + child.name, screen);
            }
        }

        /// <summary>
        /// What the level shows: each element in the editor; counts, clouds and backgrounds in the game.
        /// </summary>
        private static void Scenery(StringBuilder screen)
        {
            // When the editor is present, the method lists each element under it and returns.
            // Otherwise it prints game-wide counts and the backgrounds' y positions.
            SkyEditorMain editor = UnityEngine.Object.FindObjectOfType<SkyEditorMain>();
            if (editor != null)
            {
                screen.AppendLine("scene y: " + editor.transform.localPosition.y.ToString("0"));
                if (editor.RightKey.activeSelf)
                {
                    // Casting to Vector2 drops z from every printed position.
                    screen.AppendLine("right-click menu at " + (Vector2)editor.RightKey.transform.position);
                }
                foreach (SkyElementPoint p in editor.GetComponentsInChildren<SkyElementPoint>())
                {
                    screen.AppendLine("point " + p.LineID + "." + p.PointID + " at " + (Vector2)p.transform.localPosition + " dir " + p.Dir + " len " + p.Length + " " + p.PointType);
                }
                foreach (SkyObstacle o in editor.GetComponentsInChildren<SkyObstacle>())
                {
                    screen.AppendLine("obstacle " + o.name + " at " + (Vector2)o.transform.localPosition);
                }
                foreach (SkyZhuangShiItem z in editor.GetComponentsInChildren<SkyZhuangShiItem>())
                {
                    screen.AppendLine("decoration at " + (Vector2)z.transform.localPosition);
                }
                screen.AppendLine("coins: " + editor.GetComponentsInChildren<SkyGoldItem>().Length);
                return;
            }
            screen.AppendLine(string.Format("scene: {0} points, {1} obstacles, {2} coins, {3} decorations, {4} clouds",
                UnityEngine.Object.FindObjectsOfType<SkyElementPoint>().Length,
                UnityEngine.Object.FindObjectsOfType<SkyObstacle>().Length,
                UnityEngine.Object.FindObjectsOfType<SkyGoldItem>().Length,
                UnityEngine.Object.FindObjectsOfType<SkyZhuangShiItem>().Length,
                UnityEngine.Object.FindObjectsOfType<SkyCloudScript>().Length));
            SkyBackgroundScript background = SkyBackgroundScript.instance;
            if (background != null)
            {
                screen.AppendLine("backgrounds y: " + string.Join(", ", background.backgrounds.Select(b => b.transform.localPosition.y.ToString("0"))));
            }
        }
    }
}
