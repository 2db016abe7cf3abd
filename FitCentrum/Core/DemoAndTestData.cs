/*
 * Fills the persistence layer with a fixed set of sample records for a fitness centre: customer
 * types, customers, form types, payment templates, activities with prices by time of day, discount
 * rules, seats and food items. One static method builds each object with an initializer and calls
 * saveEntity on it right away. Objects that others refer to (customer types, form types,
 * activities, time ranges, customers) are saved before the objects that point to them. Some
 * records hold the referenced object itself, while PaymentTemplate and ActivityDiscount copy a
 * numeric EntityID read from an object that has already been saved. Button images are loaded from
 * bitmap files under ./img, relative to the working directory.
 */
using System;
using System.Drawing;

namespace FitCentrum.Core {
	/// <summary>
	/// Holds the seeding routine; it has no state and one static member.
	/// </summary>
	class DemoAndTestData {

		/// <summary>
		/// Creates and saves every sample record in a single pass and never checks for existing
		/// data, so each call runs a fresh round of saveEntity calls on new objects. If any step
		/// throws, such as Image.FromFile on a missing bitmap, the method stops there and the
		/// records after that point are never created.
		/// </summary>
		public static void InsertData() {

			// The three customer types are saved first because the customers and the
			// CustomerTypeDiscount rows below reference these objects. typeObycejny gets an empty
			// Note rather than null.
			CustomerType typeObycejny = new CustomerType {
				Name = "obyčejný",
				Description = "normální zákazník bez slev",
				Note = ""
			};
			typeObycejny.saveEntity();

			CustomerType typePenzista = new CustomerType {
				Name = "důchodce",
				Description = "sleva pro důchodce",
				Note = "nutno doložit věkem"
			};
			typePenzista.saveEntity();

			CustomerType typeStudent = new CustomerType {
				Name = "student",
				Description = "studentská sleva",
				Note = "nutno předložit studentský průkaz"
			};
			typeStudent.saveEntity();

			// Sets the balance fields Account, DiscountPool and Discount plus a CardId. Three
			// ActivityDiscount rows further down copy this customer's EntityID, so its saveEntity
			// call must stay ahead of them.
			Customer zakaznikFerda = new Customer {
				Name = "Ferda",
				Surname = "Mravenec",
				Gender = Gender.Male,
				MobileNumber = "601456789",
				Email = "ferda@mraveniste.les",
				Note = "Nosí puntíkatý šátek",
				Account = 5000,
				DiscountPool = 4000,
				Discount = 10,
				CardId = "111222333",
				CustomerType = typeObycejny
			};
			zakaznikFerda.saveEntity();

			Customer zakaznikBrouk = new Customer {
				Name = "Brouk",
				Surname = "Pytlík",
				Gender = Gender.Male,
				MobileNumber = "602789456",
				Email = "pytlik@paloucek.les",
				Note = "Všechno ví a všechno zná",
				Account = 3000,
				DiscountPool = 3000,
				Discount = 5,
				CardId = "444555666",
				CustomerType = typePenzista
			};
			zakaznikBrouk.saveEntity();

			// Sets no CardId, so that property keeps its default, and has DiscountPool and
			// Discount at 0. It is the only sample customer without a card number.
			Customer zakaznikBerusa = new Customer {
				Name = "Beruška",
				Surname = "Sedmitečná",
				Gender = Gender.Female,
				MobileNumber = "603123789",
				Email = "beruska@paloucek.les",
				Note = "Nosí nosánek nahoru",
				Account = 500,
				DiscountPool = 0,
				Discount = 0,
				CustomerType = typeStudent
			};
			zakaznikBerusa.saveEntity();

			// ImplementationClassName holds a class name as plain text, so the compiler does not
			// catch a rename of the class it names. Activities reference these form type objects
			// directly, and the payment templates copy freeTemplateF's EntityID.
			FormularType basicTemplateF = new FormularType {
				Name = "Basic",
				Description = "Základní",
				ImplementationClassName = "BasicActivity"
			};
			basicTemplateF.saveEntity();

			FormularType freeTemplateF = new FormularType {
				Name = "Free",
				Description = "Obecný",
				ImplementationClassName = "FreeActivity"
			};
			freeTemplateF.saveEntity();

			// TemplateSourceId copies freeTemplateF.EntityID rather than holding the object, and
			// reads it after freeTemplateF.saveEntity(). Keep this order when moving code. The two
			// template descriptions match the two activities that use freeTemplateF further down.
			PaymentTemplate payTemplateBall = new PaymentTemplate {
				TemplateSourceId = freeTemplateF.EntityID,
				Description = "Míčky", 
				Dph = 20, 
				Price = 120
			};
			payTemplateBall.saveEntity();

			PaymentTemplate payTemplateTower = new PaymentTemplate {
				TemplateSourceId = freeTemplateF.EntityID,
				Description = "Osuška",
				Dph = 10,
				Price = 22
			};
			payTemplateTower.saveEntity();

			// Activities take RowOrder values 1 to 10 in sequence. ButtonColor is stored as a
			// packed 32-bit ARGB int through Color.ToArgb. Image.FromFile throws
			// FileNotFoundException when the bitmap is absent, and GDI+ keeps the file locked for
			// as long as the Image exists.
			Activity sportyPosilovna = new Activity {
				RowOrder = 1,
				Name = "Posilovna",
				Description = "posilovna s nářadím",
				Note = "nutné sálové boty",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = true,
				ButtonColor = Color.LightCyan.ToArgb(),
				ButtonImage = Image.FromFile("./img/Posilovna.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportyPosilovna.saveEntity();

			Activity sportyBazen = new Activity {
				RowOrder = 2,
				Name = "Bazén",
				Description = "bazén s vodou",
				Note = "nutné klasické plavky",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = true,
				ButtonColor = Color.LightBlue.ToArgb(),
				ButtonImage = Image.FromFile("./img/Bazen.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportyBazen.saveEntity();

			Activity sportyAerobic = new Activity {
				RowOrder = 3,
				Name = "Aerobic",
				Description = "aerobic v tělocvičně",
				Note = "pití s sebou",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = true,
				ButtonColor = Color.LightGreen.ToArgb(),
				ButtonImage = Image.FromFile("./img/Aerobic.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportyAerobic.saveEntity();

			// Sauna is one of four activities saved with IsDiscountApplicable false, along with
			// the solarium and the two items that use freeTemplateF. The other six activities have
			// it true.
			Activity sportySauna = new Activity {
				RowOrder = 4,
				Name = "Sauna",
				Description = "finská sauna",
				Note = "prostěradlo za příplatek",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = false,
				ButtonColor = Color.LightYellow.ToArgb(),
				ButtonImage = Image.FromFile("./img/Sauna.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportySauna.saveEntity();

			Activity sportySolarium = new Activity {
				RowOrder = 5,
				Name = "Solariun",
				Description = "vodorovné solarium",
				Note = "krémy k dispozici",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = false,
				ButtonColor = Color.LightPink.ToArgb(),
				ButtonImage = Image.FromFile("./img/Solarium.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportySolarium.saveEntity();
			
			Activity sportySpining = new Activity {
				RowOrder = 6,
				Name = "Spining",
				Description = "spining",
				Note = "nová kola",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = true,
				ButtonColor = Color.LightCyan.ToArgb(),
				ButtonImage = Image.FromFile("./img/Spining.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportySpining.saveEntity();

			Activity sportyTenis = new Activity {
				RowOrder = 7,
				Name = "Tenis",
				Description = "tenis na umělém povrchu",
				Note = "rakety k zapůjčení za příplatek",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = true,
				ButtonColor = Color.LightSalmon.ToArgb(),
				ButtonImage = Image.FromFile("./img/Tenis.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportyTenis.saveEntity();

			Activity sportySquash = new Activity {
				RowOrder = 8,
				Name = "Squash",
				Description = "squash",
				Note = "rakety zdarma",
				FormularType = basicTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = true,
				ButtonColor = Color.LightSteelBlue.ToArgb(),
				ButtonImage = Image.FromFile("./img/Squash.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportySquash.saveEntity();

			// This activity and the next use freeTemplateF instead of basicTemplateF and share
			// Color.Yellow. No ActivityTimeRange is created for either of them below.
			Activity sportyMice = new Activity {
				RowOrder = 9,
				Name = "Míčky",
				Description = "Míčky",
				Note = "Prodej tenisových míčků",
				FormularType = freeTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = false,
				ButtonColor = Color.Yellow.ToArgb(),
				ButtonImage = Image.FromFile("./img/Micek.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportyMice.saveEntity();

			Activity sportyOsuska = new Activity {
				RowOrder = 10,
				Name = "Osuška",
				Description = "Osuška",
				Note = "Zapůjčení Osušky",
				FormularType = freeTemplateF,
				ActivityEnabled = true,
				IsDiscountApplicable = false,
				ButtonColor = Color.Yellow.ToArgb(),
				ButtonImage = Image.FromFile("./img/Osuska.bmp"),
				ButtonPictureEnabled = Fenrarel.Windows.Forms.TyleStyle.tsPictureText
			};
			sportyOsuska.saveEntity();

			// Each time range gives one activity a price for a span of the day. Ranges of the same
			// activity end one second before the next one starts. For example, sportyPosilovna
			// costs 150 from 6:00:00 to 11:59:59 and 200 from 12:00:00 to 23:59:59.
			ActivityTimeRange rangePosilovna1 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(11, 59, 59),
				ActivityPrice = 150,
				Activity = sportyPosilovna
			};
			rangePosilovna1.saveEntity();

			ActivityTimeRange rangePosilovna2 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(12, 00, 00),
				TimeTo = new TimeSpan(23, 59, 59),
				ActivityPrice = 200,
				Activity = sportyPosilovna
			};
			rangePosilovna2.saveEntity();

			ActivityTimeRange rangeBazen1 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(11, 59, 59),
				ActivityPrice = 100,
				Activity = sportyBazen
			};
			rangeBazen1.saveEntity();

			ActivityTimeRange rangeBazen2 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(12, 00, 00),
				TimeTo = new TimeSpan(23, 59, 59),
				ActivityPrice = 150,
				Activity = sportyBazen
			};
			rangeBazen2.saveEntity();

			// Aerobic has a single range that ends at 19:59:59. The sauna range below ends at
			// 20:59:59, so neither covers the late evening that the two-range activities reach.
			ActivityTimeRange rangeAerobic = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(19, 59, 59),
				ActivityPrice = 120,
				Activity = sportyAerobic
			};
			rangeAerobic.saveEntity();

			ActivityTimeRange rangeSauna = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(20, 59, 59),
				ActivityPrice = 80,
				Activity = sportySauna
			};
			rangeSauna.saveEntity();

			ActivityTimeRange rangeSolarium = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(23, 59, 59),
				ActivityPrice = 250,
				Activity = sportySolarium
			};
			rangeSolarium.saveEntity();

			ActivityTimeRange rangeSpining = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(23, 59, 59),
				ActivityPrice = 120,
				Activity = sportySpining
			};
			rangeSpining.saveEntity();

			// Tennis is split in three: 280 from 6:00:00 to 9:59:59, 160 from 10:00:00 to 15:59:59
			// and 230 from 16:00:00 to 20:59:59. No tennis range starts after that.
			ActivityTimeRange rangeTenis1 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(9, 59, 59),
				ActivityPrice = 280,
				Activity = sportyTenis
			};
			rangeTenis1.saveEntity();

			ActivityTimeRange rangeTenis2 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(10, 00, 00),
				TimeTo = new TimeSpan(15, 59, 59),
				ActivityPrice = 160,
				Activity = sportyTenis
			};
			rangeTenis2.saveEntity();

			ActivityTimeRange rangeTenis3 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(16, 00, 00),
				TimeTo = new TimeSpan(20, 59, 59),
				ActivityPrice = 230,
				Activity = sportyTenis
			};
			rangeTenis3.saveEntity();

			// The three squash ranges together cover 6:00:00 to 23:59:59, at 260, 220 and then
			// 290.
			ActivityTimeRange rangeSquash1 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(6, 00, 00),
				TimeTo = new TimeSpan(11, 59, 59),
				ActivityPrice = 260,
				Activity = sportySquash
			};
			rangeSquash1.saveEntity();

			ActivityTimeRange rangeSquash2 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(12, 00, 00),
				TimeTo = new TimeSpan(17, 59, 59),
				ActivityPrice = 220,
				Activity = sportySquash
			};
			rangeSquash2.saveEntity();

			ActivityTimeRange rangeSquash3 = new ActivityTimeRange {
				TimeFrom = new TimeSpan(18, 00, 00),
				TimeTo = new TimeSpan(23, 59, 59),
				ActivityPrice = 290,
				Activity = sportySquash
			};
			rangeSquash3.saveEntity();


			// A CustomerTypeDiscount ties a Discount to one time range and one customer type, not
			// to the whole activity. ctd1 therefore covers only rangeBazen1, the pool's morning
			// range, and rangeBazen2 gets no entry.
			CustomerTypeDiscount ctd1 = new CustomerTypeDiscount {
				ActivityTimeRange_ = rangeBazen1,
				CustomerType_ = typePenzista,
				Discount = 30
			};
			ctd1.saveEntity();

			CustomerTypeDiscount ctd2 = new CustomerTypeDiscount {
				ActivityTimeRange_ = rangeSauna,
				CustomerType_ = typePenzista,
				Discount = 20
			};
			ctd2.saveEntity();

			CustomerTypeDiscount ctd3 = new CustomerTypeDiscount {
				ActivityTimeRange_ = rangeTenis2,
				CustomerType_ = typePenzista,
				Discount = 25
			};
			ctd3.saveEntity();

			CustomerTypeDiscount ctd4 = new CustomerTypeDiscount {
				ActivityTimeRange_ = rangePosilovna1,
				CustomerType_ = typeStudent,
				Discount = 20
			};
			ctd4.saveEntity();

			// rangeBazen1 appears a second time here, paired with the student type. It gets the
			// same Discount of 30 that ctd1 gives the pensioner type.
			CustomerTypeDiscount ctd5 = new CustomerTypeDiscount {
				ActivityTimeRange_ = rangeBazen1,
				CustomerType_ = typeStudent,
				Discount = 30
			};
			ctd5.saveEntity();

			// Each per-customer ActivityDiscount fills a different set of fields. adDc1 and adDc4
			// set a date window, adDc2 and adDc5 set a Discount value, and adDc3 sets prepaid
			// counters. Fields a row does not set keep their type defaults. CustomerID copies
			// EntityID from customers that were saved above.
			ActivityDiscount adDc1 = new ActivityDiscount {
				Activity = sportyBazen,
				CustomerID = zakaznikFerda.EntityID,
				PrepaidPermanentFromDate = new DateTime(2010, 5, 1),
				PrepaidPermanentToDate = new DateTime(2015, 12, 31)
			};
			adDc1.saveEntity();

			ActivityDiscount adDc2 = new ActivityDiscount {
				Activity = sportyPosilovna,
				CustomerID = zakaznikFerda.EntityID,
				Discount = 10
			};
			adDc2.saveEntity();

			// PrepaidCount is 5 and PrepaidPass is set to 0 explicitly.
			ActivityDiscount adDc3 = new ActivityDiscount {
				Activity = sportyAerobic,
				CustomerID = zakaznikFerda.EntityID,
				PrepaidCount = 5,
				PrepaidPass = 0
			};
			adDc3.saveEntity();

			ActivityDiscount adDc4 = new ActivityDiscount {
				Activity = sportyBazen,
				CustomerID = zakaznikBrouk.EntityID,
				PrepaidPermanentFromDate = new DateTime(2010, 1, 1),
				PrepaidPermanentToDate = new DateTime(2012, 12, 31)
			};
			adDc4.saveEntity();

			ActivityDiscount adDc5 = new ActivityDiscount {
				Activity = sportySolarium,
				CustomerID = zakaznikBerusa.EntityID,
				Discount = 40
			};
			adDc5.saveEntity();

			// Three amount tiers with rising Discount values. An amount from 2000 to 4999 gives 5,
			// from 5000 to 9999 gives 10, and from 10000 to 1000000 gives 15.
			DiscountByAmount dbaDc1 = new DiscountByAmount {
				AmountFrom = 2000,
				AmountTo = 4999.0,
				Discount = 5
			};
			dbaDc1.saveEntity();

			DiscountByAmount dbaDc2 = new DiscountByAmount {
				AmountFrom = 5000.0,
				AmountTo = 9999.0,
				Discount = 10
			};
			dbaDc2.saveEntity();

			DiscountByAmount dbaDc3 = new DiscountByAmount {
				AmountFrom = 10000,
				AmountTo = 1000000.0,
				Discount = 15
			};
			dbaDc3.saveEntity();

			// Sittings take RowOrder values 1 to 10. Several sittings name the same bitmap file,
			// but each one calls Image.FromFile on its own, so each gets a separate Image
			// instance.
			Sitting salonek1 = new Sitting {
				RowOrder = 1,
				Name = "Velký sal.",
				Description = "Salonek velký nekuřácký",
				ButtonImage = Image.FromFile("./img/Salonek.bmp")
			};
			salonek1.saveEntity();

			Sitting salonek2 = new Sitting {
				RowOrder = 2,
				Name = "Malý sal.",
				Description = "Salonek malý kuřácký",
				ButtonImage = Image.FromFile("./img/Salonek.bmp")
			};
			salonek2.saveEntity();

			Sitting stul1 = new Sitting {
				RowOrder = 3,
				Name = "Stůl 1",
				Description = "Stůl v jídelně číslo 1",
				ButtonImage = Image.FromFile("./img/Stul.bmp")
			};
			stul1.saveEntity();

			Sitting stul2 = new Sitting {
				RowOrder = 4,
				Name = "Stůl 2",
				Description = "Stůl v jídelně číslo 2",
				ButtonImage = Image.FromFile("./img/Stul.bmp")
			};
			stul2.saveEntity();

			Sitting stul3 = new Sitting {
				RowOrder = 5,
				Name = "Stůl 3",
				Description = "Stůl v jídelně číslo 3",
				ButtonImage = Image.FromFile("./img/Stul.bmp")
			};
			stul3.saveEntity();

			Sitting stul4 = new Sitting {
				RowOrder = 6,
				Name = "Stůl 4",
				Description = "Stůl v jídelně číslo 4",
				ButtonImage = Image.FromFile("./img/Stul.bmp")
			};
			stul4.saveEntity();

			Sitting stul5 = new Sitting {
				RowOrder = 7,
				Name = "Stůl 5",
				Description = "Stůl v jídelně číslo 5",
				ButtonImage = Image.FromFile("./img/Stul.bmp")
			};
			stul5.saveEntity();

			Sitting bar1 = new Sitting {
				RowOrder = 8,
				Name = "Bar 1",
				Description = "Barová židle číslo 1",
				ButtonImage = Image.FromFile("./img/Bar.bmp")
			};
			bar1.saveEntity();

			Sitting bar2 = new Sitting {
				RowOrder = 9,
				Name = "Bar 2",
				Description = "Barová židle číslo 2",
				ButtonImage = Image.FromFile("./img/Bar.bmp")
			};
			bar2.saveEntity();

			Sitting bar3 = new Sitting {
				RowOrder = 10,
				Name = "Bar 3",
				Description = "Barová židle číslo 3",
				ButtonImage = Image.FromFile("./img/Bar.bmp")
			};
			bar3.saveEntity();


			// Food items carry RowOrder values 1 to 5 and a Price. They reference no other record,
			// and nothing in this method refers to them.
			Food jidloColacko = new Food {
				RowOrder = 1,
				Name = "Cola",
				Description = "Cola 3dcl",
				Price = 15
			};
			jidloColacko.saveEntity();

			Food jidloFantosParos = new Food {
				RowOrder = 2,
				Name = "Fanta",
				Description = "Fanta 3dcl",
				Price = 12
			};
			jidloFantosParos.saveEntity();

			Food jidloSprajtik = new Food {
				RowOrder = 3,
				Name = "Sprite",
				Description = "Sprite 3dcl",
				Price = 12
			};
			jidloSprajtik.saveEntity();

			Food jidloSvickova = new Food {
				RowOrder = 4,
				Name = "Svíčková se šesti",
				Description = "Svíčková se šesti",
				Price = 120d
			};
			jidloSvickova.saveEntity();

			Food jidloRaut = new Food {
				RowOrder = 5,
				Name = "Hostina",
				Description = "Nóbl hostina pro plný salónek",
				Price = 9876
			};
			jidloRaut.saveEntity();

		}

	}
}
