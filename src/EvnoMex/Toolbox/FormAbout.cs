using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>The About dialog: tool, version, machine and whether it runs as full or trial version.</summary>
    public class FormAbout : Form
    {
        public FormAbout(Registration registration, string title)
        {
            Text = "About " + title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(460, 190);

            Label label = new Label();
            label.Location = new Point(12, 12);
            label.Size = new Size(436, 130);
            label.Text = title + "\n" +
                         "Tool: " + registration.ToolName[0] + "\n" +
                         "Version: " + Application.ProductVersion + "\n" +
                         "MAC address: " + registration.MacAddress + "\n" +
                         (registration.OkFullFunctionality ? "Full version" : "Trial version") + "\n" +
                         "Registration code file: " + Path.Combine(Registration.GetGartenixToolboxPath(), registration.ToolName[0] + ".reg");

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(373, 152);

            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
