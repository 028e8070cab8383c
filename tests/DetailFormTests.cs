using System;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.OpenFolder;
using OpenFolderActionUI;
using Xunit;

namespace OpenFolderAction.Tests
{
    public class DetailFormTests
    {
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
                    shownFolder = detail.TargetFolder;
                    detail.TargetFolder = "/tmp/other";
                    ModalAnswers.Click(detail, "okBtn");
                }))
                {
                    result = runner.ShowSetting(null);
                }
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal("/tmp/docs", shownFolder);
                OpenFolderActionImpl read = Assert.IsType<OpenFolderActionImpl>(runner.SelectedAction);
                Assert.Equal("Docs", read.Name);
                Assert.Equal("/tmp/other", read.TargetFolder);
                Assert.Equal("bob", read.UserName);
                Assert.Equal("secret", read.Password);
                Assert.True(read.OverwriteFile);
                Assert.True(read.OpenFolder);
            }
        }
    }
}
