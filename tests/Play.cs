using System;
using System.IO;
using Host;

namespace Tests
{
    /// <summary>
    /// A scene of the host (game or editor) on a copy of the shipped data and fresh PlayerPrefs,
    /// driven by host commands.
    /// </summary>
    public sealed class Play : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sky-test-" + Guid.NewGuid().ToString("N"));
        public readonly StringWriter Output = new StringWriter();
        public readonly Session Session;

        public Play(string scene, int seed = 1)
        {
            string resources = Path.Combine(Scenes.DefaultDataPath(), "Resources");
            foreach (string file in Directory.GetFiles(resources, "*.bytes", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Folder, "Resources", Path.GetRelativePath(resources, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            Session = new Session(Output);
            Open(scene, seed);
        }

        public string Prefs
        {
            get { return Path.Combine(Folder, "PlayerPrefs.json"); }
        }

        /// <summary>
        /// Starts the scene afresh, as a new run of the program would (PlayerPrefs kept).
        /// </summary>
        public void Open(string scene, int seed = 1)
        {
            Scenes.Start(Folder, Prefs, seed);
            Scenes.Build(scene);
            Session.Frames(1);
        }

        /// <summary>
        /// Runs the commands and returns what they printed.
        /// </summary>
        public string Run(params string[] commands)
        {
            int start = Output.GetStringBuilder().Length;
            foreach (string command in commands)
            {
                Session.Run(command);
            }
            return Output.ToString().Substring(start);
        }

        public void Dispose()
        {
            Session.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
