/*
 * Tests the open-folder setting form made by the factory: resources, list text, the 30-action
 * limit on New, adding, editing, deleting, the duplicate-name check and writing the open-folder
 * flag on OK. Open builds a form from the given actions and shows it, and detail dialogs opened by
 * buttons are answered in order by ModalAnswers, mostly through Fill. xUnit makes a new instance
 * per test, so the form field belongs to one test and Dispose closes it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.OpenFolder;
using OpenFolderActionUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenFolderAction.Tests
{
    public class SettingFormTests : IDisposable
    {
        private static readonly Action<Form> Ok = form => ModalAnswers.Click(form, "okBtn");

        private static readonly Action<Form> Cancel = form => ModalAnswers.Click(form, "cancelBtn");

        private OpenFolderSettingForm form;

        private ListBox list;

        public void Dispose()
        {
            if (this.form != null)
            {
                this.form.Dispose();
            }
        }

        private void Open(params IAction[] actions)
        {
            // The type id is random; the cast shows the factory returns the setting form for any
            // id.
            this.form = (OpenFolderSettingForm)new SettingUIFactory().Create(Guid.NewGuid());
            this.form.SetActions(actions);
            this.form.Show();
            this.list = ModalAnswers.Find<ListBox>(this.form, "folderSetting");
        }

        private bool NewEnabled
        {
            get { return ModalAnswers.Find<Button>(this.form, "newBtn").Enabled; }
        }

        private static OpenFolderActionImpl NewAction(string name, string folder)
        {
            OpenFolderActionImpl action = new OpenFolderActionImpl();
            action.Name = name;
            action.TargetFolder = folder;
            return action;
        }

        private static IAction[] NewActions(int count)
        {
            // Names run "A0", "A1", ... with folders "/tmp/0", "/tmp/1", ..., so every name
            // differs.
            return Enumerable.Range(0, count).Select(i => (IAction)NewAction("A" + i, "/tmp/" + i)).ToArray();
        }

        /// <summary>
        /// Builds an answer that types a name and folder into the detail form and clicks the given
        /// button, OK by default.
        /// </summary>
        private static Action<Form> Fill(string name, string folder, string button = "okBtn")
        {
            return form =>
            {
                OpenFolderDetailSettingForm detail = (OpenFolderDetailSettingForm)form;
                detail.FolderName = name;
                detail.TargetFolder = folder;
                ModalAnswers.Click(detail, button);
            };
        }

        private string[] Names()
        {
            return this.form.GetActions().Select(action => action.Name).ToArray();
        }

        [Fact]
        public void Create_ReturnsSettingDialogFilledFromResources()
        {
            using (IActionSettingUI ui = new SettingUIFactory().Create(Guid.NewGuid()))
            {
                OpenFolderSettingForm form = Assert.IsType<OpenFolderSettingForm>(ui);
                Assert.Equal("Open Folder Actions", form.Text);
                Button newBtn = ModalAnswers.Find<Button>(form, "newBtn");
                Assert.Equal("New...", newBtn.Text);
                // Text and location come from the form's resources; Edit and Delete start disabled
                // because nothing is selected.
                Assert.Equal(new Point(294, 12), newBtn.Location);
                Assert.True(newBtn.Enabled);
                Assert.False(ModalAnswers.Find<Button>(form, "editBtn").Enabled);
                Assert.False(ModalAnswers.Find<Button>(form, "deleteBtn").Enabled);
            }
        }

        [Fact]
        public void SetActions_ListsNameAndFolderAndTakesFirstOpenFolder()
        {
            OpenFolderActionImpl docs = NewAction("Docs", "/tmp/docs");
            OpenFolderActionImpl plain = NewAction("Plain", string.Empty);
            plain.OpenFolder = true;
            this.Open(docs, plain);
            // An item reads "Name ( folder )", and just the name when the folder is empty.
            Assert.Equal("Docs ( /tmp/docs )", this.list.GetItemText(docs));
            Assert.Equal("Plain", this.list.GetItemText(plain));
            // The check box follows the first action only: Docs has OpenFolder false, so Plain's
            // true is not shown.
            Assert.False(ModalAnswers.Find<CheckBox>(this.form, "openCB").Checked);
        }

        [Fact]
        public void NewButton_IsDisabledAtThirtyActions()
        {
            this.Open(NewActions(30));
            Assert.False(this.NewEnabled);
            // Dispose is called by hand to drop the first form before Open replaces the field;
            // xUnit's later Dispose closes the second.
            this.Dispose();

            this.Open(NewActions(29));
            Assert.True(this.NewEnabled);
            // Adding the thirtieth action through New disables New at once.
            using (new ModalAnswers(Fill("B", "/tmp/b")))
            {
                ModalAnswers.Click(this.form, "newBtn");
            }
            Assert.Equal(30, this.list.Items.Count);
            Assert.False(this.NewEnabled);
        }

        [Fact]
        public void New_AddsActionWithDetailValues()
        {
            this.Open();
            string shownName = null;
            string shownFolder = null;
            bool okBeforeName = true;
            bool okAfterName = false;
            using (ModalAnswers answers = new ModalAnswers(form =>
            {
                OpenFolderDetailSettingForm detail = (OpenFolderDetailSettingForm)form;
                shownName = detail.FolderName;
                shownFolder = detail.TargetFolder;
                okBeforeName = ModalAnswers.Find<Button>(detail, "okBtn").Enabled;
                ModalAnswers.Find<TextBox>(detail, "folderName").Text = "Pics";
                okAfterName = ModalAnswers.Find<Button>(detail, "okBtn").Enabled;
                detail.TargetFolder = "/tmp/pics";
                detail.UserName = "bob";
                detail.Password = "secret";
                detail.OverwriteFile = true;
                ModalAnswers.Click(detail, "okBtn");
            }))
            {
                ModalAnswers.Click(this.form, "newBtn");
                Assert.Equal(0, answers.Unanswered);
            }
            Assert.Equal(string.Empty, shownName);
            // A new detail dialog opens with an empty name, the user's personal folder as target,
            // and OK disabled until a name is typed.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), shownFolder);
            Assert.False(okBeforeName);
            Assert.True(okAfterName);
            OpenFolderActionImpl action = (OpenFolderActionImpl)Assert.Single(this.form.GetActions());
            Assert.Equal("Pics", action.Name);
            Assert.Equal("/tmp/pics", action.TargetFolder);
            Assert.Equal("bob", action.UserName);
            Assert.Equal("secret", action.Password);
            Assert.True(action.OverwriteFile);
        }

        [Fact]
        public void New_CancelAddsNothing()
        {
            this.Open(NewAction("Docs", "/tmp/docs"));
            // Cancel on the new-action dialog leaves the list as it was.
            using (new ModalAnswers(Cancel))
            {
                ModalAnswers.Click(this.form, "newBtn");
            }
            Assert.Equal(new string[] { "Docs" }, this.Names());
        }

        [Fact]
        public void Edit_UpdatesSelectedItemAndCancelLeavesIt()
        {
            OpenFolderActionImpl music = NewAction("Music", "/tmp/music");
            music.UserName = "bob";
            this.Open(NewAction("Docs", "/tmp/docs"), music);
            this.list.SelectedIndex = 1;
            string[] shown = null;
            // The first answer records what the dialog shows for the selected item and renames it;
            // the second types other values and cancels.
            using (new ModalAnswers(form =>
            {
                OpenFolderDetailSettingForm detail = (OpenFolderDetailSettingForm)form;
                shown = new string[] { detail.FolderName, detail.TargetFolder, detail.UserName };
                detail.FolderName = "Songs";
                ModalAnswers.Click(detail, "okBtn");
            }, Fill("Other", "/tmp/other", "cancelBtn")))
            {
                ModalAnswers.Click(this.form, "editBtn");
                Assert.Equal(new string[] { "Music", "/tmp/music", "bob" }, shown);
                // OK edits the same object in place, refreshes its item text and keeps the
                // selection.
                Assert.Same(music, this.list.Items[1]);
                Assert.Equal("Songs ( /tmp/music )", this.list.GetItemText(music));
                Assert.Equal(1, this.list.SelectedIndex);

                ModalAnswers.Click(this.form, "editBtn");
            }
            // The cancelled edit leaves the name from the first edit and the original folder.
            Assert.Equal("Songs", music.Name);
            Assert.Equal("/tmp/music", music.TargetFolder);
        }

        [Fact]
        public void Delete_RemovesSelectedItemAndEnablesNew()
        {
            IAction[] actions = NewActions(30);
            this.Open(actions);
            this.list.SelectedIndex = 1;
            // Deleting from 30 actions brings the count to 29 and enables New again.
            ModalAnswers.Click(this.form, "deleteBtn");
            Assert.Equal(29, this.list.Items.Count);
            Assert.DoesNotContain(actions[1], this.form.GetActions());
            Assert.True(this.NewEnabled);
        }

        [Fact]
        public void DuplicateName_ShowsMessageAndReopensUntilUnique()
        {
            this.Open(NewAction("Docs", "/tmp/docs"));
            string reopenedWith = null;
            // The first answer repeats an existing name, so the form shows one message box, which
            // ModalAnswers closes. The dialog then reopens with the typed name still in it, and
            // the second answer gives a unique name.
            using (ModalAnswers answers = new ModalAnswers(Fill("Docs", "/tmp/new"), form =>
            {
                reopenedWith = ((OpenFolderDetailSettingForm)form).FolderName;
                Fill("Docs2", "/tmp/new")(form);
            }))
            {
                ModalAnswers.Click(this.form, "newBtn");
                Assert.Equal(1, answers.MessageBoxes);
            }
            Assert.Equal("Docs", reopenedWith);
            Assert.Equal(new string[] { "Docs", "Docs2" }, this.Names());
        }

        [Fact]
        public void DuplicateCheck_SkipsOwnEntryAndIsCaseSensitive()
        {
            this.Open(NewAction("Docs", "/tmp/docs"));
            this.list.SelectedIndex = 0;
            // Ok confirms the edit of Docs unchanged, which must not clash with itself. New then
            // adds "docs", which differs only in case and is accepted.
            using (ModalAnswers answers = new ModalAnswers(Ok, Fill("docs", "/tmp/lower")))
            {
                ModalAnswers.Click(this.form, "editBtn");
                ModalAnswers.Click(this.form, "newBtn");
                Assert.Equal(0, answers.MessageBoxes);
            }
            Assert.Equal(new string[] { "Docs", "docs" }, this.Names());
        }

        [Fact]
        public void EditToDuplicateName_CancelRestoresNameAndFolder()
        {
            OpenFolderActionImpl b = NewAction("B", "/tmp/b");
            this.Open(NewAction("A", "/tmp/a"), b);
            this.list.SelectedIndex = 1;
            // Editing B to the name A fails the check, so the dialog reopens and is cancelled; B
            // then keeps its earlier name, folder and list text.
            using (ModalAnswers answers = new ModalAnswers(Fill("A", "/tmp/c"), Cancel))
            {
                ModalAnswers.Click(this.form, "editBtn");
                Assert.Equal(1, answers.MessageBoxes);
                Assert.Equal(0, answers.Unanswered);
            }
            Assert.Equal("B", b.Name);
            Assert.Equal("/tmp/b", b.TargetFolder);
            Assert.Equal("B ( /tmp/b )", this.list.GetItemText(b));
        }

        [Fact]
        public void Ok_WritesOpenFolderToEveryActionInListOrder()
        {
            OpenFolderActionImpl first = NewAction("A", "/tmp/a");
            first.OpenFolder = true;
            OpenFolderActionImpl second = NewAction("B", "/tmp/b");
            this.Open(first, second);
            CheckBox openCB = ModalAnswers.Find<CheckBox>(this.form, "openCB");
            // The check box starts checked from the first action. Clearing it and pressing OK
            // writes false to every action, and GetActions keeps the same objects in list order.
            Assert.True(openCB.Checked);
            openCB.Checked = false;
            ModalAnswers.Click(this.form, "okBtn");
            IAction[] actions = this.form.GetActions();
            Assert.Equal(2, actions.Length);
            Assert.Same(first, actions[0]);
            Assert.Same(second, actions[1]);
            Assert.False(first.OpenFolder);
            Assert.False(second.OpenFolder);
        }
    }
}
