/*
 * Runs in-app purchases through Unity IAP and drives the coin-shop menu. Start copies the Android
 * product ids into the active K_ keys, and InitializePurchasing then registers nine products and
 * passes this object to UnityPurchasing. The OnInitialized callback stores the controller and
 * extension provider in static fields that every instance shares. BuyIAP turns a menu number into
 * a product id and asks the controller to buy it. ProcessPurchase then sends consumable coin bags
 * to processIapBags and one-time unlocks to processIap, which save flags through DataManager,
 * while coins are credited with a tweened counter whose completion saves the gold.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class IAP_M : MonoBehaviour, IStoreListener {

	public static IAP_M Ins;
	/// <summary>
	/// Set to true once initialization succeeds or when Start finds a controller already present,
	/// and set to false otherwise.
	/// </summary>
	public bool isAuthorized;

	public TextMeshProUGUI bigBagPriveLabel;
	public TextMeshProUGUI mediumBagPriveLabel;
	public TextMeshProUGUI smallBagPriveLabel;

	/// <summary>
	/// These are static, so a store connection made by one instance stays usable by later
	/// instances; IsInitialized needs both this field and the extension provider to be set.
	/// </summary>
	private static IStoreController m_StoreController;
	private static IExtensionProvider m_StoreExtensionProvider;

	[Header("Elements")]
	public GameObject iapMenu;
	public TextMeshProUGUI menuTitle;
	public List<IAP_Bttn> iapButtons;
	/// <summary>
	/// Holds the amount from the latest giveCoins call and is read when the tween completes, so a
	/// second grant before then overwrites it.
	/// </summary>
	private int goldToGive;
	/// <summary>
	/// openMenuFromGame sets this so that closeMenu knows it must unpause and restore Game.state.
	/// </summary>
	public bool wasOpenFromGame;

	/// <summary>
	/// Holds the counter value tweened during the coin animation, which the gold label shows at
	/// each step.
	/// </summary>
	private int mOldGold;

	//ANDROID
	private string K_AN_COINS_BAG_BIG = "bigbagcoins";
	private string K_AN_COINS_BAG_MEDIUM = "mediumbagcoins";
	private string K_AN_COINS_BAG_SMALL = "smallbagcoins";
	private string K_AN_DOUBLE_COINS = "doublecoins";
	private string K_AN_FULL_GOLD = "goldset";
	private string K_AN_FULL_SILVER = "silverset";
	private string K_AN_REMOVE_ADS = "removeads";
	private string K_AN_REMOVE_ADS_AND_DOUBLE_COINS = "removendouble";
	private string K_AN_PROMO_POPUP = "fbpromo1";

	//IOS
	private string K_IOS_COINS_BAG_BIG = "bigbagcoins";
	private string K_IOS_COINS_BAG_MEDIUM = "mediumbagcoins";
	private string K_IOS_COINS_BAG_SMALL = "smallbagcoins";
	private string K_IOS_DOUBLE_COINS = "doublecoins";
	private string K_IOS_FULL_GOLD = "goldset";
	private string K_IOS_FULL_SILVER = "silverset";
	private string K_IOS_REMOVE_ADS = "removeads";
	private string K_IOS_REMOVE_ADS_AND_DOUBLE_COINS = "removendouble";
	private string K_IOS_PROMO_POPUP = "fbpromo1";

	//Active
	private string K_COINS_BAG_BIG = "bigbagcoins";
	/// <summary>
	/// The active ids are what InitializePurchasing registers and what every purchase is compared
	/// against, and setGeneralKeys overwrites most of them at Start.
	/// </summary>
	private string K_COINS_BAG_MEDIUM = "mediumbagcoins";
	private string K_COINS_BAG_SMALL = "smallbagcoins";
	private string K_DOUBLE_COINS = "doublecoins";
	private string K_FULL_GOLD = "goldset";
	private string K_FULL_SILVER = "silverset";
	private string K_REMOVE_ADS = "removeads";
	private string K_REMOVE_ADS_AND_DOUBLE_COINS = "removendouble";
	private string K_PROMO_POPUP = "fbpromo1";

	//Numbers
	private int NUM_COINS_BAG_BIG = 1;
	/// <summary>
	/// The numbers follow the order that getIdByNum maps onto the active ids, from 1 for the big
	/// bag to 9 for the promo.
	/// </summary>
	private int NUM_COINS_BAG_MEDIUM = 2;
	private int NUM_COINS_BAG_SMALL = 3;
	private int NUM_DOUBLE_COINS = 4;
	private int NUM_FULL_GOLD = 5;
	private int NUM_FULL_SILVER = 6;
	private int NUM_REMOVE_ADS = 7;
	private int NUM_REMOVE_ADS_AND_DOUBLE_COINS = 8;
	private int NUM_PROMO_POPUP = 9;

	void Awake(){
		Ins = this;
	}

	// Use this for initialization
	void Start () {
		// This must run before InitializePurchasing so that products are registered under the
		// active ids that purchases are later matched against.
		setGeneralKeys();
		//Check that all active store objects are not null
		if (m_StoreController == null){
			//If we havent started IAP initialization, do it now
			isAuthorized = false;
			InitializePurchasing();
		}else{
			// A controller left by an earlier instance means the store is already usable, so
			// initialization is skipped.
			isAuthorized = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Prices refresh every frame, but only while the menu is visible, because store
		// initialization finishes asynchronously and may complete after the menu opens.
		if(!iapMenu.activeInHierarchy){
			return;
		}
		bigBagPriveLabel.text = getLocalizedPrice(K_COINS_BAG_BIG);
		mediumBagPriveLabel.text = getLocalizedPrice(K_COINS_BAG_MEDIUM);
		smallBagPriveLabel.text = getLocalizedPrice(K_COINS_BAG_SMALL);
	}

	/// <summary>
	/// Returns the store's localized price string for the id, or "-" until initialization has
	/// succeeded.
	/// </summary>
	public string getLocalizedPrice(string _id){
		if(IsInitialized()){
			return m_StoreController.products.WithID(_id).metadata.localizedPriceString;
		}
		return "-";
	}

	/// <summary>
	/// This is static and is overwritten by every getIdByNum call, including with an empty id for
	/// numbers outside 1 to 9.
	/// </summary>
	public static string mCurrentIapItem = string.Empty;

	public void openMenu(){
		for (int i = 0; i < iapButtons.Count; i++)
		{
			iapButtons[i].setText();
		}
		iapMenu.SetActive(true);
		SoundFX.Ins.PlayGuiSnd();
		menuTitle.text = LocalizationManager.Ins.GetLocalizedValue(LocKeys.TITLE_IAP_POPUP);
	}

	/// <summary>
	/// Does nothing while the gold counter is hidden or Game.isInMenus() is true. Otherwise it sets
	/// Game.state to 1 and freezes time with timeScale 0 until closeMenu runs.
	/// </summary>
	public void openMenuFromGame(){

		if(!MainMenuManager.Ins.goldCounterSprite.gameObject.activeInHierarchy || Game.isInMenus()){
			return;
		}

		Game.state = 1;
		MainMenuManager.Ins.setGoldLabel();
		MainMenuManager.Ins.showGold();
		wasOpenFromGame = true;
		Time.timeScale = 0;
		for (int i = 0; i < iapButtons.Count; i++)
		{
			iapButtons[i].setText();
		}
		iapMenu.SetActive(true);
		SoundFX.Ins.PlayGuiSnd();
		menuTitle.text = LocalizationManager.Ins.GetLocalizedValue(LocKeys.TITLE_IAP_POPUP);
	}

	/// <summary>
	/// Only a menu opened from the game restores timeScale 1 and Game.state 2; a menu opened from
	/// the menus is just hidden.
	/// </summary>
	public void closeMenu(){
		if(wasOpenFromGame){
			wasOpenFromGame = false;
			Time.timeScale = 1;
			Game.state = 2;
		}
		iapMenu.SetActive(false);
		SoundFX.Ins.PlayGuiSnd();
	}

	public void giveCoins(int _coinsAmount){
		goldToGive = _coinsAmount;
		SoundFX.Ins.Play(SoundFX.Ins.goldCoin);
		addGoldAnim(_coinsAmount);
	}

	/// <summary>
	/// Tweens mOldGold from the stored gold to the stored gold plus the amount over 0.5 seconds and
	/// redraws the label at each step. For example, a stored 100 plus 50 counts up from 100 to 150,
	/// and the saved value changes only in goldAnimCompleted.
	/// </summary>
	public void addGoldAnim(int _coinsAmount){
		LootManager.Ins.isIncrementingGold = true;
		int oldCoins = DataManager.Ins.getIntValue(DataManager.Ins.goldKey);
		mOldGold = oldCoins;
		MainMenuManager.Ins.setGoldLabel(mOldGold);
		DOTween.To(()=> mOldGold, x=> mOldGold = x, oldCoins + _coinsAmount, 0.5f).OnUpdate(updateGold).OnComplete(goldAnimCompleted);
	}

	public void updateGold(){
		MainMenuManager.Ins.setGoldLabel(mOldGold);
	}

	public void goldAnimCompleted(){
		// Passes goldToGive, which is the purchased amount and not the animated total.
		DataManager.Ins.saveGold(goldToGive);
	}

	/// <summary>
	/// Registers three consumable coin bags and six non-consumable products under the active ids.
	/// It returns at once if already initialized; otherwise Unity IAP replies asynchronously
	/// through OnInitialized or OnInitializeFailed.
	/// </summary>
	public void InitializePurchasing() {
		if (IsInitialized()){
			return;
		}

		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		builder.AddProduct(K_COINS_BAG_BIG, ProductType.Consumable);
		builder.AddProduct(K_COINS_BAG_MEDIUM, ProductType.Consumable);
		builder.AddProduct(K_COINS_BAG_SMALL, ProductType.Consumable);
		builder.AddProduct(K_DOUBLE_COINS, ProductType.NonConsumable);
		builder.AddProduct(K_FULL_GOLD, ProductType.NonConsumable);
		builder.AddProduct(K_FULL_SILVER, ProductType.NonConsumable);
		builder.AddProduct(K_REMOVE_ADS, ProductType.NonConsumable);
		builder.AddProduct(K_REMOVE_ADS_AND_DOUBLE_COINS, ProductType.NonConsumable);
		builder.AddProduct(K_PROMO_POPUP, ProductType.NonConsumable);

		UnityPurchasing.Initialize(this, builder);
	}

	private bool IsInitialized(){
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
		isAuthorized = true;
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
	}

	public void OnInitializeFailed(InitializationFailureReason error) {
		isAuthorized = false;
	}

	public void BuyIAP(int _id){
		BuyProductID(getIdByNum(_id));
	}

	/// <summary>
	/// Maps 1 to 9 onto the active ids and records the result in mCurrentIapItem; any other number
	/// leaves the id empty.
	/// </summary>
	public string getIdByNum(int _id){
		string _iapItem = string.Empty;
		switch (_id)
		{
			case 1:
				_iapItem = K_COINS_BAG_BIG;
				break;
			case 2:
				_iapItem = K_COINS_BAG_MEDIUM;
				break;
			case 3:
				_iapItem = K_COINS_BAG_SMALL;
				break;
			case 4:
				_iapItem = K_DOUBLE_COINS;
				break;
			case 5:
				_iapItem = K_FULL_GOLD;
				break;
			case 6:
				_iapItem = K_FULL_SILVER;
				break;
			case 7:
				_iapItem = K_REMOVE_ADS;
				break;
			case 8:
				_iapItem = K_REMOVE_ADS_AND_DOUBLE_COINS;
				break;
			case 9:
				_iapItem = K_PROMO_POPUP;
				break;
		}
		mCurrentIapItem = _iapItem;
		return _iapItem;
	}

	/// <summary>
	/// Starts a purchase only when the store is initialized and the product exists and is
	/// available, and logs the id otherwise. Any exception is caught here and never reaches the
	/// caller.
	/// </summary>
	private void BuyProductID(string productId) {
		try{
			if (IsInitialized()){
				Product product = m_StoreController.products.WithID(productId);
				if (product != null && product.availableToPurchase){
					m_StoreController.InitiatePurchase(product);
				}else{
					Debug_M.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
					Debug_M.Log(productId);
				}
			}else{
			}
		}catch (Exception){}
	}

	/// <summary>
	/// Routes by product type: consumables go to processIapBags, non-consumables go to processIap,
	/// and anything else is only logged. Returning Complete tells Unity IAP that the purchase has
	/// been delivered.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args){

		if (args.purchasedProduct.definition.type == ProductType.Consumable && args.purchasedProduct.definition.id != string.Empty){
			//Check if it was bags so we choose the correct delegate
			processIapBags(args.purchasedProduct.definition.id);
		} else if (args.purchasedProduct.definition.type == ProductType.NonConsumable && args.purchasedProduct.definition.id != string.Empty){
			processIap(args.purchasedProduct.definition.id);
		} else{
			Debug_M.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}
		return PurchaseProcessingResult.Complete;

	}

	/// <summary>
	/// Only logs the failure; the menu, the flags and the gold are left unchanged.
	/// </summary>
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
		Debug_M.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

	//Check what kind of coins bag should be given
	public void processIapBags(string _id){
		// An id that matches none of the three bags grants nothing.
		if (_id == K_COINS_BAG_BIG){
			giveCoins(GeneralData.IAP_BIG_BAG);
		} else if (_id == K_COINS_BAG_MEDIUM){
			giveCoins(GeneralData.IAP_MEDIUM_BAG);
		} else if (_id == K_COINS_BAG_SMALL){
			giveCoins(GeneralData.IAP_SMALL_BAG);
		}
	}

	//Check what kind of iap worked
	public void processIap(string _id){
		// Each non-consumable sets its DataManager flag to 1, which the have* checks read. The
		// gold and silver sets also unlock three set parts each.
		if (_id == K_COINS_BAG_BIG){
			giveCoins(GeneralData.IAP_BIG_BAG);
		} else if (_id == K_COINS_BAG_MEDIUM){
			giveCoins(GeneralData.IAP_MEDIUM_BAG);
		} else if (_id == K_COINS_BAG_SMALL){
			giveCoins(GeneralData.IAP_SMALL_BAG);
		} else if (_id == K_DOUBLE_COINS){
			DataManager.Ins.saveIntValue(DataManager.IAP_DOUBLE_COINS, 1);
		} else if (_id == K_FULL_GOLD){
			DataManager.Ins.saveIntValue(DataManager.IAP_FULL_GOLD, 1);
			UnlockablesManager.Ins.unlockSetPart(5, "001");
			UnlockablesManager.Ins.unlockSetPart(6, "001");
			UnlockablesManager.Ins.unlockSetPart(7, "001");
		} else if (_id == K_FULL_SILVER){
			DataManager.Ins.saveIntValue(DataManager.IAP_FULL_SILVER, 1);
			UnlockablesManager.Ins.unlockSetPart(1, "010");
			UnlockablesManager.Ins.unlockSetPart(2, "010");
			UnlockablesManager.Ins.unlockSetPart(3, "010");
		} else if (_id == K_REMOVE_ADS){
			DataManager.Ins.saveIntValue(DataManager.IAP_NO_ADS, 1);
		} else if (_id == K_REMOVE_ADS_AND_DOUBLE_COINS){
			DataManager.Ins.saveIntValue(DataManager.IAP_NO_ADS_DOUBLE_COINS, 1);
		} else if (_id == K_PROMO_POPUP){
			// The promo sets both the promo flag and the silver flag, unlocks three Witch parts
			// and the MageUnlocked hero, and saves PROMO_COINS_TO_GIVE gold directly with no
			// tween. It then hides the promo popup.
			SoundFX.Ins.Play(SoundFX.Ins.unlockSnd);
			DataManager.Ins.saveIntValue(DataManager.IAP_PROMO_POPUP, 1);
			DataManager.Ins.saveIntValue(DataManager.IAP_FULL_SILVER, 1);
			UnlockablesManager.Ins.unlockSetPart(1, "010", "Witch");
			UnlockablesManager.Ins.unlockSetPart(2, "010", "Witch");
			UnlockablesManager.Ins.unlockSetPart(3, "010", "Witch");
			DataManager.Ins.unlockHeroe("MageUnlocked");
			DataManager.Ins.saveGold(GeneralData.PROMO_COINS_TO_GIVE);
			MainMenuManager.Ins.setGoldLabel();
			PromoPopup.Ins.promoMenu.SetActive(false);
		}
	}

	public bool haveDoubleCoins(){
		// Returns true only when the stored flag equals exactly 1, and the two checks below use
		// the same rule.
		if(DataManager.Ins.getIntValue(DataManager.IAP_DOUBLE_COINS) == 1){
			return true;
		}
		return false;
	}

	public bool haveNoAds(){
		if(DataManager.Ins.getIntValue(DataManager.IAP_NO_ADS) == 1){
			return true;
		}
		return false;
	}

	public bool haveDoubleCoinsAndNoAds(){
		if(DataManager.Ins.getIntValue(DataManager.IAP_NO_ADS_DOUBLE_COINS) == 1){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Must run before InitializePurchasing, because registration and every later id comparison
	/// read these active keys.
	/// </summary>
	public void setGeneralKeys(){
		//Android
			K_COINS_BAG_BIG = K_AN_COINS_BAG_BIG;
			K_COINS_BAG_MEDIUM = K_AN_COINS_BAG_MEDIUM;
			K_COINS_BAG_SMALL = K_AN_COINS_BAG_SMALL;
			K_DOUBLE_COINS = K_AN_DOUBLE_COINS;
			K_FULL_GOLD = K_AN_FULL_GOLD;
			K_FULL_SILVER = K_AN_FULL_SILVER;
			K_REMOVE_ADS = K_AN_REMOVE_ADS;
			K_REMOVE_ADS_AND_DOUBLE_COINS = K_AN_REMOVE_ADS_AND_DOUBLE_COINS;
	}

	public void restorePurchases(){
	}

}
