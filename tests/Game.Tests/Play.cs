using System;
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;

namespace Game.Tests {
    /// <summary>Playing the shape as a player would: reading the pieces' colours, and aiming taps at them.</summary>
    public static class Play {
        public static List<GameObject> Pieces() => GameScenes.FindActive("GeometryPiece(Clone)");

        /// <summary>The theme colour a piece shows (nearest, as the layer fade may leave rounding).</summary>
        public static int ColorOf(GameObject piece) {
            var block = new MaterialPropertyBlock();
            piece.GetComponent<Renderer>().GetPropertyBlock(block);
            var c = block.GetColor("_Color");
            var colors = Contexts.sharedInstance.config.theme.PieceColors;
            return Enumerable.Range(0, colors.Length)
                .OrderBy(i => Mathf.Abs(colors[i].r - c.r) + Mathf.Abs(colors[i].g - c.g) + Mathf.Abs(colors[i].b - c.b)).First();
        }

        /// <summary>Piece count per shown colour, largest first.</summary>
        public static List<(int color, int count)> Counts() =>
            Pieces().GroupBy(ColorOf).Select(g => (g.Key, g.Count())).OrderByDescending(g => g.Item2).ToList();

        /// <summary>
        /// The screen point where a tap hits this piece (at it, or a little toward the shape's middle for
        /// pieces on an edge), or null when the camera can't see it.
        /// </summary>
        public static Vector2? SeenAt(GameObject piece) {
            var screen = Camera.main.WorldToScreenPoint(piece.transform.position);
            var middle = Camera.main.WorldToScreenPoint(piece.transform.parent.position);
            foreach (var t in new[] { 0f, 0.05f, 0.1f, 0.2f, 0.3f }) {
                var point = Vector2.Lerp(new Vector2(screen.x, screen.y), new Vector2(middle.x, middle.y), t);
                if (Physics.Raycast(Camera.main.ScreenPointToRay(point), out var hit, Mathf.Infinity, LayerMask.GetMask("Game"))
                    && hit.collider.GetComponentInParent<GeometryView>().GetPiecePositionFromRaycastHit(hit) == piece.transform.localPosition) {
                    return point;
                }
            }
            return null;
        }

        /// <summary>A seen piece whose colour matches (or not) the given one.</summary>
        public static GameObject SeenPiece(Func<int, bool> colorWanted) =>
            Pieces().FirstOrDefault(p => colorWanted(ColorOf(p)) && SeenAt(p) != null);

        public static void Shoot(GameRun run, GameObject piece, int frames = 150) {
            var at = SeenAt(piece).Value;
            run.Tap(at.x, at.y).Frames(frames);
            for (var i = 0; i < 60 && frames > 100 && Contexts.sharedInstance.game.isPendingGeometryAnimation; i++) {
                run.Frames(10);
            }
        }

        /// <summary>
        /// Plays the level through: paints the other colours with the largest one, turning the shape when
        /// needed, and buys extra shots when they run out.
        /// </summary>
        public static void PlayLevel(GameRun run) {
            var game = Contexts.sharedInstance.game;
            for (var step = 0; step < 150 && !game.isLevelComplete; step++) {
                if (game.isLevelFailed) {
                    run.Frames(80).Click("ContinueButton").Frames(60);
                    continue;
                }
                for (var i = 0; i < 60 && !run.IsShown("ColorView"); i++) {
                    run.Frames(10);
                }
                var color = Counts()[0].color;
                run.Click("ColorView", color).Frames(20);
                var target = SeenPiece(c => c != color);
                if (target == null) {
                    run.Drag(step % 3 == 0 ? 300 : step % 3 == 1 ? 0 : -150, step % 3 == 2 ? 300 : 150).Frames(5);
                } else {
                    Shoot(run, target);
                }
            }
        }

        /// <summary>Shoots pieces with their own colour until the shots run out.</summary>
        public static void WasteShots(GameRun run) {
            for (var i = 0; i < 10 && Contexts.sharedInstance.game.remainingShots.Value > 0; i++) {
                var piece = SeenPiece(c => true);
                run.Click("ColorView", ColorOf(piece)).Frames(20);
                Shoot(run, piece);
            }
        }
    }
}
