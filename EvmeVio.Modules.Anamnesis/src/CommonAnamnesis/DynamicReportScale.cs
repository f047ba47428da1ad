/*
 * Color scale keyed by answer text. AddColorValue appends a color and records its list position
 * under the text, and GetIndexOf returns that position or -1. The IScale members report the range
 * 0 to count minus one and the color for an index.
 */
using System.Collections.Generic;
using System.Drawing;
using EvmeVio.Application.Statistics;

namespace EvmeVio.Modules.Anamnesis.CommonAnamnesis
{
    public class DynamicReportScale : IScale
    {
        #region Private Fields
        private readonly List<Color> _colors;
        private readonly Dictionary<string, int> _indexMap;
        #endregion

        #region Constructors
        public DynamicReportScale()
        {
            Value = 0;
            _colors = new List<Color>();
            _indexMap = new Dictionary<string, int>();
        }
        #endregion

        public void AddColorValue(string text, Color color)
        {
            _colors.Add(color);
            // Dictionary.Add throws on a repeated text, so callers check GetIndexOf first.
            _indexMap.Add(text, _colors.Count - 1);
        }

        public int GetIndexOf(string text)
        {
            if (_indexMap.ContainsKey(text))
                return _indexMap[text];

            return -1;
        }

        #region Implementation of IScale
        public int MinValue
        {
            get { return 0; }
        }

        public int MaxValue
        {
            get 
            {
                // An empty scale also reports 0, the same as a scale with one color.
                if (_colors.Count != 0)
                    return _colors.Count - 1;
                return 0;
            }
        }

        public int Value
        {
            get;
            set;
        }

        public Color[] GetValueColors(int index)
        {
            // Indexes outside the list give black; with three colors, -1 and 3 both do.
            if (index < 0)
                return new Color[] { Color.Black };

            if (index <= _colors.Count - 1)
                return new Color[] {_colors[index] };

            return new Color[] { Color.Black };
        }

        public IEnumerable<Color[]> GetColors()
        {
            // All colors come back as one array inside a one-element list.
            return new List<Color[]> { _colors.ToArray() };
        }
        #endregion
    }
}
