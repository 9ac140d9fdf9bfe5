using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvnoMex.Tests
{
    /// <summary>
    /// Runs the main form as Program.Main builds it, in a folder of its own, and answers the dialogs
    /// it opens as a user would.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        public readonly FormGridCodeStats_2012 Form = new FormGridCodeStats_2012();
        public readonly String Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// caption and text of each dialog answered
        /// </summary>
        public readonly List<String> Dialogs = new List<String>();
        private String _fileToChoose;

        public FormDriver()
        {
            Directory.CreateDirectory(Folder);
            Form.Show();
        }

        public T Get<T>(String name)
        {
            return (T)typeof(FormGridCodeStats_2012).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(Form);
        }

        public String Write(String name, params String[] lines)
        {
            String sPath = Path.Combine(Folder, name);
            File.WriteAllLines(sPath, lines);
            return sPath;
        }

        /// <summary>
        /// clicks a "..." button and chooses the file in the file dialog
        /// </summary>
        public void Choose(String button, String file)
        {
            _fileToChoose = file;
            Answer(() => Get<Button>(button).PerformClick());
        }

        /// <summary>
        /// clicks Compute Stats on the Options tab
        /// </summary>
        public void Execute()
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabPage_options");
            Answer(() => Get<Button>("button_Execute").PerformClick());
        }

        /// <summary>
        /// runs action while a timer answers the modal dialogs it opens
        /// </summary>
        public void Answer(Action action)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    List<Control> controls = Controls(f).ToList();
                    ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (fileName != null) fileName.Text = _fileToChoose;
                    else Dialogs.Add(f.Text + ": " + (message != null ? message.GetValue(f) :
                        String.Join(Environment.NewLine, controls.OfType<Label>().Select(c => c.Text))));
                    Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "OK");
                    if (button != null) button.PerformClick();
                    else f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        private static IEnumerable<Control> Controls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Directory.Delete(Folder, true);
        }
    }
}
