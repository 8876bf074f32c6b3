/*
 * Sets up Unity IAP purchasing through one shared MonoBehaviour and relays the store's results to
 * caller-supplied delegates. A caller gets the component from Instance and calls a Setup overload.
 * The JSON overload turns its text into product definitions and passes them to the array overload,
 * which stores the callbacks and starts initialization. Unity IAP then calls the IStoreListener
 * methods here, which log the event and forward it to whichever delegate is set.
 */
using System;

using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.Purchasing.Extension;

public class IAPManager : MonoBehaviour, IStoreListener
{
	public Action onInitialized;
	public Action<InitializationFailureReason> onInitializeFailed;
	public Func<PurchaseEventArgs, PurchaseProcessingResult> onProcessPurchase;
	public Action<Product, PurchaseFailureReason> onPurchaseFailed;
	/// <summary>
	/// Neither Setup overload sets this delegate, so callers assign it directly.
	/// </summary>
	public Action<Product> onDeferredPurchase;

	static IAPManager _Instance;

	public static IAPManager Instance
	{
		get
		{
			// Looks up a GameObject by its fixed name, so an object already in the scene is
			// reused. Only an object this getter creates itself is marked to survive scene loads.
			if (_Instance == null)
			{
				GameObject gameObject = GameObject.Find("_IAPManager_");
				if (gameObject == null)
				{
					gameObject = new GameObject("_IAPManager_");
					DontDestroyOnLoad(gameObject);
				}
				_Instance = gameObject.GetComponent<IAPManager>();
				if (_Instance == null)
					_Instance = gameObject.AddComponent<IAPManager>();
			}
			return _Instance;
		}
	}

	public IStoreController StoreController { get; private set; }
	public IAppleExtensions AppleExtensions { get; private set; }

	public void Setup(
		string productJson,
		Func<PurchaseEventArgs, PurchaseProcessingResult> onProcessPurchase = null,
		Action<Product, PurchaseFailureReason> onPurchaseFailed = null,
		Action onInitialized = null,
		Action<InitializationFailureReason> onInitializeFailed = null
		)
	{
		try
		{
			// Expects an array of objects, each with a string "id" and an integer "type" that is
			// cast to ProductType.
			var productJObj = LitJson.JsonMapper.ToObject(productJson);
			var pds = new ProductDefinition[productJObj.Count];
			var index = 0;
			foreach (LitJson.JsonData product in (System.Collections.IEnumerable)productJObj)
			{
				var id = (string)product["id"];
				var type = (int)product["type"];

				pds[index++] = new ProductDefinition(id, (ProductType)type);
			}

			Setup(pds, onProcessPurchase, onPurchaseFailed, onInitialized, onInitializeFailed);

		}
		catch (Exception exc)
		{
			Debug.LogError("UnityPurchasing Initialize failed:" + exc.Message);
		}
	}

	public void Setup(
		ProductDefinition[] productDefs,
		Func<PurchaseEventArgs, PurchaseProcessingResult> onProcessPurchase = null,
		Action<Product, PurchaseFailureReason> onPurchaseFailed = null,
		Action onInitialized = null,
		Action<InitializationFailureReason> onInitializeFailed = null
		)
	{

		// Every call overwrites all four callbacks, including with null when an argument is left
		// out.
		this.onInitialized = onInitialized;
		this.onInitializeFailed = onInitializeFailed;
		this.onProcessPurchase = onProcessPurchase;
		this.onPurchaseFailed = onPurchaseFailed;

		var module = StandardPurchasingModule.Instance();
		// Sets how the fake store behaves when no real store is present.
		module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;

		var builder = ConfigurationBuilder.Instance(module);
		builder.AddProducts(productDefs);
		UnityPurchasing.Initialize(this, builder);
	}

	#region IStoreListener

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		// StoreController has to be assigned before LogProductDefinitions runs, because that
		// method reads its product list.
		StoreController = controller;
		AppleExtensions = extensions.GetExtension<IAppleExtensions>();

		// Deferred purchases reach the caller through OnDeferredPurchase and then
		// onDeferredPurchase.
		AppleExtensions.RegisterPurchaseDeferredListener(OnDeferredPurchase);
		LogProductDefinitions();

		if (onInitialized != null) onInitialized();
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("UnityPurchasing failed to initialize!");
		// The caller's handler runs before the reason-specific log lines below.
		if (onInitializeFailed != null) onInitializeFailed(error);

		switch (error)
		{
			case InitializationFailureReason.AppNotKnown:
				Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
				break;
			case InitializationFailureReason.PurchasingUnavailable:
				Debug.Log("Billing disabled!");
				break;
			case InitializationFailureReason.NoProductsAvailable:
				Debug.Log("No products available for purchase!");
				break;
		}
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		Debug.Log("Purchase OK: " + e.purchasedProduct.definition.id);
		// With no handler set, the result stays Pending, so Unity IAP keeps the purchase open and
		// unconfirmed.
		var result = PurchaseProcessingResult.Pending;

		if (onProcessPurchase != null)
			result = onProcessPurchase(e);

		return result;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
	{
		Debug.Log("Purchase failed: " + product.definition.id + "\nReason: " + reason);
		if (onPurchaseFailed != null) onPurchaseFailed(product, reason);
	}

	void OnDeferredPurchase(Product item)
	{
		Debug.Log("Purchase deferred: " + item.definition.id);
		if (onDeferredPurchase != null) onDeferredPurchase(item);
	}

	#endregion

	/// <summary>
	/// Builds one log entry for all products, with a separator line after each product.
	/// </summary>
	void LogProductDefinitions()
	{
		var sb = new System.Text.StringBuilder();
		var products = this.StoreController.products.all;
		foreach (var product in products)
		{
			sb.AppendFormat("id: {0}\nstore-specific id: {1}\ntype: {2}\nenabled: {3}\navailableToPurchase: {4}\n",
		  product.definition.id,
		  product.definition.storeSpecificId,
		  product.definition.type.ToString(),
		  product.definition.enabled ? "enabled" : "disabled",
		  product.availableToPurchase);

			sb.AppendLine("============================");
		}

		Debug.Log(sb);
	}


	/// <summary>
	/// Clears the four delegates that Setup assigns. onDeferredPurchase keeps its value.
	/// </summary>
	public void Dispose()
	{
		onInitialized = null;
		onInitializeFailed = null;
		onProcessPurchase = null;
		onPurchaseFailed = null;
	}
}
