/*
 * Builds two small registration dialogs in code, without a designer file. The first shows the
 * engine's machine code and, on a click, writes it to a file, then shows the returned text or the
 * error message in its label. The second passes the typed serial to the licence check and reports
 * only whether the check returned true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HiveMind;

namespace HiveMindLib
{
    /// <summary>
    /// Shows this machine's code and writes the machine code file for registration.
    /// </summary>
    public class frmGenMachineCodeFile : Form
    {
        private TextBox txtMachineCode;
        private Button btnGenerate;
        private Label lblResult;

        public frmGenMachineCodeFile()
        {
            Text = "Gen. Registration File";
            ClientSize = new Size(420, 130);
            Controls.Add(new Label { Text = "Machine code:", Location = new Point(12, 15), AutoSize = true });
            // The machine code is read once, when the form is constructed. The box is read-only,
            // so it can be selected but not edited.
            txtMachineCode = new TextBox { Text = HiveMindEngine.MachineCode(), ReadOnly = true, Location = new Point(110, 12), Width = 290 };
            btnGenerate = new Button { Text = "Write Machine Code File", Location = new Point(12, 45), Width = 200 };
            lblResult = new Label { Location = new Point(12, 80), Size = new Size(396, 40) };
            btnGenerate.Click += new EventHandler(btnGenerate_Click);
            Controls.Add(txtMachineCode);
            Controls.Add(btnGenerate);
            Controls.Add(lblResult);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Any failure while writing the file is shown as the exception's message instead of
            // leaving the click handler.
            try
            {
                lblResult.Text = "Machine code file written to " + HiveMindEngine.Generate_Machine_Code_File();
            }
            catch (Exception exp)
            {
                lblResult.Text = exp.Message;
            }
        }
    }

    /// <summary>
    /// Registration by temporary serial: hands the serial to the licence check.
    /// </summary>
    public class ElneNoRegister : Form
    {
        private TextBox txtSerial;
        private Button btnRegister;
        private Label lblResult;

        public ElneNoRegister()
        {
            Text = "Registration by temporary serial";
            ClientSize = new Size(420, 110);
            Controls.Add(new Label { Text = "Serial:", Location = new Point(12, 15), AutoSize = true });
            txtSerial = new TextBox { Location = new Point(70, 12), Width = 330 };
            btnRegister = new Button { Text = "Register", Location = new Point(12, 45), Width = 100 };
            lblResult = new Label { Location = new Point(12, 80), Size = new Size(396, 20) };
            btnRegister.Click += new EventHandler(btnRegister_Click);
            Controls.Add(txtSerial);
            Controls.Add(btnRegister);
            Controls.Add(lblResult);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The serial is passed exactly as typed, without trimming. The label cannot say why a
            // serial was refused, only that it was.
            lblResult.Text = HiveMindLicence.LicenceCheck.Register(txtSerial.Text) ? "Registered." : "The serial was refused.";
        }
    }
}
