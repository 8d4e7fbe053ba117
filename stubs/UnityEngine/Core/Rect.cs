// Stand-in for UnityEngine (engine core): Rect, written for this project.
using System;

namespace UnityEngine {
    [Serializable]
    public struct Rect {
        float _x;
        float _y;
        float _width;
        float _height;

        public Rect(float x, float y, float width, float height) {
            _x = x;
            _y = y;
            _width = width;
            _height = height;
        }

        public float x { get => _x; set => _x = value; }
        public float y { get => _y; set => _y = value; }
        public float width { get => _width; set => _width = value; }
        public float height { get => _height; set => _height = value; }

        public Vector2 position { get => new Vector2(_x, _y); set { _x = value.x; _y = value.y; } }
        public Vector2 size { get => new Vector2(_width, _height); set { _width = value.x; _height = value.y; } }
        /// <summary>
        /// Read-only in this stub; in Unity, setting center moves the rect and keeps its size.
        /// </summary>
        public Vector2 center => new Vector2(_x + _width / 2f, _y + _height / 2f);

        /// <summary>Setting a min keeps the max in place, and the other way round.</summary>
        public float xMin { get => _x; set { var max = xMax; _x = value; _width = max - _x; } }
        public float yMin { get => _y; set { var max = yMax; _y = value; _height = max - _y; } }
        public float xMax { get => _x + _width; set => _width = value - _x; }
        public float yMax { get => _y + _height; set => _height = value - _y; }

        public bool Contains(Vector2 point) {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        public override string ToString() => FormattableString.Invariant($"(x:{_x:F2}, y:{_y:F2}, width:{_width:F2}, height:{_height:F2})");
    }
}
