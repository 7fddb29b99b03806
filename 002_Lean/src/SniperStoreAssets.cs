/*
 * Builds the in-app store catalog for the Soomla Store library: a single coin currency, three
 * ten-step upgrade tracks, energy and bullet consumables, lifetime unlocks, and coin packs sold
 * for real money. Every item lives in a pair of public static fields, an item ID string and the
 * store object built from it, and the Get* methods hand those objects to Soomla as arrays.
 * Coin-priced goods point at the currency by its ID string, and the packs credit coins the same
 * way. Static initializers run in textual order, so each ID field must stay above every object
 * that reads it.
 */
using System;
using Soomla.Store;


/// <summary>
/// Soomla reads this catalog through the IStoreAssets methods, and no instance state is involved
/// because each getter returns static fields.
/// </summary>
public class SniperStoreAssets : IStoreAssets {

	/// <summary>
	/// Soomla compares this number with the one it stored earlier to decide whether to reload the
	/// store metadata, so raise it whenever items, prices or IDs below change.
	/// </summary>
	public int GetVersion() {
		return 32;
	}

	/// <summary>
	/// Coins are the only currency, and every PurchaseWithVirtualItem in this class charges in it.
	/// </summary>
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{COIN_CURRENCY};
	}

	/// <summary>
	/// Lists all 35 goods: ten each for magazine size, damage and zoom, then five others. The order
	/// of this array is independent of the declaration order below, where zoom comes before damage.
	/// A good that is declared but left out of this array is not registered with the store.
	/// </summary>
	public VirtualGood[] GetGoods() {
		return new VirtualGood[]{MAGAZINE_SIZE_1, MAGAZINE_SIZE_2, MAGAZINE_SIZE_3, MAGAZINE_SIZE_4, MAGAZINE_SIZE_5, MAGAZINE_SIZE_6, MAGAZINE_SIZE_7, MAGAZINE_SIZE_8, MAGAZINE_SIZE_9, MAGAZINE_SIZE_10, DAMAGE_1, DAMAGE_2, DAMAGE_3, DAMAGE_4, DAMAGE_5, DAMAGE_6, DAMAGE_7, DAMAGE_8, DAMAGE_9, DAMAGE_10, ZOOM_1, ZOOM_2, ZOOM_3, ZOOM_4, ZOOM_5, ZOOM_6, ZOOM_7, ZOOM_8, ZOOM_9, ZOOM_10, ENERGY, EXPLOSIVE_BULLET, INFINITE_ENERGY, MASTER_PACK, REMOVE_ADS};
	}

	/// <summary>
	/// All three coin packs are listed, and each one credits COIN_CURRENCY_ITEM_ID when bought.
	/// </summary>
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[]{COINS_PACK_10000, COINS_PACK_40000, COINS_PACK_100000};
	}

	/// <summary>
	/// No categories are defined, so the goods belong to none.
	/// </summary>
	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[]{};
	}

	/// <summary>
	/// This ID is declared first so that it is already assigned when the goods below read it. If it
	/// were moved below a good, that good would capture null as its currency ID.
	/// </summary>
	public static String COIN_CURRENCY_ITEM_ID = "coin_currency";
	public static VirtualCurrency COIN_CURRENCY = new VirtualCurrency(
			"Coins",
			"Coin Currency",
			COIN_CURRENCY_ITEM_ID
	);

	public static String MAGAZINE_SIZE_1_ITEM_ID = "magazine_size_1";
	/// <summary>
	/// A SingleUseVG can be bought again and again, and its balance counts the units owned. Step 1
	/// costs 0 coins. Each track doubles in price from 200 to 3200, then rises by 1200 per step:
	/// 4800, 6000, 7200 and 8400.
	/// </summary>
	public static VirtualGood MAGAZINE_SIZE_1 = new SingleUseVG(
			"Magazine Size 1",
			"Magazine Size upgrade to 1.",
			MAGAZINE_SIZE_1_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 0)
	);

	public static String MAGAZINE_SIZE_2_ITEM_ID = "magazine_size_2";
	public static VirtualGood MAGAZINE_SIZE_2 = new SingleUseVG(
			"Magazine Size 2",
			"Magazine Size upgrade to 2.",
			MAGAZINE_SIZE_2_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 200)
	);

	public static String MAGAZINE_SIZE_3_ITEM_ID = "magazine_size_3";
	public static VirtualGood MAGAZINE_SIZE_3 = new SingleUseVG(
			"Magazine Size 3",
			"Magazine Size upgrade to 3.",
			MAGAZINE_SIZE_3_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 400)
	);

	public static String MAGAZINE_SIZE_4_ITEM_ID = "magazine_size_4";
	public static VirtualGood MAGAZINE_SIZE_4 = new SingleUseVG(
			"Magazine Size 4",
			"Magazine Size upgrade to 4.",
			MAGAZINE_SIZE_4_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 800)
	);

	public static String MAGAZINE_SIZE_5_ITEM_ID = "magazine_size_5";
	public static VirtualGood MAGAZINE_SIZE_5 = new SingleUseVG(
			"Magazine Size 5",
			"Magazine Size upgrade to 5.",
			MAGAZINE_SIZE_5_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 1600)
	);

	public static String MAGAZINE_SIZE_6_ITEM_ID = "magazine_size_6";
	public static VirtualGood MAGAZINE_SIZE_6 = new SingleUseVG(
			"Magazine Size 6",
			"Magazine Size upgrade to 6.",
			MAGAZINE_SIZE_6_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 3200)
	);

	public static String MAGAZINE_SIZE_7_ITEM_ID = "magazine_size_7";
	public static VirtualGood MAGAZINE_SIZE_7 = new SingleUseVG(
			"Magazine Size 7",
			"Magazine Size upgrade to 7.",
			MAGAZINE_SIZE_7_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 4800)
	);

	public static String MAGAZINE_SIZE_8_ITEM_ID = "magazine_size_8";
	public static VirtualGood MAGAZINE_SIZE_8 = new SingleUseVG(
			"Magazine Size 8",
			"Magazine Size upgrade to 8.",
			MAGAZINE_SIZE_8_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 6000)
	);

	public static String MAGAZINE_SIZE_9_ITEM_ID = "magazine_size_9";
	public static VirtualGood MAGAZINE_SIZE_9 = new SingleUseVG(
			"Magazine Size 9",
			"Magazine Size upgrade to 9.",
			MAGAZINE_SIZE_9_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 7200)
	);

	public static String MAGAZINE_SIZE_10_ITEM_ID = "magazine_size_10";
	/// <summary>
	/// Buying every step of one track costs 0+200+400+800+1600+3200+4800+6000+7200+8400 = 32600
	/// coins.
	/// </summary>
	public static VirtualGood MAGAZINE_SIZE_10 = new SingleUseVG(
			"Magazine Size 10",
			"Magazine Size upgrade to 10.",
			MAGAZINE_SIZE_10_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 8400)
	);

	public static String ZOOM_1_ITEM_ID = "zoom_1";
	/// <summary>
	/// The zoom track uses the same price ladder as magazine size, so a price change should be made
	/// in all three tracks to keep them equal.
	/// </summary>
	public static VirtualGood ZOOM_1 = new SingleUseVG(
			"Zoom 1",
			"Zoom upgrade to 1.",
			ZOOM_1_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 0)
	);

	public static String ZOOM_2_ITEM_ID = "zoom_2";
	public static VirtualGood ZOOM_2 = new SingleUseVG(
			"Zoom 2",
			"Zoom upgrade to 2.",
			ZOOM_2_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 200)
	);

	public static String ZOOM_3_ITEM_ID = "zoom_3";
	public static VirtualGood ZOOM_3 = new SingleUseVG(
			"Zoom 3",
			"Zoom upgrade to 3.",
			ZOOM_3_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 400)
	);

	public static String ZOOM_4_ITEM_ID = "zoom_4";
	public static VirtualGood ZOOM_4 = new SingleUseVG(
			"Zoom 4",
			"Zoom upgrade to 4.",
			ZOOM_4_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 800)
	);

	public static String ZOOM_5_ITEM_ID = "zoom_5";
	public static VirtualGood ZOOM_5 = new SingleUseVG(
			"Zoom 5",
			"Zoom upgrade to 5.",
			ZOOM_5_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 1600)
	);

	public static String ZOOM_6_ITEM_ID = "zoom_6";
	public static VirtualGood ZOOM_6 = new SingleUseVG(
			"Zoom 6",
			"Zoom upgrade to 6.",
			ZOOM_6_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 3200)
	);

	public static String ZOOM_7_ITEM_ID = "zoom_7";
	public static VirtualGood ZOOM_7 = new SingleUseVG(
			"Zoom 7",
			"Zoom upgrade to 7.",
			ZOOM_7_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 4800)
	);

	public static String ZOOM_8_ITEM_ID = "zoom_8";
	public static VirtualGood ZOOM_8 = new SingleUseVG(
			"Zoom 8",
			"Zoom upgrade to 8.",
			ZOOM_8_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 6000)
	);

	public static String ZOOM_9_ITEM_ID = "zoom_9";
	public static VirtualGood ZOOM_9 = new SingleUseVG(
			"Zoom 9",
			"Zoom upgrade to 9.",
			ZOOM_9_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 7200)
	);

	public static String ZOOM_10_ITEM_ID = "zoom_10";
	public static VirtualGood ZOOM_10 = new SingleUseVG(
			"Zoom 10",
			"Zoom upgrade to 10.",
			ZOOM_10_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 8400)
	);

	public static String DAMAGE_1_ITEM_ID = "damage_1";
	/// <summary>
	/// Damage repeats the same ladder, so buying all three tracks in full costs 3 × 32600 = 97800
	/// coins.
	/// </summary>
	public static VirtualGood DAMAGE_1 = new SingleUseVG(
			"Damage 1",
			"Damage upgrade to 1.",
			DAMAGE_1_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 0)
	);

	public static String DAMAGE_2_ITEM_ID = "damage_2";
	public static VirtualGood DAMAGE_2 = new SingleUseVG(
			"Damage 2",
			"Damage upgrade to 2.",
			DAMAGE_2_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 200)
	);

	public static String DAMAGE_3_ITEM_ID = "damage_3";
	public static VirtualGood DAMAGE_3 = new SingleUseVG(
			"Damage 3",
			"Damage upgrade to 3.",
			DAMAGE_3_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 400)
	);

	public static String DAMAGE_4_ITEM_ID = "damage_4";
	public static VirtualGood DAMAGE_4 = new SingleUseVG(
			"Damage 4",
			"Damage upgrade to 4.",
			DAMAGE_4_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 800)
	);

	public static String DAMAGE_5_ITEM_ID = "damage_5";
	public static VirtualGood DAMAGE_5 = new SingleUseVG(
			"Damage 5",
			"Damage upgrade to 5.",
			DAMAGE_5_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 1600)
	);

	public static String DAMAGE_6_ITEM_ID = "damage_6";
	public static VirtualGood DAMAGE_6 = new SingleUseVG(
			"Damage 6",
			"Damage upgrade to 6.",
			DAMAGE_6_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 3200)
	);

	public static String DAMAGE_7_ITEM_ID = "damage_7";
	public static VirtualGood DAMAGE_7 = new SingleUseVG(
			"Damage 7",
			"Damage upgrade to 7.",
			DAMAGE_7_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 4800)
	);

	public static String DAMAGE_8_ITEM_ID = "damage_8";
	public static VirtualGood DAMAGE_8 = new SingleUseVG(
			"Damage 8",
			"Damage upgrade to 8.",
			DAMAGE_8_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 6000)
	);

	public static String DAMAGE_9_ITEM_ID = "damage_9";
	public static VirtualGood DAMAGE_9 = new SingleUseVG(
			"Damage 9",
			"Damage upgrade to 9.",
			DAMAGE_9_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 7200)
	);

	public static String DAMAGE_10_ITEM_ID = "damage_10";
	public static VirtualGood DAMAGE_10 = new SingleUseVG(
			"Damage 10",
			"Damage upgrade to 10.",
			DAMAGE_10_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 8400)
	);

	public static String ENERGY_ITEM_ID = "energy";
	/// <summary>
	/// Costs 0 coins, so the purchase only raises the balance of this item by one.
	/// </summary>
	public static VirtualGood ENERGY = new SingleUseVG(
			"One energy bar",
			"Equivalent to one energy bar",
			ENERGY_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 0)
	);

	public static String COINS_PACK_10000_ITEM_ID = "coins_pack_10000";
	/// <summary>
	/// The first constructor number is the amount of coins credited, and the currency ID names
	/// which balance receives it. "coin.pack.10000" is the product ID in the app market, and 2.0 is
	/// the listed price, which gives 5000 coins per price unit.
	/// </summary>
	public static VirtualCurrencyPack COINS_PACK_10000 = new VirtualCurrencyPack(
			"10000 Coins",
			"Pack of 10000 coins.",
			COINS_PACK_10000_ITEM_ID,
			10000,
			COIN_CURRENCY_ITEM_ID,
			new PurchaseWithMarket("coin.pack.10000", 2.0)
	);

	public static String COINS_PACK_40000_ITEM_ID = "coins_pack_40000";
	/// <summary>
	/// 40000 coins for 5.0 gives 8000 coins per price unit.
	/// </summary>
	public static VirtualCurrencyPack COINS_PACK_40000 = new VirtualCurrencyPack(
			"40000 Coins",
			"Pack of 40000 coins.",
			COINS_PACK_40000_ITEM_ID,
			40000,
			COIN_CURRENCY_ITEM_ID,
			new PurchaseWithMarket("coin.pack.40000", 5.0)
	);

	public static String COINS_PACK_100000_ITEM_ID = "coins_pack_100000";
	/// <summary>
	/// 100000 coins for 10.0 gives 10000 coins per price unit. That is enough for all three upgrade
	/// tracks (97800) with 2200 left over.
	/// </summary>
	public static VirtualCurrencyPack COINS_PACK_100000 = new VirtualCurrencyPack(
			"100000 Coins",
			"Pack of 100000 coins.",
			COINS_PACK_100000_ITEM_ID,
			100000,
			COIN_CURRENCY_ITEM_ID,
			new PurchaseWithMarket("coin.pack.100000", 10.0)
	);

	public static String INFINITE_ENERGY_ITEM_ID = "infinite_energy";
	/// <summary>
	/// A LifetimeVG is owned once and kept for good, unlike the single-use goods. The qualified
	/// SniperStoreAssets.COIN_CURRENCY_ITEM_ID reads the same static field as the unqualified name
	/// used elsewhere, and the price is 0 coins.
	/// </summary>
	public static VirtualGood INFINITE_ENERGY = new LifetimeVG(
			"Infinite energy",
			"Never worry about energy again",
			INFINITE_ENERGY_ITEM_ID,
			new PurchaseWithVirtualItem(SniperStoreAssets.COIN_CURRENCY_ITEM_ID, 0)
	);

	public static String EXPLOSIVE_BULLET_ITEM_ID = "explosive_bullet";
	/// <summary>
	/// This is single-use, so each purchase adds one unit at a price of 0 coins.
	/// </summary>
	public static VirtualGood EXPLOSIVE_BULLET = new SingleUseVG(
			"Explosive bullet",
			"Bullets that explode the enemies",
			EXPLOSIVE_BULLET_ITEM_ID,
			new PurchaseWithVirtualItem(COIN_CURRENCY_ITEM_ID, 0)
	);

	public static String MASTER_PACK_ITEM_ID = "master_pack";
	/// <summary>
	/// This is bought through the app market with product ID "master.pack" at 10.0, not with coins,
	/// and as a LifetimeVG it is owned once.
	/// </summary>
	public static VirtualGood MASTER_PACK = new LifetimeVG(
			"Master Pack",
			"Infinite energy, infinite explosive bullets and 100.000 coins!",
			MASTER_PACK_ITEM_ID,
			new PurchaseWithMarket("master.pack", 10.0)
	);

	public static String REMOVE_ADS_ITEM_ID = "remove_ads";
	/// <summary>
	/// This is a lifetime market purchase with product ID "remove.ads" at 1.0, so once bought its
	/// balance stays owned.
	/// </summary>
	public static VirtualGood REMOVE_ADS = new LifetimeVG(
			"Remove Ads",
            "No more ads!",
			REMOVE_ADS_ITEM_ID,
			new PurchaseWithMarket("remove.ads", 1.0)
	);
}
