// Stand-in for the Soomla store: the catalogue, balances (kept in PlayerPrefs), purchases and
// events, as StoreManager and SniperStoreAssets use them. The app-store billing behind it is a
// plain stand-in that answers unpaid; only a test may set MarketBilling.paid.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string Name, Description, ID;
		protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ID = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;
		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId) { PurchaseType = purchaseType; }
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	/// <summary>Owned once: its balance is at most 1.</summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;
		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { CurrencyAmount = currencyAmount; CurrencyItemId = currencyItemId; }
	}

	public class VirtualCategory { }

	public abstract class PurchaseType
	{
		public abstract string GetPrice();
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		public string TargetItemId;
		public int Amount;
		public PurchaseWithVirtualItem(string targetItemId, int amount) { TargetItemId = targetItemId; Amount = amount; }
		public override string GetPrice() { return Amount.ToString(); }
	}

	public class PurchaseWithMarket : PurchaseType
	{
		public MarketItem MarketItem;
		public PurchaseWithMarket(string productId, double price) { MarketItem = new MarketItem(productId, price); }
		public override string GetPrice() { return MarketItem.MarketPriceAndCurrency; }
	}

	public class MarketItem
	{
		public string ProductId;
		public double Price;
		public MarketItem(string productId, double price) { ProductId = productId; Price = price; }
		/// <summary>No app store here: the catalogue price, such as "2.00".</summary>
		public string MarketPriceAndCurrency { get { return Price.ToString("0.00", CultureInfo.InvariantCulture); } }
	}

	public class InsufficientFundsException : Exception
	{
		public InsufficientFundsException(string itemId) : base("Not enough balance to buy " + itemId) { }
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;

		static StoreEvents()
		{
			// Handlers are dropped whenever Host.Resetting fires, so each run starts with no
			// subscribers; in Soomla the events keep their handlers until code removes them.
			Host.Resetting += () =>
			{
				OnItemPurchased = null; OnMarketPurchase = null; OnMarketPurchaseCancelled = null;
				OnCurrencyBalanceChanged = null; OnGoodBalanceChanged = null;
			};
		}
	}

	/// <summary>The app store's billing: answers unpaid unless a test sets paid.</summary>
	public static class MarketBilling
	{
		public static bool paid;
		static MarketBilling() { Host.Resetting += () => paid = false; }
	}

	public static class SoomlaStore
	{
		public static void Initialize(IStoreAssets storeAssets)
		{
			StoreInfo.items.Clear();
			foreach (VirtualItem item in storeAssets.GetCurrencies()) StoreInfo.items[item.ID] = item;
			foreach (VirtualItem item in storeAssets.GetGoods()) StoreInfo.items[item.ID] = item;
			foreach (VirtualItem item in storeAssets.GetCurrencyPacks()) StoreInfo.items[item.ID] = item;
		}
	}

	public static class StoreInfo
	{
		internal static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();

		public static VirtualItem GetItemByItemId(string itemId)
		{
			VirtualItem item;
			// An unknown id throws ArgumentException here, where Soomla throws
			// VirtualItemNotFoundException; GetPurchasableItemWithProductId below does the same
			// for an unknown product id.
			if (!items.TryGetValue(itemId, out item)) throw new ArgumentException("No virtual item with id " + itemId);
			return item;
		}

		public static PurchasableVirtualItem GetPurchasableItemWithProductId(string productId)
		{
			foreach (VirtualItem item in items.Values)
			{
				var pvi = item as PurchasableVirtualItem;
				if (pvi != null && pvi.PurchaseType is PurchaseWithMarket && ((PurchaseWithMarket)pvi.PurchaseType).MarketItem.ProductId == productId) return pvi;
			}
			throw new ArgumentException("No market item with product id " + productId);
		}
	}

	public static class StoreInventory
	{
		const string Key = "soomla.balance.";

		public static int GetItemBalance(string itemId)
		{
			StoreInfo.GetItemByItemId(itemId);
			return PlayerPrefs.GetInt(Key + itemId);
		}

		public static void GiveItem(string itemId, int amount)
		{
			VirtualItem item = StoreInfo.GetItemByItemId(itemId);
			var pack = item as VirtualCurrencyPack;
			if (pack != null)
			{
				GiveItem(pack.CurrencyItemId, pack.CurrencyAmount * amount);
				return;
			}
			int balance = Math.Max(0, GetItemBalance(itemId) + amount);
			if (item is LifetimeVG) balance = Math.Min(balance, 1);
			PlayerPrefs.SetInt(Key + itemId, balance);
			if (item is VirtualCurrency && StoreEvents.OnCurrencyBalanceChanged != null)
				StoreEvents.OnCurrencyBalanceChanged((VirtualCurrency)item, balance, amount);
			if (item is VirtualGood && StoreEvents.OnGoodBalanceChanged != null)
				StoreEvents.OnGoodBalanceChanged((VirtualGood)item, balance, amount);
		}

		public static void TakeItem(string itemId, int amount) { GiveItem(itemId, -amount); }

		public static void BuyItem(string itemId)
		{
			var item = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);
			var virtualPrice = item.PurchaseType as PurchaseWithVirtualItem;
			if (virtualPrice != null)
			{
				if (GetItemBalance(virtualPrice.TargetItemId) < virtualPrice.Amount) throw new InsufficientFundsException(itemId);
				TakeItem(virtualPrice.TargetItemId, virtualPrice.Amount);
				GiveItem(itemId, 1);
			}
			else if (!MarketBilling.paid)
			{
				if (StoreEvents.OnMarketPurchaseCancelled != null) StoreEvents.OnMarketPurchaseCancelled(item);
				return;
			}
			else
			{
				// A paid market purchase is granted at once inside BuyItem, with an empty payload
				// and no extra data; in Soomla, BuyItem only opens the store's billing flow, and
				// the item and events arrive later.
				GiveItem(itemId, 1);
				if (StoreEvents.OnMarketPurchase != null) StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
			}
			if (StoreEvents.OnItemPurchased != null) StoreEvents.OnItemPurchased(item, "");
		}
	}
}
