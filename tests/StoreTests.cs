using System;
using System.Data;
using System.Linq;
using FitCentrum.Core;
using FitCentrum.Store;
using Xunit;

namespace FitCentrum.Tests
{
    /// <summary>
    /// The data layer on the Scimore stand-in: the created database, an entity's round trip, and
    /// the pricing rules on the demo data.
    /// </summary>
    public class StoreTests
    {
        public StoreTests()
        {
            TestDatabase.Open();
        }

        [Fact]
        public void NewDatabaseHoldsUpdateScriptAndDemoData()
        {
            Assert.Equal(1, SingleDbParamsList.Instance.ListDbParams[0].Version);
            Assert.Equal(new[] { "Ferda Mravenec", "Brouk Pytlík", "Beruška Sedmitečná" }, new CustomerList().ListCustomer.Where(c => c.Name != "Test").Select(c => c.ToString()));
            Assert.Equal("obyčejný", TestDatabase.CustomerNamed("Ferda").CustomerType.Name);
            Assert.Equal(44, SingleControlledActionList.Instance.ListControlledAction.Count);
            Assert.Equal("Nákup kontovky", SingleControlledActionList.Instance["FitCentrum_DlgNakupKontovky"].Description);
            Assert.Contains(SingleUserList.Instance.ListUser, u => u.UserName == "admin" && u.UserPasword == "admin");
            Activity gym = SingleActivityList.Instance["Posilovna"];
            Assert.Equal(Fenrarel.Windows.Forms.TyleStyle.tsPictureText, gym.ButtonPictureEnabled);
            Assert.NotNull(gym.ButtonImage);
            Assert.Equal("Basic", gym.FormularType.Name);
            Assert.Equal(2, gym.ActivityTimeRange.Count);
        }

        [Fact]
        public void EntityIsSavedLoadedFoundUpdatedAndDeletedWithItsDependents()
        {
            Customer customer = new Customer { Name = "Test", Surname = "Zákazník", CardId = "T-1", DiscountPool = 777, CustomerTypeId = 0 };
            customer.saveEntity();
            Assert.False(customer.IsNew);
            Assert.Equal("T-1", new Customer(customer.EntityID).CardId);
            Assert.Equal(customer.EntityID, new Customer("discountPool = 777").EntityID);
            Assert.Equal(-1, new Customer("discountPool = 778").EntityID);

            customer.Account = -12.5;
            customer.saveEntity();
            Assert.Equal(-12.5, new Customer(customer.EntityID).Account);

            ActivityDiscount pass = new ActivityDiscount { Activity = SingleActivityList.Instance["Sauna"], CustomerID = customer.EntityID, PrepaidPermanentFromDate = DateTime.Today, PrepaidPermanentToDate = DateTime.Today.AddDays(5) };
            pass.saveEntity();
            SingleActivityDiscountList.Instance.ListActivityDiscount.Add(pass);
            Assert.Equal(DateTime.Today.AddDays(5), new ActivityDiscount(pass.EntityID).PrepaidPermanentToDate);
            Assert.Null(new ActivityDiscount(pass.EntityID).Discount);

            // A decimal column keeps its fraction.
            ((IDatabaseControl)DataProvider.Instance.db).createTable(new Amount());
            Amount amount = new Amount { Value = 12.75m };
            amount.saveEntity();
            Assert.Equal(12.75m, new Amount(amount.EntityID).Value);

            customer.deleteEntity();
            Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM Customer WHERE cardId = 'T-1'"));
            Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM ActivityDiscount WHERE ID = " + pass.EntityID));
            Assert.Null(SingleActivityDiscountList.Instance[pass.EntityID]);
        }

        [DBTable("Amount")]
        public class Amount : StoreableEntity
        {
            [DBColumn("value", DbType.Decimal, true)]
            public decimal Value { get; set; }

            public Amount() { }

            public Amount(int id) : base(id) { }
        }

        [Fact]
        public void CalculatePriceTakesTheFirstRuleThatApplies()
        {
            DateTime morning = DateTime.Today.AddHours(9);
            Customer ferda = TestDatabase.CustomerNamed("Ferda");
            Customer brouk = TestDatabase.CustomerNamed("Brouk");
            Customer beruska = TestDatabase.CustomerNamed("Beruška");
            Func<string, Activity> activity = name => SingleActivityList.Instance[name];

            // A pass covering the day makes the visit free.
            Assert.Equal(0, Customer.CalculatePrice(ferda, activity("Bazén"), new DateTime(2014, 6, 1, 9, 0, 0), 0));
            // Out of its dates the pass gives nothing; the senior type then takes 30 % off 100.
            Assert.Equal(70, Customer.CalculatePrice(brouk, activity("Bazén"), morning, 0));
            // A punch card with entries left beats every discount.
            Assert.Equal(0, Customer.CalculatePrice(ferda, activity("Aerobic"), morning, 0));
            // The personal 10 % comes before the spend discount of the pool.
            Assert.Equal(135, Customer.CalculatePrice(ferda, activity("Posilovna"), morning, 0));
            Assert.Equal(150, Customer.CalculatePrice(beruska, activity("Solariun"), morning, 0));
            // Customer type: a student pays 20 % less for the gym in the morning only.
            Assert.Equal(120, Customer.CalculatePrice(beruska, activity("Posilovna"), morning, 0));
            Assert.Equal(200, Customer.CalculatePrice(beruska, activity("Posilovna"), DateTime.Today.AddHours(14), 0));
            // The spend discount (a pool of 3000 is in the 5 % band), rounded up.
            Assert.Equal(114, Customer.CalculatePrice(brouk, activity("Spining"), morning, 0));
            // Goods bring their own price; the sauna allows no spend discount.
            Assert.Equal(22, Customer.CalculatePrice(brouk, activity("Osuška"), morning, 22));
            Assert.Equal(80, Customer.CalculatePrice(ferda, activity("Sauna"), morning, 0));

            // A punch card used beyond its count has no entries left: with no other rule the
            // price is charged.
            ActivityDiscount card = SingleActivityDiscountList.Instance.ListActivityDiscount.First(d => d.PrepaidCount == 5);
            int? used = card.PrepaidPass;
            card.PrepaidPass = 6;
            ferda.DiscountPool = 0;
            Assert.Equal(120, Customer.CalculatePrice(ferda, activity("Aerobic"), morning, 0));
            card.PrepaidPass = used;
        }
    }
}
