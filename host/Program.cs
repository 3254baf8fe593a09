/*
 * Entry point. The first argument picks a mode, and option pairs after it set the data folder, the
 * prefs file and the random seed. Game and editor modes build a scene and then feed each stdin
 * line to a Session until it quits or input ends; the other modes run one example and exit.
 */
using System;
using System.IO;

namespace Host
{
    /// <summary>
    /// Plays Unity's part for the game's scripts.
    ///   game | editor [--data DIR] [--prefs FILE] [--seed N]   then one command a line on stdin
    ///   stars                                                  the StarsEngine example
    ///   actions FILE | actions-sample FILE                     the ActionData example
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the game scene runs.
            string mode = args.Length > 0 ? args[0] : "game";
            string data = Scenes.DefaultDataPath();
            string prefs = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
            int? seed = null;
            // Reads arguments in pairs starting at index 1. Unknown flags are skipped along with
            // their value, and a trailing flag without a value is ignored. Example: "editor --seed
            // 7 --data d" gives seed 7 and data d.
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": data = args[i + 1]; break;
                    case "--prefs": prefs = args[i + 1]; break;
                    case "--seed": seed = int.Parse(args[i + 1]); break;
                }
            }
            // The session exists before the scene starts, so its log handler already prints
            // messages raised while the scene is being started and built.
            Session session = new Session(Console.Out);
            switch (mode)
            {
                case "game":
                case "editor":
                    Scenes.Start(data, prefs, seed);
                    Scenes.Build(mode);
                    // Runs one frame before reading any input, so the scene's scripts have already
                    // run once when the first command arrives.
                    session.Frames(1);
                    string line;
                    // Stops on a quit command, on the application quitting, or at end of input.
                    while (!session.Quit && (line = Console.ReadLine()) != null)
                    {
                        session.Run(line);
                    }
                    Console.WriteLine("quit");
                    return 0;
                case "stars":
                    StarsEngineExample.Run();
                    return 0;
                case "actions":
                    ActionDataExample.Run(args[1]);
                    return 0;
                case "actions-sample":
                    ActionDataExample.MakeSample(args[1]);
                    return 0;
                default:
                    Console.Error.WriteLine("usage: game | editor [--data DIR] [--prefs FILE] [--seed N] | stars | actions FILE | actions-sample FILE");
                    // Exit code 2 marks an unknown mode.
                    return 2;
            }
        }
    }
}
