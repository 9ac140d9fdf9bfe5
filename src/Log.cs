using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// Log file written next to the result file
    /// </summary>
    public class Log
    {
        private StreamWriter _writer;
        /// <summary>
        /// lines written since Open, for Display
        /// </summary>
        private StringBuilder _text = new StringBuilder();
        private Form _formDisplay;
        private TextBox _textBoxDisplay;

        /// <summary>
        /// opens the log file in folder, named after the result file, and writes headerLine
        /// </summary>
        public void Open(String folder, String resultFileName, String headerLine)
        {
            Close(false);
            _writer = new StreamWriter(Path.Combine(folder, Path.ChangeExtension(resultFileName, ".log")), false);
            _writer.AutoFlush = true;
            _text.Clear();
            WriteLine(headerLine);
        }

        /// <summary>
        /// adds a line; nothing is written while no log is open
        /// </summary>
        public void WriteLine(String line)
        {
            if (_writer == null) return;
            _writer.WriteLine(line);
            _text.AppendLine(line);
        }

        /// <summary>
        /// shows the log in a window that does not block the form
        /// </summary>
        public void Display()
        {
            if (_writer == null) return;
            if (_formDisplay == null || _formDisplay.IsDisposed)
            {
                _textBoxDisplay = new TextBox();
                _textBoxDisplay.Multiline = true;
                _textBoxDisplay.ReadOnly = true;
                _textBoxDisplay.ScrollBars = ScrollBars.Both;
                _textBoxDisplay.WordWrap = false;
                _textBoxDisplay.Dock = DockStyle.Fill;
                _formDisplay = new Form();
                _formDisplay.Text = "Log file";
                _formDisplay.Size = new Size(600, 400);
                _formDisplay.Controls.Add(_textBoxDisplay);
            }
            _textBoxDisplay.Text = _text.ToString();
            _formDisplay.Show();
        }

        /// <summary>
        /// closes the log file, showing it first when okDisplay is set
        /// </summary>
        public void Close(bool okDisplay)
        {
            if (okDisplay) Display();
            if (_writer != null) _writer.Close();
            _writer = null;
        }
    }
}
