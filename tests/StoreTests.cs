/*
 * Tests the in-app store. Opening it from play stops time and closing it resumes play, and
 * purchases made through BuyIAP fail at the store and grant nothing. Purchases handed straight to
 * ProcessPurchase add gold, parts, owned flags and the promo bundle.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : SceneTest
{
	IAP_M store => IAP_M.Ins;

	/// <summary>
	/// Hands a product straight to ProcessPurchase, as a completed purchase would arrive, without
	/// going through BuyIAP.
	/// </summary>
	static void Grant(string id, ProductType type)
	{
		IAP_M.Ins.ProcessPurchase(new PurchaseEventArgs(new Product(id, type)));
	}

	int Gold()
	{
		return DataManager.Ins.getIntValue(DataManager.Ins.goldKey);
	}

	[Fact]
	public void TheStoreOpensFromPlayStoppingTimeAndClosesBackToPlay()
	{
		English();
		store.openMenuFromGame();
		// Before play starts, opening the store from the game does nothing.
		Assert.False(store.iapMenu.activeSelf);

		Play(1);
		store.openMenuFromGame();
		Assert.True(store.iapMenu.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.isInMenus());
		Assert.Equal("Store", store.menuTitle.text);
		Assert.Equal("Remove ads", store.iapButtons[1].label.text);
		store.smallBagPriveLabel.text = "?";
		// The frame after opening rewrites the small bag's price label, here to an empty string.
		Engine.Frame();
		Assert.Equal("", store.smallBagPriveLabel.text);

		store.closeMenu();
		Assert.False(store.iapMenu.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Game.state);
	}

	[Fact]
	public void BuyingIsDeclinedByTheStoreAndNothingIsGranted()
	{
		English();
		store.openMenu();
		// One buy fails as a failed purchase of the small coin bag and the other fails before any
		// purchase starts. After a frame the gold is still the initial 100 and no-ads isn't owned.
		string log = Logged(() => store.BuyIAP(3));
		Assert.Contains("OnPurchaseFailed: FAIL. Product: 'smallbagcoins'", log);
		Assert.Contains("BuyProductID: FAIL", Logged(() => store.BuyIAP(10)));
		Engine.Frame();
		Assert.Equal(100, Gold());
		Assert.False(store.haveNoAds());
	}

	[Fact]
	public void AGrantedBagOfCoinsCountsUpTheGold()
	{
		Grant("mediumbagcoins", ProductType.Consumable);
		Assert.True(LootManager.Ins.isIncrementingGold);
		Assert.Equal("100", MainMenuManager.Ins.goldLabel.text);
		Assert.Equal(100, Gold());
		// The gold is counted up over the next frame: the label and the saved gold stay at 100
		// until then and end at 2100, a bag of 2000.
		Engine.Frame();
		Assert.Equal("2100", MainMenuManager.Ins.goldLabel.text);
		Assert.Equal(2100, Gold());
	}

	[Fact]
	public void GrantedItemsAreSavedAndReadBack()
	{
		Game.c_Hero = 3;
		// For hero 3 the gold set unlocks part 7001 and saves 1 under the full-gold key.
		Grant("goldset", ProductType.NonConsumable);
		Assert.True(DataManager.Ins.havePart("7001"));
		Assert.Equal(1, DataManager.Ins.getIntValue(DataManager.IAP_FULL_GOLD));

		Assert.False(store.haveDoubleCoins() || store.haveNoAds() || store.haveDoubleCoinsAndNoAds());
		Grant("doublecoins", ProductType.NonConsumable);
		Grant("removeads", ProductType.NonConsumable);
		// None of the three flags reads true before the grants, and all three do after.
		Grant("removendouble", ProductType.NonConsumable);
		Assert.True(store.haveDoubleCoins() && store.haveNoAds() && store.haveDoubleCoinsAndNoAds());
	}

	[Fact]
	public void ThePromoGivesTheWitchSilverPartsTheMageAndCoins()
	{
		Game.c_Hero = 2;
		PromoPopup.Ins.promoMenu.SetActive(true);
		// As hero 2, the promo unlocks the Mage but part 1010 doesn't read back for this hero. As
		// hero 1, part 3010 does, gold goes from 100 to 1100, and the open promo menu closes.
		Grant("fbpromo1", ProductType.NonConsumable);

		Assert.True(DataManager.Ins.haveHeroe());
		Assert.False(DataManager.Ins.havePart("1010"));
		Game.c_Hero = 1;
		Assert.True(DataManager.Ins.havePart("3010"));
		Assert.Equal(1100, Gold());
		Assert.Equal("1100", MainMenuManager.Ins.goldLabel.text);
		Assert.False(PromoPopup.Ins.promoMenu.activeSelf);
	}
}
