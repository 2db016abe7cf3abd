/*
 * Drives the main window as an operator does: typing card numbers, pressing buttons and tiles with
 * PerformClick, and answering modal dialogs through Modal. It then checks labels, the visit log,
 * accounts read back from the database and raw SQL counts. Each test arrives with its own key
 * number, from 7 to 14, and presses bOdchod at the end, so bPrichod's key check never refuses one
 * test because of another test's visit. Dialog handlers are registered with Modal.Next or
 * Modal.Answer before the click that opens the dialog, because that click returns only after the
 * modal dialog closes.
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
    /// The customer desk of the main window on the demo data, as an operator uses it.
    /// </summary>
    public class DeskTests
    {
        /// <summary>
        /// The card of the demo customer whom Account("Ferda") reads by name.
        /// </summary>
        private const string Ferda = "111222333";

        /// <summary>
        /// The main window with the customer of the card, arrived with the locker key.
        /// </summary>
        private static MainForm Arrive(string card, int key)
        {
            // Goes through bCard_Click rather than calling callBack directly, so the lookup runs
            // as it does when the number is typed.
            MainForm main = TestDatabase.ShowMainForm();
            main.tbCard.Text = card;
            main.bCard.PerformClick();
            main.nudKey.Value = key;
            main.bPrichod.PerformClick();
            return main;
        }

        private static double Account(string name)
        {
            // A new Customer built from the EntityID reads the account independently of the form's
            // customer object.
            return new Customer(TestDatabase.CustomerNamed(name).EntityID).Account;
        }

        private static string[] Log(MainForm main)
        {
            return main.lbLog.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        private static void Deposit(MainForm main, decimal amount)
        {
            // Fills the amount and presses bOK in the DoVklad dialog that bVklad opens next.
            Modal.Next(dialog =>
            {
                ((DoVklad)dialog).nudCastka.Value = amount;
                Modal.Find<Button>(dialog, "bOK").PerformClick();
            });
            Modal.Run(() => main.bVklad.PerformClick());
        }

        /// <summary>
        /// Buys a pass (bPermanentka) or a punch card (bKontovka) of the activity for 1000 Kč.
        /// </summary>
        private static void Buy(Button button, string activity, bool fromAccount)
        {
            // nudCount is left at the dialog's own value;
            // BoughtPassMakesTheActivityFreeAndPunchCardIsPaidInCash expects prepaidCount 10 for a
            // punch card bought this way.
            Modal.Next(dialog =>
            {
                DlgNakup nakup = (DlgNakup)dialog;
                nakup.cbActivity.SelectedItem = SingleActivityList.Instance[activity];
                nakup.nudPrice.Value = 1000;
                nakup.rbCash.Checked = !fromAccount;
                Modal.Find<Button>(dialog, "bOK").PerformClick();
            });
            Modal.Run(() => button.PerformClick());
        }

        [Fact]
        public void CardShowsItsCustomerAndAnUnknownCardIsRefused()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                Assert.True(main.callBack(Ferda));
                Assert.Equal("Ferda Mravenec", main.lCustomer.Text);
                Assert.StartsWith("Účet: ", main.lAccount.Text);

                string refusal = null;
                main.tbCard.Text = "999";
                // Answers the warning with OK and records its caption, which bCard_Click sets to
                // the window's Text.
                Modal.Answer(DialogResult.OK, caption => refusal = caption);
                Modal.Run(() => main.bCard.PerformClick());
                Assert.Equal(main.Text, refusal);
                Assert.Equal("Není vybrán zákazník", main.lCustomer.Text);
                // This passes when bPrichod or its parent is disabled; ShowCustomer disables
                // gbCustomer after the failed lookup.
                Assert.False(main.bPrichod.Enabled && main.bPrichod.Parent.Enabled);
            }
        }

        [Fact]
        public void ArrivalTakesAFreeKeyOnlyAndDepartureClosesTheVisit()
        {
            // Two windows share one database: the first holds key 7, and the second tries to take
            // it.
            using (MainForm ferda = Arrive(Ferda, 7))
            using (MainForm brouk = TestDatabase.ShowMainForm())
            {
                Assert.Contains("klíč 7", ferda.lVisit.Text);
                Assert.False(VisitList.KlicJeVolny(7));
                brouk.callBack("444555666");
                brouk.nudKey.Value = 7;
                string refusal = null;
                Modal.Answer(DialogResult.OK, caption => refusal = caption);
                Modal.Run(() => brouk.bPrichod.PerformClick());
                Assert.Equal(brouk.Text, refusal);
                Assert.Equal("Bez návštěvy", brouk.lVisit.Text);

                ferda.bOdchod.PerformClick();
                Assert.Equal("Bez návštěvy", ferda.lVisit.Text);
                Assert.True(VisitList.KlicJeVolny(7));
                // The stored rows are checked as well. SQLite returns count(*) as a 64-bit
                // integer, which the stub's ExecuteScalar passes through unchanged, hence 0L.
                Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM Visit WHERE visitTo IS NULL AND borrowedKeyNumber = 7"));
            }
        }

        [Fact]
        public void DepositRaisesTheAccountAndIsLoggedOnTheVisit()
        {
            using (MainForm main = Arrive(Ferda, 8))
            {
                double before = Account("Ferda");
                Deposit(main, 2500);
                Assert.Equal(before + 2500, Account("Ferda"));
                Assert.Contains("2500 Kč  vklad", Log(main));
                main.bOdchod.PerformClick();
            }

            Customer beruska = new Customer(TestDatabase.CustomerNamed("Beruška").EntityID);
            // The account is made negative and saved before the window opens, so bVklad finds -40.
            beruska.Account = -40;
            beruska.saveEntity();
            // callBack(null) below selects the first customer whose CardId is null, because
            // callBack compares with ==.
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                // Beruška has no card.
                main.callBack(null);
                main.nudKey.Value = 9;
                main.bPrichod.PerformClick();
                bool warned = false;
                // Closing a modal dialog without OK makes ShowDialog return Cancel, so nothing is
                // deposited and the account stays at -40.
                Modal.Next(dialog =>
                {
                    warned = ((DoVklad)dialog).tbZustatek.Visible && ((DoVklad)dialog).tbZustatek.Text == "-40";
                    dialog.Close();
                });
                Modal.Run(() => main.bVklad.PerformClick());
                Assert.True(warned);
                Assert.Equal(-40, Account("Beruška"));
                main.bOdchod.PerformClick();
            }
        }

        [Fact]
        public void ActivityTileChargesThePriceOrUsesOneEntryOfOnePunchCard()
        {
            using (MainForm main = Arrive(Ferda, 10))
            {
                // An existing punch card with PrepaidCount 5, and its PrepaidPass as currently
                // stored.
                ActivityDiscount card = SingleActivityDiscountList.Instance.ListActivityDiscount.First(d => d.PrepaidCount == 5);
                int used = new ActivityDiscount(card.EntityID).PrepaidPass.Value;
                Buy(main.bKontovka, "Aerobic", false);
                // The card just bought is the last entry of the discount list.
                ActivityDiscount second = SingleActivityDiscountList.Instance.ListActivityDiscount.Last();
                double before = Account("Ferda");
                Modal.Run(() => Modal.Tile(main.tbpActivity, "Posilovna").PerformClick());
                // Posilovna has no pass or card here, so its price of 135 is charged to the
                // account.
                Assert.Equal(before - 135, Account("Ferda"));
                // Aerobic now has two punch cards. The account is unchanged, and the entry comes
                // from the older card, while the new one stays at 0.
                Modal.Run(() => Modal.Tile(main.tbpActivity, "Aerobic").PerformClick());
                Assert.Equal(before - 135, Account("Ferda"));
                Assert.Equal(used + 1, new ActivityDiscount(card.EntityID).PrepaidPass);
                Assert.Equal(0, new ActivityDiscount(second.EntityID).PrepaidPass);
                Modal.Run(() => Modal.Tile(main.tbpActivity, "Míčky").PerformClick());
                // Míčky costs 120, so the total charged is 135 + 120 = 255.
                Assert.Equal(before - 255, Account("Ferda"));

                // The storno of the entry gives it back to the card that it took.
                main.lbLog.SelectedIndex = 2;
                // Index 2 is the "Kontovka - Aerobic" entry. After the storno, the older card is
                // back at its starting PrepaidPass.
                main.bStorno.PerformClick();
                Assert.Equal(used, new ActivityDiscount(card.EntityID).PrepaidPass);
                Assert.Equal(0, new ActivityDiscount(second.EntityID).PrepaidPass);
                Assert.Equal(new[] { "1000 Kč  kont. hot.Aerobic", "135 Kč  Posilovna", "Kontovka - Aerobic", "120 Kč  Míčky", "Storno vstup na kont. Aerobic" }, Log(main));
                // Removes the bought card from the database, the cached list and the activity, so
                // later tests see only the demo cards.
                second.deleteEntity();
                SingleActivityDiscountList.Instance.ListActivityDiscount.Remove(second);
                SingleActivityList.Instance["Aerobic"].ActivityDiscount = null;
                main.bOdchod.PerformClick();
            }
        }

        [Fact]
        public void BoughtPassMakesTheActivityFreeAndPunchCardIsPaidInCash()
        {
            using (MainForm main = Arrive(Ferda, 11))
            {
                double before = Account("Ferda");
                // The pass is paid from the account: 1000 is taken at once, and the Squash tile
                // then charges nothing.
                Buy(main.bPermanentka, "Squash", true);
                Assert.Equal(before - 1000, Account("Ferda"));
                Modal.Run(() => Modal.Tile(main.tbpActivity, "Squash").PerformClick());
                Assert.Equal(before - 1000, Account("Ferda"));

                // Paid in cash, so the account stays at before - 1000.
                Buy(main.bKontovka, "Tenis", false);
                Assert.Equal(before - 1000, Account("Ferda"));
                Assert.Equal(new[] { "1000 Kč  perm. úč.Squash", "Permanentka - Squash", "1000 Kč  kont. hot.Tenis" }, Log(main));
                Assert.Equal(10, TestDatabase.Scalar("SELECT prepaidCount FROM ActivityDiscount WHERE activityID = " + SingleActivityList.Instance["Tenis"].EntityID));
                main.bOdchod.PerformClick();
            }
        }

        [Fact]
        public void StornoOfADepositTakesItBackOffTheAccount()
        {
            using (MainForm main = Arrive(Ferda, 12))
            {
                double before = Account("Ferda");
                Deposit(main, 300);
                // Index 0 is the deposit of 300. Its storno returns the account to before and adds
                // a second log entry.
                main.lbLog.SelectedIndex = 0;
                main.bStorno.PerformClick();
                Assert.Equal(before, Account("Ferda"));
                Assert.Equal(new[] { "300 Kč  vklad", "300 Kč  storno vkladu" }, Log(main));
                main.bOdchod.PerformClick();
            }
        }

        [Fact]
        public void OwnersNewPersonalDiscountIsUsedByTheNextSaleAndABadNumberIsMarked()
        {
            using (MainForm main = Arrive(Ferda, 13))
            {
                // The new user is saved and added to the cached list so that UserRights.Login can
                // find it.
                User owner = new User { UserName = "vlastnik", UserPasword = "heslo" };
                owner.saveEntity();
                SingleUserList.Instance.ListUser.Add(owner);
                Modal.Answer(DialogResult.Yes);
                Modal.Run(() => owner.RighByOwner());
                Assert.True(UserRights.Instance.Login("vlastnik", "heslo"));
                bool marked = false;
                // The outer handler gets the discount list opened by bSlevy, and the inner one
                // gets the detail dialog opened by tsbCreate. The inner handler is registered
                // before tsbCreate is clicked.
                Modal.Next(form =>
                {
                    DlgMaster list = (DlgMaster)form;
                    Assert.True(list.tsbCreate.Enabled && list.tsbDetail.Enabled && list.tsbDelete.Enabled);
                    Modal.Next(dialog =>
                    {
                        DlgDetailActivityDiscount detail = (DlgDetailActivityDiscount)dialog;
                        Modal.Find<ComboBox>(detail, "cbActivity").SelectedItem = SingleActivityList.Instance["Spining"];
                        Modal.Find<RadioButton>(detail, "rbDiscount").Checked = true;
                        TextBox discount = Modal.Find<TextBox>(detail, "tbDiscount");
                        // A non-numeric discount must keep the dialog open, with an error on
                        // tbDiscount; only then is 15 entered and accepted.
                        discount.Text = "patnáct";
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                        marked = detail.Visible && detail.errorProvider.GetError(discount) != "";
                        discount.Text = "15";
                        Modal.Find<Button>(detail, "bOK").PerformClick();
                    });
                    list.tsbCreate.PerformClick();
                    // Column 2 holds the deal texts of the customer's discounts; the new discount
                    // shows as "sleva 15%".
                    string[] deals = list.dataGridView.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
                    Assert.Contains("sleva 15%", deals);
                    Assert.Contains(deals, deal => deal.StartsWith("permanentka do "));
                    Assert.Contains(deals, deal => deal.StartsWith("kontovka na "));
                    list.Close();
                });
                Modal.Run(() => main.bSlevy.PerformClick());
                Assert.True(marked);

                double before = Account("Ferda");
                // Spining is charged 102 once the personal discount of 15% applies.
                Modal.Run(() => Modal.Tile(main.tbpActivity, "Spining").PerformClick());
                Assert.Equal(before - 102, Account("Ferda"));
                main.bOdchod.PerformClick();
            }
        }

        [Fact]
        public void VoucherListsTheVisitUnderTheNextNumberOfTheYear()
        {
            using (MainForm main = Arrive(Ferda, 14))
            {
                // The expected number is read before the voucher is issued.
                int next = VisitList.NextVoucherID() + 1;
                Deposit(main, 100);
                Modal.Run(() => Modal.Tile(main.tbpActivity, "Posilovna").PerformClick());
                Modal.Run(() => main.bStvrzenka.PerformClick());
                Assert.Equal("Zjednodušený daňový doklad číslo: " + next + " / " + DateTime.Today.Year, main.tbStvrzenka.Lines[0]);
                Assert.Contains(main.tbStvrzenka.Lines, line => line.EndsWith("100 Kč  vklad"));
                Assert.Contains("  hotovost : 100 Kč", main.tbStvrzenka.Lines);
                // 135 Kč of consumption at the reduced rate of 10 %.
                Assert.Contains("    základ : 122.73 Kč", main.tbStvrzenka.Lines);
                // The asserted figures fit 135 / 1.10 = 122.727…, shown as 122.73, and 135 −
                // 122.73 = 12.27 of tax.
                Assert.Contains("    DPH    : 12.27 Kč", main.tbStvrzenka.Lines);
                // After issuing, NextVoucherID returns the number just used.
                Assert.Equal(next, VisitList.NextVoucherID());
                Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM Visit WHERE isVoucherIssued = 1 AND voucherSerialNumber = " + next));
                main.bOdchod.PerformClick();
            }
        }
    }
}
