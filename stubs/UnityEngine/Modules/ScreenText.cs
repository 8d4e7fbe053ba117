// Stand-in for the screen (no Unity counterpart): a text picture of what a player would see, written for this project.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using TMPro;
using UnityEngine.UI;

namespace UnityEngine {
    /// <summary>
    /// The active objects of the loaded scenes as an indented tree, each with what a player would see of it:
    /// label text and colour, image colour and sprite, renderer colours, canvas group alpha, camera background.
    /// Alike siblings (same name, no children) are summed up in one line with a count per look.
    /// </summary>
    public static class ScreenText {
        const int MaxTextLength = 60;

        public static string Describe() {
            var builder = new StringBuilder();
            var roots = new List<GameObject>();
            foreach (var root in Engine.AllRootObjects()) {
                // The stand-ins' own hidden objects ("[DOTween]", "[MaxSdk]" ...) show nothing.
                if (!root.name.StartsWith("[")) {
                    roots.Add(root);
                }
            }
            DescribeSiblings(builder, roots, 0);
            return builder.ToString().TrimEnd('\n');
        }

        static void DescribeSiblings(StringBuilder builder, List<GameObject> siblings, int depth) {
            var active = new List<GameObject>();
            foreach (var sibling in siblings) {
                if (sibling != null && sibling.activeSelf) {
                    active.Add(sibling);
                }
            }

            var leavesByName = new Dictionary<string, List<GameObject>>();
            foreach (var o in active) {
                if (o.transform.childCount == 0) {
                    if (!leavesByName.TryGetValue(o.name, out var list)) {
                        leavesByName.Add(o.name, list = new List<GameObject>());
                    }
                    list.Add(o);
                }
            }

            var indent = new string(' ', depth * 2);
            foreach (var o in active) {
                if (o.transform.childCount == 0 && leavesByName[o.name].Count > 1) {
                    var alike = leavesByName[o.name];
                    if (alike[0] == o) {
                        builder.Append(indent).Append(o.name).Append(" x").Append(alike.Count).Append(": ")
                            .Append(CountLooks(alike)).Append('\n');
                    }
                    continue;
                }

                builder.Append(indent).Append(o.name);
                var look = Look(o);
                if (look.Length > 0) {
                    builder.Append("  ").Append(look);
                }
                builder.Append('\n');

                var children = new List<GameObject>();
                for (var i = 0; i < o.transform.childCount; i++) {
                    children.Add(o.transform.GetChild(i).gameObject);
                }
                DescribeSiblings(builder, children, depth + 1);
            }
        }

        static string CountLooks(List<GameObject> alike) {
            var order = new List<string>();
            var counts = new Dictionary<string, int>();
            foreach (var o in alike) {
                var look = Look(o);
                if (look.Length == 0) {
                    look = "blank";
                }
                if (counts.ContainsKey(look)) {
                    counts[look]++;
                } else {
                    counts.Add(look, 1);
                    order.Add(look);
                }
            }
            var parts = new List<string>();
            foreach (var look in order) {
                parts.Add(look + " x" + counts[look]);
            }
            return string.Join(", ", parts);
        }

        static string Look(GameObject o) {
            var parts = new List<string>();

            var camera = o.GetComponent<Camera>();
            if (camera != null && camera.enabled) {
                parts.Add("camera " + Hex(camera.backgroundColor));
            }

            var label = o.GetComponent<TMP_Text>();
            if (label != null && label.enabled) {
                parts.Add(Quote(label.text) + " " + Hex(label.color));
            }

            var image = o.GetComponent<Image>();
            if (image != null && image.enabled) {
                var imageLook = "image " + Hex(image.color);
                if (image.sprite != null) {
                    imageLook += " sprite=" + image.sprite.name;
                }
                parts.Add(imageLook);
            }

            var renderer = o.GetComponent<Renderer>();
            if (renderer != null && renderer.enabled) {
                var block = renderer.PropertyBlock;
                var rendererLook = block != null && block.HasColor("_Color") ? "color " + Hex(block.GetColor("_Color")) : "renderer";
                if (block != null && block.HasColor("_EmissionColor")) {
                    rendererLook += " emission " + Hex(block.GetColor("_EmissionColor"));
                }
                parts.Add(rendererLook);
            }

            var group = o.GetComponent<CanvasGroup>();
            if (group != null && group.enabled) {
                parts.Add("alpha " + group.alpha.ToString("0.##", CultureInfo.InvariantCulture));
            }

            return string.Join("; ", parts);
        }

        static string Quote(string text) {
            text = (text ?? "").Replace("\r", "").Replace("\n", "\\n");
            if (text.Length > MaxTextLength) {
                text = text.Substring(0, MaxTextLength) + "...";
            }
            return "\"" + text + "\"";
        }

        internal static string Hex(Color c) {
            return "#" + Byte(c.r) + Byte(c.g) + Byte(c.b) + Byte(c.a);
        }

        static string Byte(float value) {
            var clamped = Math.Min(1f, Math.Max(0f, value));
            return ((int)Math.Round(clamped * 255f, MidpointRounding.AwayFromZero)).ToString("X2");
        }
    }
}
