/*
 * Checks the restaurant tab. Without a chosen sitting, Add food saves nothing; once a sitting tile
 * is clicked, food is saved against it in the chosen count. The bill label then shows the total,
 * and the total follows whichever sitting is chosen.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;
using FitCentrum.UI;
using Xunit;

namespace FitCentrum.Tests
{
    /// <summary>
    /// The restaurant tab: sitting and food tiles, adding food to the bill, its total.
    /// </summary>
    public class RestaurantTests
    {
        [Fact]
        public void FoodAddedToTheChosenSittingMakesItsBillTotal()
        {
            using (MainForm main = TestDatabase.ShowMainForm())
            {
                // Index 1 is the restaurant tab, and DoEvents lets it show before labels are read.
                main.tabControl.SelectedIndex = 1;
                Application.DoEvents();
                Assert.Equal("není vybrán", main.lSitting.Text);
                Modal.Tile(main.tbpFood, "Cola").PerformClick();
                main.bAddFood.PerformClick();
                // No sitting is chosen, so nothing is written to SittingFood.
                Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM SittingFood"));

                Modal.Tile(main.tbpSitting, "Stůl 1").PerformClick();
                Assert.Equal("Stůl 1", main.lSitting.Text);
                main.nudCount.Value = 2;
                main.bAddFood.PerformClick();
                Modal.Tile(main.tbpFood, "Svíčková se šesti").PerformClick();
                main.nudCount.Value = 1;
                main.bAddFood.PerformClick();
                // Two Cola and one Svíčková se šesti make a total of 150.
                Assert.Equal("Účet celkem: 150 Kč", main.lUcet.Text);

                Modal.Tile(main.tbpSitting, "Bar 1").PerformClick();
                Assert.Equal("Účet celkem: 0 Kč", main.lUcet.Text);
                Sitting table = SingleSittingList.Instance.ListSitting.Find(s => s.Name == "Stůl 1");
                // A count of 2 saved two rows, so with the one Svíčková Stůl 1 holds three.
                Assert.Equal(3L, TestDatabase.Scalar("SELECT count(*) FROM SittingFood WHERE sittingID = " + table.EntityID));
            }
        }
    }
}
