using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>A log file beside the file a tool works on.</summary>
    public class Log
    {
        StreamWriter _writer;
        string _fileName;

        public void Open(string path, string fileName, string header)
        {
            Close(false);
            _fileName = Path.Combine(path, Path.GetFileNameWithoutExtension(fileName) + ".log");
            _writer = new StreamWriter(_fileName, false, Encoding.UTF8) { AutoFlush = true };
            _writer.WriteLine(header);
            _writer.WriteLine(DateTime.Now.ToString());
        }

        public void WriteLine(string line)
        {
            if (_writer != null) _writer.WriteLine(line);
        }

        public void Flush()
        {
            if (_writer != null) _writer.Flush();
        }

        public void Close(bool okDisplay)
        {
            if (_writer != null)
            {
                _writer.Close();
                _writer = null;
            }
            if (okDisplay) Display();
        }

        /// <summary>Shows the log's text in a read-only window that does not block the tool.</summary>
        public void Display()
        {
            if (_fileName == null) return;
            Flush();

            string text;
            using (StreamReader sr = new StreamReader(new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                text = sr.ReadToEnd();
            }

            Form f = new Form();
            f.Text = _fileName;
            f.Width = 700;
            f.Height = 500;
            TextBox textBox = new TextBox();
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.Dock = DockStyle.Fill;
            textBox.Text = text;
            f.Controls.Add(textBox);
            f.Show();
        }
    }
}
