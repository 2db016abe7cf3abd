/*
 * Main window of the customer desk. A card number, typed into tbCard or passed by a card reader
 * through callBack, selects a customer. The buttons then open and close that customer's visit,
 * take deposits, charge activity tiles, sell passes and punch cards, reverse logged entries and
 * issue vouchers. All of these share the customer field, from which OpenVisit is derived on every
 * read; each handler that changes something ends with ShowCustomer, which rebuilds the labels and
 * the visit's log. Handlers that need a visit call RequireVisit first and stop on null, while a
 * separate restaurant part keeps the sitting and food chosen by tile clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenrarel.Windows.Forms;
using FitCentrum.CardReader;
using FitCentrum.Core;
using FitcentrumLicenceGenerator;

namespace FitCentrum.UI
{
    /// <summary>
    /// Hlavní okno programu (Name "FitCentrum", kontext jeho řízených akcí). Číslo karty zadané do
    /// tbCard předává callBack tak, jak by ho předala čtečka karet.
    /// </summary>
    public partial class MainForm : Form, ICardReaderCallable
    {
        /// <summary>
        /// The customer chosen by the last card lookup, or null. bPrichod_Click and bSlevy_Click
        /// use it without a null check, so they depend on gbCustomer being disabled while it is
        /// null.
        /// </summary>
        private Customer customer;
        /// <summary>
        /// Starts as a NullSitting rather than null, so ShowSitting can call ToString before any
        /// sitting tile is clicked; a type test against NullSitting means no sitting is chosen.
        /// </summary>
        private Sitting activeSitting = new NullSitting();
        private Food activeFood;

        internal MainForm(LicenceHandler.LicenceResult licence)
        {
            InitializeComponent();
            // The text shown is the one at position (int)licence.Result; for example, 3 gives the
            // last text. A value outside 0 to 3 throws IndexOutOfRangeException, and the expiry
            // date is formatted into the third text whichever one is chosen.
            string[] states = { "platná", "licence vypršela", "licence brzy vyprší (" + licence.ExpirationDate.ToShortDateString() + ")", "demo režim" };
            slLicence.Text = "Licence: " + licence.Company + ", IČ " + licence.Ico + " - " + states[(int)licence.Result];
            slUser.Text = "Přihlášen: " + UserRights.Instance.ActiveUser.UserName;
            Text = "FitCentrum - " + licence.Company;
            // Each item of miSeznamy gets the right whose action name is the item's own Name, in
            // this form's context. miList_Click dispatches on the same Name, so renaming an item
            // changes both its right and the list it opens.
            foreach (ToolStripMenuItem item in miSeznamy.DropDownItems)
                UserRights.Instance.SetControlRight(Name, item.Name, item);
            UserRights.Instance.SetControlRight(Name, "DlgNakupPermanentky", bPermanentka);
            UserRights.Instance.SetControlRight(Name, "DlgNakupKontovky", bKontovka);
            // bSlevy is governed by the "CustDetail" context rather than by this form's Name;
            // bSlevy_Click applies the same right to the toolbar of the list it opens.
            UserRights.Instance.SetControlRight("CustDetail", "Discount", bSlevy);
            // The tile handlers read a button's Tag as an index into ListEnabledActivity,
            // ListSitting or ListFood of these same singletons.
            tbpActivity.TileArray = SingleActivityList.Instance;
            tbpSitting.TileArray = SingleSittingList.Instance;
            tbpFood.TileArray = SingleFoodList.Instance;
            // bPrichod_Click reads the parameter again at click time, so the key field and the key
            // check agree only while the parameter is unchanged.
            nudKey.Visible = lKey.Visible = BoolParameter("borrowed_key");
            ShowCustomer();
            ShowSitting();
        }

        /// <summary>
        /// Looks the parameter up on every call rather than caching it. bool.Parse accepts "True"
        /// or "False" in any case, with surrounding spaces, and throws FormatException for anything
        /// else.
        /// </summary>
        private static bool BoolParameter(string name)
        {
            return bool.Parse(SingleParameterList.Instance[name].ValueValue);
        }

        #region Seznamy

        /// <summary>
        /// Otevře seznam, jehož jméno nese položka menu.
        /// </summary>
        private void miList_Click(object sender, EventArgs e)
        {
            DlgMaster dlg = new DlgMaster();
            dlg.Text = ((ToolStripMenuItem)sender).Text;
            // The switch dispatches on the item's Name, the same name the constructor used for the
            // item's right.
            dlg.Name = ((ToolStripMenuItem)sender).Name;
            switch (dlg.Name)
            {
                case "DlgMasterCustomerType":
                    dlg.tableProvider = new TableCustomerType();
                    dlg.dlgDetail = new DlgDetailCustomerType();
                    break;
                case "DlgMasterActivity":
                    dlg.tableProvider = new TableActivity();
                    dlg.dlgDetail = new DlgDetailActivity();
                    break;
                case "DlgMasterCustomerTypeDiscount":
                    dlg.tableProvider = new TableCustomerTypeDiscount();
                    dlg.dlgDetail = new DlgDetailCustomerTypeDiscount();
                    break;
                case "DlgMasterDiscountByAmount":
                    dlg.tableProvider = new TableDiscountByAmount();
                    dlg.dlgDetail = new DlgDetailDiscountByAmount();
                    break;
                case "DlgMasterPaymentTemplate":
                    dlg.tableProvider = new TablePaymentTemplate();
                    dlg.dlgDetail = new DlgDetailPaymentTemplate();
                    break;
                case "DlgMasterSitting":
                    dlg.tableProvider = new TableSitting();
                    dlg.dlgDetail = new DlgDetailSitting();
                    break;
                case "DlgMasterFood":
                    dlg.tableProvider = new TableFood();
                    dlg.dlgDetail = new DlgDetailFood();
                    break;
                case "DlgMasterUser":
                    dlg.tableProvider = new TableUser();
                    dlg.dlgDetail = new DlgDetailUser();
                    break;
                // Any name not listed above opens the parameter list, and the dialog is renamed
                // "DlgMasterParam", so it no longer carries the item's name.
                default:
                    dlg.Name = "DlgMasterParam";
                    dlg.tableProvider = new TableParameter();
                    dlg.dlgDetail = new DlgDetailParameter();
                    break;
            }
            dlg.dlgDetail.Text = "Detail - " + dlg.Text;
            dlg.ShowDialog(this);
            // A form shown with ShowDialog is only hidden when it closes, so it is disposed here.
            dlg.Dispose();
            // Aktivity, místa a jídla mohly přibýt nebo se změnit.
            tbpActivity.TileArray = SingleActivityList.Instance;
            tbpSitting.TileArray = SingleSittingList.Instance;
            tbpFood.TileArray = SingleFoodList.Instance;
        }

        #endregion

        #region Zákazník

        /// <summary>
        /// Replaces the current customer with the first one in a newly built CustomerList whose
        /// CardId equals aCardId, then refreshes the display and reports whether a customer was
        /// found. A miss still clears the previous customer. Because the comparison is plain ==, a
        /// null aCardId selects the first customer whose CardId is null.
        /// </summary>
        public bool callBack(string aCardId)
        {
            customer = new CustomerList().ListCustomer.Find(c => c.CardId == aCardId);
            ShowCustomer();
            return customer != null;
        }

        private void bCard_Click(object sender, EventArgs e)
        {
            if (!callBack(tbCard.Text))
                MessageBox.Show(this, "Karta " + tbCard.Text + " nepatří žádnému zákazníkovi.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Otevřená návštěva zákazníka, nebo null.
        /// </summary>
        private Visit OpenVisit
        {
            // A customer whose ActiveVisit exists but whose isActive() is false counts as having
            // no visit; no customer at all also gives null.
            get { return customer != null && customer.ActiveVisit != null && customer.ActiveVisit.isActive() ? customer.ActiveVisit : null; }
        }

        /// <summary>
        /// Otevřená návštěva; bez ní to okno řekne a vrátí null.
        /// </summary>
        private Visit RequireVisit()
        {
            if (OpenVisit == null)
                MessageBox.Show(this, "Zákazník nemá otevřenou návštěvu.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return OpenVisit;
        }

        private void ShowCustomer()
        {
            // The list is cleared first, so it never shows the entries of a previously selected
            // customer, even when the new one has no visit.
            lbLog.Items.Clear();
            // Disabling the group box also disables every control inside it.
            gbCustomer.Enabled = customer != null;
            if (customer == null)
            {
                lCustomer.Text = "Není vybrán zákazník";
                lType.Text = lAccount.Text = lVisit.Text = "";
                return;
            }
            lCustomer.Text = customer.ToString();
            lType.Text = "Typ: " + customer.CustomerType;
            lAccount.Text = "Účet: " + customer.Account + " Kč";
            lVisit.Text = OpenVisit == null ? "Bez návštěvy" : "Návštěva od " + OpenVisit.VisitFrom.ToShortTimeString() + ", klíč " + OpenVisit.BorrowedKeyNumber;
            // The list holds the ActionLog objects themselves, not their texts; bStorno_Click
            // relies on this when it casts SelectedItem back to ActionLog.
            if (OpenVisit != null)
                lbLog.Items.AddRange(OpenVisit.ActionLogList_.ToArray());
        }

        private void bPrichod_Click(object sender, EventArgs e)
        {
            // With borrowed keys off, key stays 0 and no key check runs. For example, key 7 held
            // by another customer's open visit makes KlicJeVolny false, so the warning is shown
            // and no visit starts.
            bool borrowedKey = BoolParameter("borrowed_key");
            int key = borrowedKey ? (int)nudKey.Value : 0;
            if (borrowedKey && !VisitList.KlicJeVolny(key))
            {
                MessageBox.Show(this, "Klíč " + key + " má jiný zákazník.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            customer.StartVisit(key);
            ShowCustomer();
        }

        private void bOdchod_Click(object sender, EventArgs e)
        {
            if (RequireVisit() == null)
                return;
            customer.StopVisit();
            ShowCustomer();
        }

        private void bVklad_Click(object sender, EventArgs e)
        {
            Visit visit = RequireVisit();
            if (visit == null)
                return;
            using (DoVklad dlg = new DoVklad())
            {
                // Only a negative balance is put into tbZustatek before the dialog opens; for
                // example, an account of -40 shows "-40".
                if (customer.Account < 0)
                    dlg.tbZustatek.Text = customer.Account.ToString();
                // Any result other than OK returns from inside the using block, so there is no
                // deposit and no ShowCustomer.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                double amount = (double)dlg.nudCastka.Value;
                // The account is credited first, then the deposit is logged on the visit with
                // empty ActivityName and Note and the time from BussDateTime.
                customer.Deposit(amount);
                visit.LogAction(new ActionLog { RecordType = ActionLogType.MoneyAdditionToAccount, MoneyAdded = amount, ActivityName = "", Note = "", TimeStamp = BussDateTime.Instance.DateTime() });
            }
            ShowCustomer();
        }

        /// <summary>
        /// Vstup na platnou permanentku, jinak jeden vstup z kontovky, jinak platba z účtu.
        /// </summary>
        private void tbpActivity_TileClick(object sender, EventArgs e)
        {
            // The Tag is an index into ListEnabledActivity, so the tiles must follow that list's
            // order.
            Activity activity = SingleActivityList.Instance.ListEnabledActivity[(int)((Button)sender).Tag];
            // The beep comes before the visit check, so it sounds even when a missing-visit
            // warning follows.
            if (BoolParameter("activity_beep"))
                System.Media.SystemSounds.Beep.Play();
            Visit visit = RequireVisit();
            if (visit == null)
                return;
            DateTime now = BussDateTime.Instance.DateTime();
            ActionLog log = new ActionLog { ActivityName = activity.Name, Note = "", TimeStamp = now };
            PermanentInterval pass = Customer.DiscountByPermanent(customer, activity);
            // A pass applies when today's date lies between From and To, both ends included; time
            // of day plays no part because dates are compared. Because the pass is checked first,
            // a customer holding both a pass and a punch card keeps the punch-card entries.
            if (pass.From <= now.Date && now.Date <= pass.To)
                log.RecordType = ActionLogType.ActivityPermanent;
            else if (Customer.DiscountByKontovka(customer, activity) > 0)
            {
                // The account is not charged; the tests show the card's PrepaidPass rising by one.
                Customer.KontovkaChange(customer, activity, 1);
                log.RecordType = ActionLogType.ActivityKontovka;
            }
            else
            {
                PaymentTemplate template = SinglePaymentTemplateList.Instance.ListPaymentTemplate.Find(t => t.Description == activity.Description);
                // A template price is used only when the FormularType is named "Free" and a
                // payment template has the same Description; otherwise basic is 0.
                double basic = activity.FormularType.Name == "Free" && template != null ? template.Price : 0;
                log.RecordType = ActionLogType.ActivityPayment;
                log.ActualPrice = Customer.CalculatePrice(customer, activity, now, basic);
                // A nonzero template price is the list price; otherwise BasicCost gives it for the
                // time of day.
                log.ActivityPrice = basic != 0 ? basic : Customer.BasicCost(activity, now.TimeOfDay);
                // For example, a list price of 120 charged at 102 sets the flag; equal prices
                // leave it false.
                log.DiscountApplied = log.ActualPrice != log.ActivityPrice;
                customer.PayActivity(log.ActualPrice);
            }
            visit.LogAction(log);
            ShowCustomer();
        }

        private void bNakup_Click(object sender, EventArgs e)
        {
            if (RequireVisit() == null)
                return;
            // Shared by bPermanentka and bKontovka; comparing sender with bKontovka tells the
            // dialog and BuyPermanent which kind is bought.
            using (DlgNakup dlg = new DlgNakup(sender == bKontovka))
            {
                // Both dates are cut to midnight, and rbAccount.Checked decides whether the
                // purchase is paid from the account.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    customer.BuyPermanent((Activity)dlg.cbActivity.SelectedItem, sender == bKontovka, dlg.dtpFrom.Value.Date, dlg.dtpTo.Value.Date,
                        (int)dlg.nudCount.Value, (double)dlg.nudPrice.Value, dlg.rbAccount.Checked);
            }
            // This line is outside the using block, so it runs even when the dialog was cancelled.
            ShowCustomer();
        }

        private void bStorno_Click(object sender, EventArgs e)
        {
            ActionLog chosen = lbLog.SelectedItem as ActionLog;
            Visit visit = RequireVisit();
            // With nothing selected, the handler returns silently; a missing visit has already
            // been reported by RequireVisit.
            if (visit == null || chosen == null)
                return;
            // The reversing entry is logged on the visit before customer.Storno receives it. The
            // chosen entry itself stays in the log.
            ActionLog storno = chosen.Storno();
            visit.LogAction(storno);
            customer.Storno(storno);
            ShowCustomer();
        }

        private void bSlevy_Click(object sender, EventArgs e)
        {
            DlgMaster dlg = new DlgMaster();
            dlg.Name = "DlgMasterActivityDiscount";
            dlg.Text = "Slevy zákazníka " + customer;
            dlg.tableProvider = new TableActivityDiscount_Customer { FiltrCustomer = customer };
            DlgDetailActivityDiscount detail = new DlgDetailActivityDiscount();
            // The detail dialog is given the same customer that filters the table.
            detail.customer = customer;
            detail.Text = "Sleva zákazníka";
            dlg.dlgDetail = detail;
            // No controlled action names this list: whoever may open it may change it.
            dlg.Load += (s, a) =>
            {
                // This handler runs on each Load, so the create, delete and detail buttons follow
                // the same right as bSlevy.
                foreach (ToolStripButton button in new[] { dlg.tsbCreate, dlg.tsbDelete, dlg.tsbDetail })
                    UserRights.Instance.SetControlRight("CustDetail", "Discount", button);
            };
            dlg.ShowDialog(this);
            dlg.Dispose();
            ShowCustomer();
        }

        /// <summary>
        /// Zjednodušený daňový doklad otevřené návštěvy s dalším číslem v roce.
        /// </summary>
        private void bStvrzenka_Click(object sender, EventArgs e)
        {
            Visit visit = RequireVisit();
            if (visit == null)
                return;
            // The voucher takes the number after NextVoucherID(). Once this visit is saved,
            // NextVoucherID() returns that number, as the voucher test checks; for example, 41
            // gives voucher 42, and the next voucher gets 43.
            int voucherID = VisitList.NextVoucherID() + 1;
            tbStvrzenka.Lines = Visit.GetVypisStvrzenka(customer, visit, voucherID, true, true).ToArray();
            visit.IsVoucherIssued = true;
            visit.VoucherIssuedDate = BussDateTime.Instance.DateTime();
            // The year is taken from the issue date, so the number counts within the year of
            // issue.
            visit.VoucherYearNumber = visit.VoucherIssuedDate.Year;
            visit.VoucherSerialNumber = voucherID;
            visit.saveEntity();
        }

        #endregion

        #region Restaurace

        private void ShowSitting()
        {
            lSitting.Text = activeSitting.ToString();
            lUcet.Text = activeSitting is NullSitting ? "" : "Účet celkem: " + activeSitting.UcetCelkem + " Kč";
        }

        private void tbpSitting_TileClick(object sender, EventArgs e)
        {
            activeSitting = SingleSittingList.Instance.ListSitting[(int)((Button)sender).Tag];
            ShowSitting();
        }

        private void tbpFood_TileClick(object sender, EventArgs e)
        {
            // This only records the choice; nothing is added until bAddFood_Click.
            activeFood = SingleFoodList.Instance.ListFood[(int)((Button)sender).Tag];
        }

        private void bAddFood_Click(object sender, EventArgs e)
        {
            // With the initial NullSitting, the click does nothing; activeFood is passed on as it
            // is, null until a food tile has been clicked.
            if (activeSitting is NullSitting)
                return;
            activeSitting.AddFood(activeFood, nudCount.Value);
            ShowSitting();
        }

        #endregion
    }
}
