/*
 * Covers the program's start and the activity list. The first test opens the test database and
 * checks the parameters the start creates, and that Program.OpenDatabase restores emptied ones. It
 * then logs in through DlgLogin with a wrong and then a right password, and opens the main window
 * in demo mode. The second test creates an activity through DlgMasterActivity, gives it two time
 * ranges through a nested range list, switches it to goods, reads it back from the database and
 * finally deletes it with its ranges. Every dialog is driven by Modal.Next steps queued before the
 * click or ShowDialog that opens it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FitCentrum.Core;
using FitCentrum.UI;
using FitcentrumLicenceGenerator;
using Xunit;

namespace FitCentrum.Tests
{
    /// <summary>
    /// The start's joins and the activity list as the main window opens it.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartMakesParametersRefusesAWrongLoginAndRunsInDemoMode()
        {
            TestDatabase.Open();
            // Thirteen parameter rows exist after the open, and CheckAllParams returns null for
            // them.
            Assert.Equal(13L, TestDatabase.Scalar("SELECT count(*) FROM Parameter"));
            Assert.Null(SingleParameterList.Instance.CheckAllParams());
            Assert.Equal("DemoFit", SingleParameterList.Instance["NazevSpolecnosti"].ValueValue);
            // An emptied company name and IČ are made again with their defaults and saved.
            SingleParameterList.Instance["NazevSpolecnosti"].ValueValue = "";
            SingleParameterList.Instance["IC"].ValueValue = "";
            Program.OpenDatabase();
            Assert.Equal(2L, TestDatabase.Scalar("SELECT count(*) FROM Parameter WHERE value IN ('DemoFit', '12345678')"));

            using (DlgLogin login = new DlgLogin())
            {
                string refusal = null;
                // The queued steps act on login directly rather than on the dialog argument.
                Modal.Next(dialog =>
                {
                    login.tbUserName.Text = "admin";
                    login.tbPassword.Text = "spatne";
                    // For the wrong password, the message box is answered OK and its caption is
                    // kept. DialogResult stays None, so the dialog stays open for the second try.
                    Modal.Answer(DialogResult.OK, caption => refusal = caption);
                    login.bOK.PerformClick();
                    Assert.Equal(DialogResult.None, login.DialogResult);
                    login.tbPassword.Text = "admin";
                    login.bOK.PerformClick();
                });
                // ShowDialog runs inside Modal.Run and must return OK once the right password is
                // given.
                Modal.Run(() => Assert.Equal(DialogResult.OK, login.ShowDialog()));
                // The refusal box carries the login dialog's title as its caption.
                Assert.Equal(login.Text, refusal);
            }
            Assert.Equal("admin", UserRights.Instance.ActiveUser.UserName);

            // ReadLicence reports DemoMode here, and the status bar then shows it together with
            // the company name.
            LicenceHandler.LicenceResult licence = Program.ReadLicence();
            Assert.Equal(LicenceHandler.CodeResult.DemoMode, licence.Result);
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                Assert.Contains("DemoFit", main.slLicence.Text);
                Assert.Contains("demo", main.slLicence.Text);
                Assert.Contains("admin", main.slUser.Text);
                // For admin, every item of the list menu is enabled.
                Assert.All(main.miSeznamy.DropDownItems.Cast<ToolStripItem>(), item => Assert.True(item.Enabled));
            }
        }

        /// <summary>
        /// In one opening of the list, an activity is created, given time ranges and switched to
        /// goods. It is then checked in the database and among the activity tiles, and deleted with
        /// its ranges in a second opening.
        /// </summary>
        [Fact]
        public void ActivityIsCreatedEditedGivenTimeRangesAndDeleted()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                Activity activity = null;
                // The outer step runs on the activity list and itself queues the detail and range
                // dialogs that each click opens, so the whole sequence happens while the list is
                // shown.
                Modal.Next(form =>
                {
                    DlgMaster list = (DlgMaster)form;
                    Assert.Equal("DlgMasterActivity", list.Name);
                    Modal.Next(detail =>
                    {
                        Modal.Find<TextBox>(detail, "tbName").Text = "Kruhový trénink";
                        Modal.Find<TextBox>(detail, "tbDescription").Text = "kruhový trénink v sále";
                        Modal.Find<CheckBox>(detail, "cbActivityEnabled").Checked = true;
                        Modal.Find<RadioButton>(detail, "rbText").Checked = true;
                        Modal.Find<Button>(detail, "bColor").BackColor = Color.Orange;
                        Modal.Find<PictureBox>(detail, "pbButtonImage").Image = new Bitmap(20, 20);
                        // A new activity starts as a service.
                        Assert.True(Modal.Find<RadioButton>(detail, "rbSluzba").Checked);
                        // bCasovaPasma stays disabled for an activity that has not been saved yet.
                        Assert.False(Modal.Find<Button>(detail, "bCasovaPasma").Enabled);
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbCreate.PerformClick();
                    // The saved activity is looked up by name to get its id.
                    activity = SingleActivityList.Instance["Kruhový trénink"];
                    Modal.SelectRow(list, activity.EntityID);

                    Modal.Next(detail =>
                    {
                        // Queued inside the detail step for the range list that bCasovaPasma
                        // opens.
                        Modal.Next(ranges =>
                        {
                            DlgMaster rangeList = (DlgMaster)ranges;
                            Assert.Equal("DlgMasterActivityTimeRange", rangeList.Name);
                            // Makes the ranges 6:00–11:00 at a price of 96 and 12:00–17:00 at 102.
                            foreach (int hour in new[] { 6, 12 })
                            {
                                Modal.Next(rangeDetail =>
                                {
                                    DlgDetailActivityTimeRange range = (DlgDetailActivityTimeRange)rangeDetail;
                                    range.dtpTimeFrom.Value = DateTime.Today.AddHours(hour);
                                    range.dtpTimeTo.Value = DateTime.Today.AddHours(hour + 5);
                                    range.nudPrice.Value = 90 + hour;
                                    Modal.Find<Button>(range, "bOK").PerformClick();
                                });
                                rangeList.tsbCreate.PerformClick();
                            }
                            Assert.Equal(2, rangeList.dataGridView.Rows.Count);
                            rangeList.Close();
                        });
                        Modal.Find<Button>(detail, "bCasovaPasma").PerformClick();
                        // rbZbozi switches the activity from a service to goods before it is
                        // saved.
                        Modal.Find<RadioButton>(detail, "rbZbozi").Checked = true;
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbDetail.PerformClick();
                    list.Close();
                });
                Modal.Run(() => main.miSeznamy.DropDownItems["DlgMasterActivity"].PerformClick());

                // An Activity built from the id is checked rather than the object held by the
                // single list.
                Activity stored = new Activity(activity.EntityID);
                Assert.Equal("kruhový trénink v sále", stored.Description);
                Assert.Equal(Fenrarel.Windows.Forms.TyleStyle.tsText, stored.ButtonPictureEnabled);
                Assert.Equal(Color.Orange.ToArgb(), stored.ButtonColor);
                Assert.NotNull(stored.ButtonImage);
                Assert.Equal("Free", stored.FormularType.Name);
                Assert.Equal(11, stored.RowOrder);
                // 8:00 falls in the 6:00–11:00 range, so the basic cost is that range's 96.
                Assert.Equal(96.0, Customer.BasicCost(activity, new TimeSpan(8, 0, 0)));
                Assert.Equal(2L, TestDatabase.Scalar("SELECT count(*) FROM ActivityTimeRange WHERE activityID = " + activity.EntityID));
                // The arguments are reversed: the tile's text must be contained in the activity
                // name.
                Assert.Contains(Modal.Tile(main.tbpActivity, "Kruhový trénink").Text, "Kruhový trénink");

                Modal.Next(form =>
                {
                    DlgMaster list = (DlgMaster)form;
                    Modal.SelectRow(list, activity.EntityID);
                    // Deleting removes the activity from the single list and from the table,
                    // together with its time ranges.
                    list.tsbDelete.PerformClick();
                    list.Close();
                });
                Modal.Run(() => main.miSeznamy.DropDownItems["DlgMasterActivity"].PerformClick());
                Assert.Null(SingleActivityList.Instance["Kruhový trénink"]);
                Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM Activity WHERE ID = " + activity.EntityID));
                Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM ActivityTimeRange WHERE activityID = " + activity.EntityID));
            }
        }
    }
}
