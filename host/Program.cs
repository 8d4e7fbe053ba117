/*
 * Reads commands line by line until end of input or the quit command, skipping blank lines and
 * lines starting with #. Each other command is echoed after '> ' and dispatched to GameScenes or
 * Engine. However the loop ends, Engine.Quit runs and the exit code is 0.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Host {
    /// <summary>
    /// Starts the game and plays Unity's part: one command a line from standard input (see README).
    /// At the end of input the game quits as the OS would.
    /// </summary>
    public static class Program {
        public static int Main(string[] args) {
            GameScenes.Start(GameScenes.DefaultSavePath);
            string line;
            while ((line = Console.ReadLine()) != null) {
                // Empty entries are dropped, so 'drag  10 -5' with a double space still gives
                // three words.
                var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#")) {
                    continue;
                }
                Console.WriteLine($"> {line.Trim()}");
                if (words[0] == "quit") {
                    break;
                }
                // A failing command, including one missing its argument word, prints a message and
                // the loop goes on. The inner exception's message is shown when there is one,
                // which unwraps errors that reflection raises for option.
                try {
                    Run(words);
                } catch (Exception e) {
                    Console.WriteLine($"[Host] {words[0]} failed: {(e.InnerException ?? e).Message}");
                }
            }
            Engine.Quit();
            return 0;
        }

        /// <summary>
        /// The invariant culture makes '1.5' parse the same under any system locale, and '1,5'
        /// fails.
        /// </summary>
        static float Number(string word) {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }

        static void Run(string[] words) {
            switch (words[0]) {
                case "frames":
                    GameScenes.Frames(int.Parse(words[1]));
                    break;
                case "click":
                    GameScenes.Click(words[1], words.Length > 2 ? int.Parse(words[2]) : 0);
                    break;
                case "tap":
                    // Three or more words mean screen coordinates, as in 'tap 100 200', and any
                    // extra words are ignored; with two words the second is an object name.
                    if (words.Length > 2) {
                        GameScenes.Tap(new Vector2(Number(words[1]), Number(words[2])));
                    } else {
                        GameScenes.Tap(words[1]);
                    }
                    break;
                case "drag":
                    GameScenes.Drag(Number(words[1]), Number(words[2]), words.Length > 3 ? words[3] : null);
                    break;
                case "key":
                    GameScenes.Key(words[1]);
                    break;
                case "pause":
                    Engine.SetApplicationPause(true);
                    break;
                case "resume":
                    Engine.SetApplicationPause(false);
                    break;
                case "option":
                    GameScenes.Option(words[1]);
                    break;
                case "screen":
                    Console.WriteLine(ScreenText.Describe());
                    break;
                default:
                    Console.WriteLine($"[Host] unknown command {words[0]}");
                    break;
            }
        }
    }
}
