using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>The folders offered by a tool's path boxes, the newest first.</summary>
    public class FilePathList
    {
        readonly List<string> _paths = new List<string>();
        public int maxWidth;

        public string[] updatePathList(string filePath)
        {
            _paths.Remove(filePath);
            _paths.Insert(0, filePath);
            maxWidth = _paths.Max(p => TextRenderer.MeasureText(p, Control.DefaultFont).Width);
            return _paths.ToArray();
        }

        public int GetIndex(string path)
        {
            return _paths.IndexOf(path);
        }
    }
}
