using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// About dialog with the tool's name, the machine address and the licence state
    /// </summary>
    public class FormAbout : Form
    {
        private Label label_Info;
        private Button button_OK;

        public FormAbout(Registration registration, String description)
        {
            label_Info = new Label();
            label_Info.AutoSize = true;
            label_Info.Location = new Point(12, 12);
            // ToolName must hold at least one entry.
            label_Info.Text = description + Environment.NewLine + Environment.NewLine +
                "Tool: " + registration.ToolName[0] + Environment.NewLine +
                "Machine address: " + registration.MacAddress + Environment.NewLine +
                (registration.OkFullFunctionality ? "Registered version" : "Trial version");
            button_OK = new Button();
            button_OK.Text = "OK";
            // When the form is shown with ShowDialog, clicking OK closes it with DialogResult.OK.
            button_OK.DialogResult = DialogResult.OK;
            button_OK.Location = new Point(227, 100);

            // Pressing Enter clicks OK.
            AcceptButton = button_OK;
            ClientSize = new Size(314, 135);
            Controls.Add(label_Info);
            Controls.Add(button_OK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Centring on the parent applies when the form is shown with an owner, as ShowDialog
            // does.
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + registration.ToolName[0];
        }
    }
}
