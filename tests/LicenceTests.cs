/*
 * Tests the key entry dialog and the licence check against the local server that Begin routes web
 * requests to. xUnit builds a new instance for each test, so the constructor gives every test a
 * fresh working folder. The dialog's OK handler is called through reflection, and AnswerBoxes
 * collects the texts of the message boxes it shows. The last test opens the main window after a
 * refused check and looks at its disabled state.
 */
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;
using Xunit;
using static uTubeGrabber.Tests.TestSupport;

namespace uTubeGrabber.Tests
{
    public class LicenceTests
    {
        public LicenceTests()
        {
            Begin();
        }

        [Fact]
        public void EnterKeyDialogChecksAndStoresEmailAndKey()
        {
            frmEnterKey form = new frmEnterKey();
            form.Show();
            TextBox email = Get<TextBox>(form, "txtEmail");
            TextBox key = Get<TextBox>(form, "txtKey");

            // The checks run in a fixed order: an empty email, then a malformed one, then the key.
            // The key is set here so that only the email fails.
            email.Text = "";
            key.Text = "KEY-1";
            Assert.Equal(new[] { "Please enter an Email address" }, AnswerBoxes(() => Call(form, "btnOK_Click", null, null)));
            email.Text = "not an address";
            Assert.Equal(new[] { "Please enter a valid Email address" }, AnswerBoxes(() => Call(form, "btnOK_Click", null, null)));
            email.Text = "someone@example.com";
            // A key of only a space counts as missing, so the handler checks the trimmed or blank
            // value and not just an empty string.
            key.Text = " ";
            Assert.Equal(new[] { "Please enter your activation Key" }, AnswerBoxes(() => Call(form, "btnOK_Click", null, null)));
            // A refused entry leaves the dialog result unset, so the dialog stays open.
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            key.Text = "KEY-1";
            // Valid input shows no box, closes the dialog with OK and stores both values where
            // General.GetEmail and GetKey read them.
            Assert.Empty(AnswerBoxes(() => Call(form, "btnOK_Click", null, null)));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("someone@example.com", General.GetEmail());
            Assert.Equal("KEY-1", General.GetKey());
        }

        [Fact]
        public void LicenceServiceRefusesAndTheCheckFails()
        {
            // The service is asked directly first, to show that it answers INVALID for this key
            // before the program's own check runs.
            TubeActivator.ActivationStatus status = new TubeActivator.TubeActivator().ActivateTubeGrabber("en", "KEY-1", "", "20261214000000", "someone@example.com", "Unix");
            Assert.Equal("INVALID", status._status);

            General.AddEmail("someone@example.com");
            General.AddKey("KEY-1");
            // The flag starts as true, so Assert.False proves that CheckActivation returned false
            // rather than never assigning.
            bool activated = true;
            var boxes = AnswerBoxes(() => activated = Activator.CheckActivation());
            Assert.False(activated);
            // The refusal reaches the user as a "License Expired" box and puts the program into
            // shareware mode.
            Assert.Contains("License Expired", boxes);
            Assert.True(General.IsShareware);
        }

        [Fact]
        public void MainWindowOpensBehindTheRefusedCheck()
        {
            // OpenMainWindow stores the same email and key, so building the form runs the refused
            // check. That leaves the tabs disabled and marks the title as a demo, while the menus
            // still load their texts.
            frmCentre form = OpenMainWindow();
            Assert.False(Get<Control>(form, "tabControl1").Enabled);
            Assert.Contains("[Demo version]", form.Text);
            Assert.Equal("File", Get<ToolStripMenuItem>(form, "mnuFile").Text);
            form.Dispose();
        }
    }
}
