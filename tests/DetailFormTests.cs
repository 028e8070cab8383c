/*
 * Tests the folder detail form and the runner UI from the factory: what the runner shows and reads
 * back, browsing, the byte limit on the name, when OK is enabled, and how SelectedAction treats
 * other action types. Dialogs that open during a test are answered by ModalAnswers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.OpenFolder;
using OpenFolderActionUI;
using Xunit;

namespace OpenFolderAction.Tests
{
    public class DetailFormTests
    {
        /// <summary>
        /// An action of another type whose Id changes on every read and whose TypeId is empty, used
        /// to check that the runner ignores it.
        /// </summary>
        private sealed class OtherAction : IAction
        {
            public Guid Id
            {
                get { return Guid.NewGuid(); }
            }

            public string Name { get; set; }

            public Guid TypeId
            {
                get { return Guid.Empty; }
            }
        }

        [Fact]
        public void CreateRunnerUI_ShowsSelectedActionAndReadsItBack()
        {
            OpenFolderActionImpl action = new OpenFolderActionImpl();
            action.Name = "Docs";
            action.TargetFolder = "/tmp/docs";
            action.UserName = "bob";
            action.Password = "secret";
            action.OverwriteFile = true;
            string shownFolder = null;
            using (IActionRunnerUI runner = new SettingUIFactory().CreateRunnerUI(action.TypeId))
            {
                runner.SelectedAction = action;
                DialogResult result;
                using (new ModalAnswers(form =>
                {
                    OpenFolderDetailSettingForm detail = (OpenFolderDetailSettingForm)form;
                    // Captured before the answer edits the folder, to show that the runner opened
                    // with the selected action's folder.
                    shownFolder = detail.TargetFolder;
                    detail.TargetFolder = "/tmp/other";
                    ModalAnswers.Click(detail, "okBtn");
                }))
                {
                    result = runner.ShowSetting(null);
                }
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("/tmp/docs", shownFolder);
                // The read-back keeps name, user name, password and overwrite from the selected
                // action and takes the edited folder. It also has OpenFolder set, although the
                // input action left it false.
                OpenFolderActionImpl read = Assert.IsType<OpenFolderActionImpl>(runner.SelectedAction);
                Assert.Equal("Docs", read.Name);
                Assert.Equal("/tmp/other", read.TargetFolder);
                Assert.Equal("bob", read.UserName);
                Assert.Equal("secret", read.Password);
                Assert.True(read.OverwriteFile);
                Assert.True(read.OpenFolder);
            }
        }

        [Fact]
        public void Browse_FillsPathAndOnlyAnEmptyName()
        {
            // A fresh directory under the temp path whose last segment, "Photos", is what Browse
            // should copy into an empty name.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Photos");
            Directory.CreateDirectory(folder);
            // Answers the folder browser by clicking its button labelled "OK"; one answer is
            // queued for each of the two Browse clicks.
            Action<Form> pickOk = form => form.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
            using (OpenFolderDetailSettingForm detail = new OpenFolderDetailSettingForm())
            {
                detail.FolderName = string.Empty;
                detail.TargetFolder = folder;
                detail.Show();
                using (ModalAnswers answers = new ModalAnswers(pickOk, pickOk))
                {
                    ModalAnswers.Click(detail, "browseBtn");
                    Assert.Equal(folder, detail.TargetFolder);
                    // With the name empty, Browse fills it from the folder's last segment, which
                    // also enables OK.
                    Assert.Equal("Photos", detail.FolderName);
                    Assert.True(ModalAnswers.Find<Button>(detail, "okBtn").Enabled);

                    detail.FolderName = "Mine";
                    ModalAnswers.Click(detail, "browseBtn");
                    // A name that is already filled is kept after browsing.
                    Assert.Equal("Mine", detail.FolderName);
                    Assert.Equal(0, answers.Unanswered);
                }
            }
        }

        [Fact]
        public void FolderName_OverThirtyBytesIsCutToWholeCharactersWhenLeft()
        {
            using (OpenFolderDetailSettingForm detail = new OpenFolderDetailSettingForm())
            {
                detail.Show();
                TextBox folderName = ModalAnswers.Find<TextBox>(detail, "folderName");
                TextBox userName = ModalAnswers.Find<TextBox>(detail, "userName");
                // Types text into the name box, then moves focus to the user-name box so the
                // form's leave handling runs, and returns what the name box holds afterwards.
                Func<string, string> leave = typed =>
                {
                    folderName.Focus();
                    folderName.Text = typed;
                    userName.Focus();
                    return folderName.Text;
                };

                Assert.Equal(new string('a', 30), leave(new string('a', 30)));
                // 31 single-byte characters are cut to 30, and focus is held on the name box.
                Assert.Equal(new string('a', 30), leave(new string('a', 31)));
                Assert.True(folderName.Focused);

                // With UTF-8 as the default encoding each U+3042 takes 3 bytes, so this 31-byte
                // text is cut to "a" plus nine of them, 28 bytes, since the tenth would make 31.
                string multibyte = "a" + new string('\u3042', 10);
                string kept = leave(multibyte);
                Assert.StartsWith(kept, multibyte);
                Assert.True(Encoding.Default.GetByteCount(kept) <= 30);
                Assert.True(Encoding.Default.GetByteCount(multibyte.Substring(0, kept.Length + 1)) > 30);
            }
        }

        [Fact]
        public void OkButton_NeedsNameExceptInRunnerMode()
        {
            using (OpenFolderDetailSettingForm detail = new OpenFolderDetailSettingForm())
            {
                Button okBtn = ModalAnswers.Find<Button>(detail, "okBtn");
                TextBox folderName = ModalAnswers.Find<TextBox>(detail, "folderName");
                // Setting FolderName empty disables OK, and OK then follows every change of the
                // name box, even before the form is shown.
                detail.FolderName = string.Empty;
                Assert.False(okBtn.Enabled);
                folderName.Text = "x";
                Assert.True(okBtn.Enabled);
                folderName.Text = string.Empty;
                Assert.False(okBtn.Enabled);
            }
            // The factory returns a runner form here although the type id is random. In runner
            // mode OK is enabled without a name, the runner panel is hidden and the upper panel
            // shown.
            using (Form runner = (Form)new SettingUIFactory().CreateRunnerUI(Guid.NewGuid()))
            {
                runner.Show();
                Assert.True(ModalAnswers.Find<Button>(runner, "okBtn").Enabled);
                Assert.False(ModalAnswers.Find<Panel>(runner, "runnerPanel").Visible);
                Assert.True(ModalAnswers.Find<Panel>(runner, "upperPanel").Visible);
            }
        }

        [Fact]
        public void SelectedAction_IgnoresOtherTypesAndReadsANewActionEachTime()
        {
            OpenFolderActionImpl action = new OpenFolderActionImpl();
            action.Name = "Docs";
            action.TargetFolder = "/tmp/docs";
            using (IActionRunnerUI runner = new SettingUIFactory().CreateRunnerUI(action.TypeId))
            {
                runner.SelectedAction = action;
                OtherAction other = new OtherAction();
                other.Name = "Other";
                // Neither an action of another type nor null replaces the action set first.
                runner.SelectedAction = other;
                runner.SelectedAction = null;
                // Each read builds a new action with a new Id from the form's values, with
                // OpenFolder set.
                OpenFolderActionImpl first = (OpenFolderActionImpl)runner.SelectedAction;
                OpenFolderActionImpl second = (OpenFolderActionImpl)runner.SelectedAction;
                Assert.Equal("Docs", first.Name);
                Assert.Equal("/tmp/docs", first.TargetFolder);
                Assert.NotSame(action, first);
                Assert.NotSame(first, second);
                Assert.NotEqual(first.Id, second.Id);
                Assert.True(first.OpenFolder);
            }
        }
    }
}
