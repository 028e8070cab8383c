using System;
using System.Drawing;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.OpenFolder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenFolderAction.Tests
{
    public class SettingFormTests
    {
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
    }
}
