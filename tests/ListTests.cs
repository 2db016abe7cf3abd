using System;
using System.Linq;
using System.Windows.Forms;
using FitCentrum.Core;
using FitCentrum.UI;
using Xunit;

namespace FitCentrum.Tests
{
    /// <summary>
    /// The lists of the main menu through DlgMaster as the main window opens them.
    /// </summary>
    public class ListTests
    {
        /// <summary>
        /// Opens the list of the menu item and runs steps on it.
        /// </summary>
        private static void WithList(MainForm main, string name, Action<DlgMaster> steps)
        {
            Modal.Next(form =>
            {
                steps((DlgMaster)form);
                form.Close();
            });
            Modal.Run(() => main.miSeznamy.DropDownItems[name].PerformClick());
        }

        [Fact]
        public void CustomerTypeInUseIsRefusedAndAFreeOneDeleted()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                CustomerType used = SingleCustomerTypeList.Instance.ListCustomerType.First(t => t.Name == "obyčejný");
                string refusal = null;
                WithList(main, "DlgMasterCustomerType", list =>
                {
                    Modal.SelectRow(list, used.EntityID);
                    Modal.Answer(DialogResult.OK, caption => refusal = caption);
                    list.tsbDelete.PerformClick();

                    Modal.Next(detail =>
                    {
                        ((DlgDetailCustomerType)detail).tbName.Text = "senior";
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbCreate.PerformClick();
                    Modal.SelectRow(list, SingleCustomerTypeList.Instance.ListCustomerType.First(t => t.Name == "senior").EntityID);
                    list.tsbDelete.PerformClick();
                });
                Assert.Equal("Typy zákazníků", refusal);
                Assert.Contains(used, SingleCustomerTypeList.Instance.ListCustomerType);
                Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM CustomerType WHERE ID = " + used.EntityID));
                Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM CustomerType WHERE name = 'senior'"));
            }
        }

        [Fact]
        public void FoodMovesUpAndBothRowsAreSaved()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                Food fanta = SingleFoodList.Instance.ListFood.First(f => f.Name == "Fanta");
                Food cola = SingleFoodList.Instance.ListFood.First(f => f.Name == "Cola");
                WithList(main, "DlgMasterFood", list =>
                {
                    Modal.SelectRow(list, fanta.EntityID);
                    list.tsbUp.PerformClick();
                    Assert.Equal(fanta.EntityID.ToString(), list.dataGridView.Rows[0].Cells[0].Value);
                    list.tsbUp.PerformClick();
                    Assert.Equal(fanta.EntityID.ToString(), list.dataGridView.Rows[0].Cells[0].Value);
                });
                Assert.Equal(1, new Food(fanta.EntityID).RowOrder);
                Assert.Equal(2, new Food(cola.EntityID).RowOrder);
                WithList(main, "DlgMasterFood", list =>
                {
                    Modal.SelectRow(list, fanta.EntityID);
                    list.tsbDown.PerformClick();
                });
                Assert.Equal(2, new Food(fanta.EntityID).RowOrder);
            }
        }

        [Fact]
        public void WorkerTemplateDisablesTheListsForTheNewUser()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                WithList(main, "DlgMasterUser", list =>
                {
                    Modal.Next(detail =>
                    {
                        ((DlgDetailUser)detail).tbUserName.Text = "pracovnik";
                        ((DlgDetailUser)detail).tbPassword.Text = "heslo";
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbCreate.PerformClick();
                    Modal.SelectRow(list, SingleUserList.Instance.ListUser.First(u => u.UserName == "pracovnik").EntityID);
                    Modal.Next(detail =>
                    {
                        Modal.Answer(DialogResult.Yes);
                        ((DlgDetailUser)detail).bWorker.PerformClick();
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbDetail.PerformClick();
                });
            }
            User worker = SingleUserList.Instance.ListUser.First(u => u.UserName == "pracovnik");
            Assert.Equal(44L, TestDatabase.Scalar("SELECT count(*) FROM UserControlledActionRelations WHERE userId = " + worker.EntityID));

            Assert.True(UserRights.Instance.Login("pracovnik", "heslo"));
            MainForm workersWindow = new MainForm(Program.ReadLicence());
            Assert.All(workersWindow.miSeznamy.DropDownItems.Cast<ToolStripItem>(), item => Assert.False(item.Enabled));
            Assert.False(workersWindow.bPermanentka.Enabled);
            workersWindow.Dispose();
            UserRights.Instance.Login("admin", "admin");
        }
    }
}
