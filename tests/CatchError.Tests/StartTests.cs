/*
 * Checks that the window, as Program creates it, shows its five tab captions in order, an image on
 * each of its eight buttons, the picture box image and the form icon.
 */
using System.Windows.Forms;
using Xunit;

namespace CatchError.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheWindowWithItsTabsAndImages()
        {
            using (var ui = new Ui())
            {
                var tabs = ui.Get<TabControl>("tabCtrl");
                Assert.Equal(new[] { "Error History", "EtherCat Info", "Additional Reg.", "Level 2 Data", "Miscellaneous" },
                    new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text, tabs.TabPages[3].Text, tabs.TabPages[4].Text });
                foreach (var name in new[] { "Ethernet", "CAN", "serial", "get_errors", "clear_errors", "btnOpen", "save", "btnSendMail" })
                {
                    Assert.NotNull(ui.Get<Button>(name).Image);
                }
                Assert.NotNull(ui.Get<PictureBox>("pictureBox1").Image);
                Assert.NotNull(ui.Form.Icon);
                // Visible holds because Ui shows the form in its constructor.
                Assert.True(ui.Form.Visible);
            }
        }
    }
}
