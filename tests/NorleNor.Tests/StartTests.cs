/*
 * Checks start-up for customer code 7: the padded title, the four side-bar controls and five
 * norlenor_ tables.
 */
using System.Windows.Forms;
using Xunit;

namespace NorleNor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsCustomerSideBarAndCreatesTables()
        {
            using (App app = new App(7))
            {
                // The code is padded to six digits, so 7 shows as 000007.
                Assert.Equal("HPWIN -  Codice cliente: 000007", app.Host.MainP.LblTitleBar.Text);
                Assert.Equal(4, Ui.Get<Panel>(app.Form, "pnlAction").Controls.Count);
                Ui.Db(db =>
                {
                    db.SetQuery("select count(*) as n from sqlite_master where type='table' and name like 'norlenor_%'");
                    Assert.Equal(5, db.GetRecordInteger(0, "n"));
                });
            }
        }
    }
}
