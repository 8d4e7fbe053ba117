/*
 * Tests the UI rules on a new Contexts without the whole game: the modal stacks through
 * ModalSystems, back-key undo through UndoSystem with Engine input, and Localization lookups and
 * placeholders over a fixed base text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests {
    /// <summary>
    /// The rules the menu jobs rest on: the modal stacks and undo, and the localization fallbacks and placeholders.
    /// </summary>
    public class UiRuleTests {
        /// <summary>
        /// Creates a modal game entity in the given category. ModalSystems places it on that
        /// category's stack at its next Execute.
        /// </summary>
        static GameEntity Modal(Contexts contexts, ModalCategory category) {
            var entity = contexts.game.CreateEntity();
            entity.AddModalCategory(category);
            entity.isModal = true;
            return entity;
        }

        /// <summary>
        /// The three screens are pushed in creation order even when two appear in one Execute. Only
        /// the top one shows, and the ones below are suspended.
        /// </summary>
        [Fact]
        public void ModalStacksKeepCreationOrderAndTheTopOneShowsOrResumes() {
            var contexts = new Contexts();
            var systems = new ModalSystems(contexts);
            systems.Initialize();
            var screens = contexts.app.GetEntityWithModalStack(ModalCategory.Screen).modalStack.Value;
            var popups = contexts.app.GetEntityWithModalStack(ModalCategory.Popup).modalStack.Value;

            var menu = Modal(contexts, ModalCategory.Screen);
            systems.Execute();
            var settings = Modal(contexts, ModalCategory.Screen);
            var about = Modal(contexts, ModalCategory.Screen);
            systems.Execute();
            Assert.Equal(new[] { menu, settings, about }, screens);
            Assert.Equal(ModalState.Suspend, menu.modalState.Value);
            Assert.Equal(ModalState.Suspend, settings.modalState.Value);
            Assert.True(about.isTopModal && about.modalState.Value == ModalState.Show);

            // Popups have their own stack, so a popup on top leaves the top screen still marked as
            // top.
            var popup = Modal(contexts, ModalCategory.Popup);
            systems.Execute();
            Assert.Equal(new[] { popup }, popups);
            Assert.True(about.isTopModal && popup.isTopModal);

            // Destroying the top screen hides it and resumes the one below, which becomes top.
            about.isDestroyed = true;
            systems.Execute();
            Assert.Equal(ModalState.Hide, about.modalState.Value);
            Assert.True(settings.isTopModal && settings.modalState.Value == ModalState.Resume);

            // When settings is destroyed and another screen is created in the same Execute, the
            // stack becomes menu then the new screen. Menu stays suspended instead of being
            // resumed.
            settings.isDestroyed = true;
            var other = Modal(contexts, ModalCategory.Screen);
            systems.Execute();
            Assert.Equal(new[] { menu, other }, screens);
            Assert.True(other.isTopModal && !menu.isTopModal);
            Assert.Equal(ModalState.Suspend, menu.modalState.Value);
        }

        [Fact]
        public void BackCallsOnlyTheLatestUndoActionAndOnlyOnEscape() {
            // Engine.Reset with a fresh temp folder gives the test its own empty state.
            Engine.Reset(Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")));
            var contexts = new Contexts();
            var undo = new UndoSystem(contexts);
            undo.Initialize();
            // This Escape comes before any undo action exists, so it must call nothing. The frame
            // after the two additions has no key press and must also call nothing.
            Engine.PressKey(KeyCode.Escape);
            Engine.Frame();
            undo.Execute();
            var called = new List<string>();
            contexts.app.undoActions.Value.Add(() => called.Add("screen"));
            contexts.app.undoActions.Value.Add(() => called.Add("popup"));
            Engine.Frame();
            undo.Execute();
            Assert.Empty(called);
            // Only the action added last runs on Escape, so the popup closes before the screen
            // beneath it.
            Engine.PressKey(KeyCode.Escape);
            Engine.Frame();
            undo.Execute();
            Assert.Equal(new[] { "popup" }, called);
        }

        /// <summary>
        /// The base table holds key=value lines, and ${name} marks a placeholder.
        /// </summary>
        const string Base = "Settings.Title=Settings\nSettings.SoundButton=Sound\nGameMenu.Level=Level ${level}\n"
            + "LevelFail.Text=Watch a video to get ${shots} more shots.\nGdpr.Text=${productName} uses your data.";

        /// <summary>
        /// The language table is tried first, then the base table, then the key itself. With a null
        /// language, the base text is returned. A key found only in the language table still
        /// resolves.
        /// </summary>
        [Theory]
        [InlineData(null, "Settings.Title", "Settings")]
        [InlineData("Settings.Title=Einstellungen", "Settings.Title", "Einstellungen")]
        [InlineData("Settings.Title=Einstellungen", "Settings.SoundButton", "Sound")]
        [InlineData("Settings.Title=Einstellungen", "Missing.Key", "Missing.Key")]
        [InlineData("Only.Here=Nur hier", "Only.Here", "Nur hier")]
        public void TextsComeFromTheLanguageThenTheBaseThenTheKey(string language, string key, string expected) {
            Assert.Equal(expected, new Localization(Base, language)[key]);
        }

        /// <summary>
        /// Each ${…} is filled in wherever it appears: ${shots} twice gives "3 3", and text without
        /// a placeholder, such as "Level", is returned unchanged.
        /// </summary>
        [Theory]
        [InlineData(null, "Level 4|Watch a video to get 3 more shots.|Paint Shape uses your data.")]
        [InlineData("GameMenu.Level=Stufe ${level}", "Stufe 4|Watch a video to get 3 more shots.|Paint Shape uses your data.")]
        [InlineData("GameMenu.Level=Level\nLevelFail.Text=${shots} ${shots}", "Level|3 3|Paint Shape uses your data.")]
        public void PlaceholdersAreFilledInWhereverTheTextHasThem(string language, string expected) {
            var localization = new Localization(Base, language);
            Assert.Equal(expected, localization.GameMenuLevel("4") + "|" + localization.LevelFailText("3") + "|"
                + localization.GdprText("Paint Shape"));
        }
    }
}
