/*
 * Shop tests that seed the coin bank and saved colours, open the shop from the menu, then click
 * colours and the confirm dialog. They check the bank, saved ownership, the chosen colour and the
 * title tint.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play {

	/// <summary>
	/// Saves the coin count before the menu loads, opens the shop and waits 0.5 s for it to arrive.
	/// Returns the menu's GUIManager for colour lookups.
	/// </summary>
	GUIManager OpenShop (int coins) {
		PlayerPrefs.SetInt ("CircleMoneySave", coins);
		GUIManager gui = Menu ();
		Run ("click Shop", "wait 0.5");
		return gui;
	}

	[Fact]
	public void The_shop_opens_with_its_colours_and_closes () {
		OpenShop (0);
		Assert.Equal (Vector3.zero, Find ("Shop Screen").transform.position);
		Assert.NotNull (Find ("Color 9"));
		// The Shop button is gone while the shop screen is open and comes back when the shop
		// closes.
		Assert.Null (Find ("Shop"));
		Run ("click ShopClose", "wait 0.5");
		Assert.Null (Find ("Shop Screen"));
		Assert.Null (Find ("Color 9"));
		Assert.NotNull (Find ("Shop"));
	}

	[Fact]
	public void Yes_buys_a_colour_for_250_coins_applies_it_and_gives_the_shop_back () {
		GUIManager gui = OpenShop (300);
		Run ("click Color 5", "wait 0.5", "click Yes");
		// 300 coins less the 250 price leaves 50, both in the save and in the bank text.
		Assert.Equal (50, PlayerPrefs.GetInt ("CircleMoneySave"));
		Assert.Equal ("50", TextOf ("Coins Bank"));
		Assert.Equal (1, PlayerPrefs.GetInt ("saveColor_5"));
		Assert.Equal (5, PlayerPrefs.GetInt ("checkColor"));
		Assert.NotNull (Find ("Color 5 Owned"));
		Assert.NotNull (Find ("Color 5 In Use"));
		Assert.Null (Find ("Color 1 In Use"));
		Assert.Null (Find ("Confirm Raycast"));
		// Checked 1.5 s later, by which time the Yes button is also gone.
		Run ("wait 1.5");
		Assert.Equal (gui.circleSwipe_color[5], Find ("Title").GetComponent<Text> ().color);
		Assert.Null (Find ("Yes"));
	}

	[Fact]
	public void No_closes_the_dialog_and_takes_nothing () {
		OpenShop (300);
		Run ("click Color 5", "wait 0.5", "click No", "wait 0.5");
		Assert.Null (Find ("Confirm Raycast"));
		Assert.Null (Find ("No"));
		// The in-memory bank stays at 300 and the colour stays locked.
		Assert.Equal (300, GUIManager.circleMoneyValue);
		Assert.Equal (0, PlayerPrefs.GetInt ("saveColor_5"));
		Assert.NotNull (Find ("Color 5 Locked"));
	}

	// More than 250 coins are needed; owned colours and colours 0 and 1 apply without a charge.
	[Theory]
	[InlineData (250, false)]
	[InlineData (251, true)]
	public void A_locked_colour_opens_the_dialog_only_with_more_than_250_coins (int coins, bool opens) {
		OpenShop (coins);
		Run ("click Color 2");
		Assert.Equal (opens, Find ("Confirm Text") != null);
	}

	[Fact]
	public void Owned_and_free_colours_apply_at_once_without_a_charge () {
		// Colour 3 is marked owned, so picking it applies it with no dialog.
		PlayerPrefs.SetInt ("saveColor_3", 1);
		GUIManager gui = OpenShop (400);
		Run ("click Color 3");
		Assert.Null (Find ("Confirm Text"));
		Assert.Equal (3, GUIManager.colorID);
		Assert.NotNull (Find ("Color 3 In Use"));
		Run ("wait 1.5", "click Color 0", "wait 1.5");
		Assert.Equal (0, PlayerPrefs.GetInt ("checkColor"));
		Assert.NotNull (Find ("Color 0 In Use"));
		// Picking colour 0 saves 0 as the choice, but the title takes the tint at index 1.
		Assert.Equal (gui.circleSwipe_color[1], Find ("Title").GetComponent<Text> ().color);
		Run ("click Color 1");
		Assert.Equal (1, GUIManager.colorID);
		Assert.Equal (1, PlayerPrefs.GetInt ("checkColor"));
		// None of the 400 coins was taken for the owned or free colours.
		Assert.Equal (400, PlayerPrefs.GetInt ("CircleMoneySave"));
	}
}
