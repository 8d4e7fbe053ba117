using System;
using System.Globalization;
using System.IO;
using Host;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests {
    /// <summary>
    /// One run of the game, started through the host's scene class as the host starts it, with what it
    /// prints captured. A second run on the same save folder is a restart of the app.
    /// </summary>
    public sealed class GameRun : IDisposable {
        readonly StringWriter _output = new StringWriter();
        readonly System.Text.StringBuilder _taken = new System.Text.StringBuilder();
        readonly TextWriter _console;
        readonly CultureInfo _culture;
        readonly CultureInfo _uiCulture;

        public string SavePath { get; }

        public GameRun(string savePath = null, string culture = "en-US") {
            SavePath = savePath ?? Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
            _culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            _uiCulture = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            _console = Console.Out;
            Console.SetOut(_output);
            GameScenes.Start(SavePath);
        }

        /// <summary>What was printed since the last call.</summary>
        public string TakeOutput() {
            var text = _output.ToString();
            _taken.Append(text);
            _output.GetStringBuilder().Clear();
            return text;
        }

        public string Screen() => ScreenText.Describe();

        public GameRun Frames(int count) {
            GameScenes.Frames(count);
            return this;
        }

        /// <summary>Runs frames until the splash is gone and the level shows.</summary>
        public GameRun StartUp() => Frames(300);

        public GameRun Click(string name, int index = 0) {
            GameScenes.Click(name, index);
            return this;
        }

        public GameRun Tap(string name) {
            GameScenes.Tap(name);
            return this;
        }

        public GameRun Tap(float x, float y) {
            GameScenes.Tap(new Vector2(x, y));
            return this;
        }

        public GameRun Drag(float dx, float dy, string name = null) {
            GameScenes.Drag(dx, dy, name);
            return this;
        }

        public GameRun Key(string name) {
            GameScenes.Key(name);
            return this;
        }

        public GameRun Option(string name) {
            GameScenes.Option(name);
            return this;
        }

        public bool IsShown(string name) => GameScenes.FindActive(name).Count > 0;

        public void Dispose() {
            Engine.Quit();
            Console.SetOut(_console);
            CultureInfo.CurrentCulture = _culture;
            CultureInfo.CurrentUICulture = _uiCulture;
            // Whatever a test drives, the game must not throw.
            Xunit.Assert.DoesNotContain("[Exception]", _taken + _output.ToString());
        }
    }
}
