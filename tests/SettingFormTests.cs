using System;
using System.Drawing;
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
        private static readonly Action<Form> Cancel = form => ModalAnswers.Click(form, "cancelBtn");

        private OpenFolderSettingForm form;

        public void Dispose()
        {
            if (this.form != null)
            {
                this.form.Dispose();
            }
        }

        private ListBox Open(params IAction[] actions)
        {
            this.form = (OpenFolderSettingForm)new SettingUIFactory().Create(Guid.NewGuid());
            this.form.SetActions(actions);
            this.form.Show();
            return (ListBox)this.form.Controls.Find("folderSetting", true)[0];
        }

        private static OpenFolderActionImpl NewAction(string name, string folder)
        {
            OpenFolderActionImpl action = new OpenFolderActionImpl();
            action.Name = name;
            action.TargetFolder = folder;
            return action;
        }

        private static Action<Form> Fill(string name, string folder)
        {
            return form =>
            {
                OpenFolderDetailSettingForm detail = (OpenFolderDetailSettingForm)form;
                detail.FolderName = name;
                detail.TargetFolder = folder;
                ModalAnswers.Click(detail, "okBtn");
            };
        }

        [Fact]
        public void Create_ReturnsSettingDialogFilledFromResources()
        {
            using (IActionSettingUI ui = new SettingUIFactory().Create(Guid.NewGuid()))
            {
                OpenFolderSettingForm form = Assert.IsType<OpenFolderSettingForm>(ui);
                Assert.Equal("Open Folder Actions", form.Text);
                Button newBtn = (Button)form.Controls.Find("newBtn", true)[0];
                Assert.Equal("New...", newBtn.Text);
                Assert.Equal(new Point(294, 12), newBtn.Location);
                Assert.True(newBtn.Enabled);
                Assert.False(form.Controls.Find("editBtn", true)[0].Enabled);
                Assert.False(form.Controls.Find("deleteBtn", true)[0].Enabled);
            }
        }

        [Fact]
        public void EditToDuplicateName_CancelRestoresNameAndFolder()
        {
            OpenFolderActionImpl b = NewAction("B", "/tmp/b");
            ListBox list = this.Open(NewAction("A", "/tmp/a"), b);
            list.SelectedIndex = 1;
            using (ModalAnswers answers = new ModalAnswers(Fill("A", "/tmp/c"), Cancel))
            {
                ModalAnswers.Click(this.form, "editBtn");
                Assert.Equal(1, answers.MessageBoxes);
                Assert.Equal(0, answers.Unanswered);
            }
            Assert.Equal("B", b.Name);
            Assert.Equal("/tmp/b", b.TargetFolder);
            Assert.Equal("B ( /tmp/b )", list.GetItemText(b));
        }
    }
}
