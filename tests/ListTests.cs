/*
 * Drives the lists of the main menu (customer types, their discounts, food, payment templates and
 * users) through the forms the menu opens. Each change is checked both in the in-memory single
 * lists and in the database through TestDatabase. Every test opens the main window with
 * TestDatabase.ShowMainForm and uses WithList to queue steps for the list form before the menu
 * click that shows it. Nested Modal.Next calls queue the detail dialogs that toolbar buttons open
 * in the same way, always before the button is clicked. The user test changes the shared login and
 * sets it back to admin at its end.
 */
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
            // The steps are queued before the menu click so they are in place when the list form
            // appears. Close is called after them so the list does not stay open once they are
            // done.
            Modal.Next(form =>
            {
                steps((DlgMaster)form);
                form.Close();
            });
            // Menu items are looked up by name, so name must match an item of miSeznamy such as
            // DlgMasterCustomerType; an unknown name gives null and the click throws.
            Modal.Run(() => main.miSeznamy.DropDownItems[name].PerformClick());
        }

        /// <summary>
        /// A customer type still held by a customer must survive a delete, while a newly created
        /// unused type is deleted from both the list and the table.
        /// </summary>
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
                    // The refusal message box is answered with OK, and its caption is kept so it
                    // can be compared with the list's title.
                    Modal.Answer(DialogResult.OK, caption => refusal = caption);
                    list.tsbDelete.PerformClick();

                    // Queued for the detail dialog that tsbCreate opens: a new type named senior
                    // is saved with OK.
                    Modal.Next(detail =>
                    {
                        ((DlgDetailCustomerType)detail).tbName.Text = "senior";
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbCreate.PerformClick();
                    // The new type is found by name in the single list to get the id it was saved
                    // with, so it can be selected.
                    Modal.SelectRow(list, SingleCustomerTypeList.Instance.ListCustomerType.First(t => t.Name == "senior").EntityID);
                    list.tsbDelete.PerformClick();
                });
                Assert.Equal("Typy zákazníků", refusal);
                // Calling Remove directly returns the refusal text, which names a customer using
                // the type.
                Assert.Contains(": Ferda Mravenec, ", new TableCustomerType().Remove(used));
                Assert.Contains(used, SingleCustomerTypeList.Instance.ListCustomerType);
                // The used row is still in the table, while no senior row is left.
                Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM CustomerType WHERE ID = " + used.EntityID));
                Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM CustomerType WHERE name = 'senior'"));
            }
        }

        [Fact]
        public void CustomerTypeDiscountIsUsedByTheNextSaleOnceCreatedChangedOrDeleted()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                Customer brouk = TestDatabase.CustomerNamed("Brouk");
                Activity gym = SingleActivityList.Instance["Posilovna"];
                DateTime morning = DateTime.Today.AddHours(9), evening = DateTime.Today.AddHours(18);
                // The price is recalculated on every call, so each assertion sees the discounts
                // saved up to that point. The last argument stays 0 throughout.
                Func<DateTime, double> price = time => Customer.CalculatePrice(brouk, gym, time, 0);
                // Prices before any discount for Brouk at Posilovna are 143 at 9:00 and 190 at
                // 18:00.
                Assert.Equal(143, price(morning));
                Assert.Equal(190, price(evening));
                WithList(main, "DlgMasterCustomerTypeDiscount", list =>
                {
                    // fill queues the detail dialog with a discount of 50 for Brouk's customer
                    // type on the given range. It must be called before the button that opens the
                    // dialog.
                    Action<ActivityTimeRange> fill = range => Modal.Next(detail =>
                    {
                        DlgDetailCustomerTypeDiscount discount = (DlgDetailCustomerTypeDiscount)detail;
                        discount.cbActivityTimeRange.SelectedItem = range;
                        discount.cbCustomerType.SelectedItem = brouk.CustomerType;
                        discount.nudDiscount.Value = 50;
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    // With the discount on the morning range, the morning price falls from 143 to
                    // 75.
                    fill(gym.findActivityTimeRange(morning.TimeOfDay));
                    list.tsbCreate.PerformClick();
                    Assert.Equal(75, price(morning));

                    // Editing the row with the evening range moves the discount. The morning price
                    // goes back to 143 and the evening price falls from 190 to 100.
                    fill(gym.findActivityTimeRange(evening.TimeOfDay));
                    list.tsbDetail.PerformClick();
                    Assert.Equal(143, price(morning));
                    Assert.Equal(100, price(evening));

                    // Deleting the discount brings the evening price back to 190.
                    list.tsbDelete.PerformClick();
                    Assert.Equal(190, price(evening));
                });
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
                    // Cell 0 holds the id as text, so the id is compared through ToString.
                    Assert.Equal(fanta.EntityID.ToString(), list.dataGridView.Rows[0].Cells[0].Value);
                    // A second Up on the top row keeps Fanta first.
                    list.tsbUp.PerformClick();
                    Assert.Equal(fanta.EntityID.ToString(), list.dataGridView.Rows[0].Cells[0].Value);
                });
                // Food objects built from the ids show the stored order, Fanta 1 and Cola 2, so
                // both swapped rows were saved.
                Assert.Equal(1, new Food(fanta.EntityID).RowOrder);
                Assert.Equal(2, new Food(cola.EntityID).RowOrder);
                // The list is opened a second time, and Down sends Fanta back to place 2.
                WithList(main, "DlgMasterFood", list =>
                {
                    Modal.SelectRow(list, fanta.EntityID);
                    list.tsbDown.PerformClick();
                });
                Assert.Equal(2, new Food(fanta.EntityID).RowOrder);
            }
        }

        /// <summary>
        /// The description column of a template must come from the formular whose id equals
        /// TemplateSourceId, even when that id differs from the formular's place in the list.
        /// </summary>
        [Fact]
        public void PaymentTemplateShowsTheFormularOfItsId()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                // A deleted formular leaves a gap: ids no longer match places in the list.
                FormularType gone = new FormularType { Name = "Zrušený", Description = "zrušený" };
                gone.saveEntity();
                FormularType kept = new FormularType { Name = "Dárek", Description = "dárkový" };
                kept.saveEntity();
                // Deleting the earlier formular only after kept is saved leaves the gap, and
                // loadList refreshes the single list without it.
                gone.deleteEntity();
                SingleFormularTypeList.Instance.loadList();
                PaymentTemplate template = new PaymentTemplate { TemplateSourceId = kept.EntityID, Description = "Poukaz", Price = 500, Dph = 20 };
                template.saveEntity();
                // The template is added by hand to both the list and the id index of the single
                // list so that the list form shows it.
                SinglePaymentTemplateList.Instance.ListPaymentTemplate.Insert(0, template);
                SinglePaymentTemplateList.Instance[template.EntityID] = template;
                WithList(main, "DlgMasterPaymentTemplate", list =>
                {
                    Modal.SelectRow(list, template.EntityID);
                    // Column 1 shows dárkový, the description of kept.
                    Assert.Equal("dárkový", list.dataGridView.CurrentRow.Cells[1].Value);
                });
                // ToString starts with the formular name, followed by the template description.
                Assert.StartsWith("Dárek ... Poukaz", template.ToString());
                // Clean-up removes the template and kept and reloads the formular list.
                SinglePaymentTemplateList.Instance.ListPaymentTemplate.Remove(template);
                template.deleteEntity();
                kept.deleteEntity();
                SingleFormularTypeList.Instance.loadList();
            }
        }

        /// <summary>
        /// Applying the worker template to a new user stores 44 relation rows for that user. After
        /// that user logs in, every list in the menu and bPermanentka are disabled.
        /// </summary>
        [Fact]
        public void WorkerTemplateDisablesTheListsForTheNewUser()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                WithList(main, "DlgMasterUser", list =>
                {
                    // Queued for the create dialog: a user pracovnik with the password heslo.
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
                        // The Yes answer is queued before bWorker is clicked, ready for the
                        // message box that the click brings up.
                        Modal.Answer(DialogResult.Yes);
                        ((DlgDetailUser)detail).bWorker.PerformClick();
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbDetail.PerformClick();
                });
            }
            // The user is read from the single list after the main window is disposed.
            User worker = SingleUserList.Instance.ListUser.First(u => u.UserName == "pracovnik");
            Assert.Equal(44L, TestDatabase.Scalar("SELECT count(*) FROM UserControlledActionRelations WHERE userId = " + worker.EntityID));

            Assert.True(UserRights.Instance.Login("pracovnik", "heslo"));
            // A main window built after the worker's login is checked, and it is disposed by hand
            // because it is never shown.
            MainForm workersWindow = new MainForm(Program.ReadLicence());
            Assert.All(workersWindow.miSeznamy.DropDownItems.Cast<ToolStripItem>(), item => Assert.False(item.Enabled));
            Assert.False(workersWindow.bPermanentka.Enabled);
            workersWindow.Dispose();
            // The shared login is set back to admin.
            UserRights.Instance.Login("admin", "admin");
        }
    }
}
