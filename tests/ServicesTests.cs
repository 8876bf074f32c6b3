/*
 * Tests the purchasing wrapper IAPManager, the QuickSDKMgr callbacks, UmengManager, GameAnalytics
 * and the Lua bindings for the purchasing types, mostly through what they write to the log. The
 * constructor resets the frame driver and collects every log message into logs, which the tests
 * search for expected text. Dispose unsubscribes and puts back the two static switches that some
 * tests flip. Lua chunks run through TestLua with the purchasing namespace aliased as P, and the
 * values they return are compared in C#.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using quicksdk;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using XLua;
using Xunit;

public class ServicesTests : IDisposable
{
    /// <summary>
    /// Types 0 and 2 show up as Consumable and Subscription in the product listing that the first
    /// test reads.
    /// </summary>
    const string Products = "[{\"id\":\"gold\",\"type\":0},{\"id\":\"vip\",\"type\":2}]";

    /// <summary>
    /// Log message texts in arrival order, without stack traces or log types; each test gets a new
    /// list, because xUnit makes a new instance per test.
    /// </summary>
    readonly List<string> logs = new List<string>();

    public ServicesTests()
    {
        FrameDriver.Reset();
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        // False is the start state the other tests expect, so purchases are declined unless a test
        // turns payments on.
        StandardPurchasingModule.PaymentsAccepted = false;
        GameAnalytics.enabled = true;
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        logs.Add(condition);
    }

    [Fact]
    public void IAPSetupInitializesAndAnUnpaidPurchaseFails()
    {
        var initialized = false;
        Product failed = null;
        var reason = PurchaseFailureReason.Unknown;
        // By position, the arguments are the product JSON, the purchase handler, the
        // purchase-failure callback and the initialized callback. Initialization completes inside
        // Setup, so initialized is already true on the next line.
        IAPManager.Instance.Setup(Products, null, (p, r) => { failed = p; reason = r; }, () => initialized = true);

        Assert.True(initialized);
        // The whole product listing is one log message, with one block of lines per product.
        var listing = logs.Single(l => l.StartsWith("id: gold"));
        Assert.Contains("type: Consumable", listing);
        Assert.Contains("id: vip\nstore-specific id: vip\ntype: Subscription\nenabled: enabled\navailableToPurchase: True", listing);

        // PaymentsAccepted is still false, so the purchase fails at once with PaymentDeclined and
        // the failure is logged.
        IAPManager.Instance.StoreController.InitiatePurchase("gold");
        Assert.Equal("gold", failed.definition.id);
        Assert.Equal(PurchaseFailureReason.PaymentDeclined, reason);
        Assert.Contains("Purchase failed: gold\nReason: PaymentDeclined", logs);
    }

    // A purchase left Pending is delivered again at the next initialization; a Complete one is not.
    [Theory]
    [InlineData(PurchaseProcessingResult.Complete, 0)]
    [InlineData(PurchaseProcessingResult.Pending, 1)]
    [InlineData(null, 1)]
    public void IAPProcessPurchaseDecidesWhetherTheStoreKeepsIt(PurchaseProcessingResult? decision, int deliveredAgain)
    {
        // Payments go through here, so the purchase reaches the handler given to Setup.
        StandardPurchasingModule.PaymentsAccepted = true;
        string bought = null;
        Func<PurchaseEventArgs, PurchaseProcessingResult> handler = null;
        if (decision != null)
        {
            handler = e => { bought = e.purchasedProduct.definition.id; return decision.Value; };
        }
        IAPManager.Instance.Setup(Products, handler);
        IAPManager.Instance.StoreController.InitiatePurchase("vip");
        Assert.Contains("Purchase OK: vip", logs);
        // With no handler nothing records the product, yet the purchase is still logged as OK.
        Assert.Equal(decision == null ? null : "vip", bought);

        var again = 0;
        // The second Setup counts redeliveries; having no handler counts the same as leaving the
        // purchase pending.
        IAPManager.Instance.Setup(Products, e => { again++; return PurchaseProcessingResult.Complete; });
        Assert.Equal(deliveredAgain, again);
    }

    [Fact]
    public void IAPFailureBranches()
    {
        var initialized = false;
        // Truncated JSON makes initialization fail: the failure is logged and the initialized
        // callback is never called.
        IAPManager.Instance.Setup("[{\"id\":", null, null, () => initialized = true);
        Assert.False(initialized);
        Assert.Contains(logs, l => l.StartsWith("UnityPurchasing Initialize failed:"));

        InitializationFailureReason? error = null;
        // An empty product list reaches the init-failure callback, the fifth argument, as
        // NoProductsAvailable.
        IAPManager.Instance.Setup("[]", null, null, () => initialized = true, e => error = e);
        Assert.False(initialized);
        Assert.Equal(InitializationFailureReason.NoProductsAvailable, error);
        Assert.Contains("No products available for purchase!", logs);

        Product deferred = null;
        IAPManager.Instance.Setup(Products);
        // Assigned after Setup; the deferred callback is read when the purchase happens.
        IAPManager.Instance.onDeferredPurchase = p => deferred = p;
        // Ask-to-buy turns the next purchase into a deferred one instead of a failure, even though
        // payments are not accepted.
        IAPManager.Instance.AppleExtensions.simulateAskToBuy = true;
        IAPManager.Instance.StoreController.InitiatePurchase("gold");
        Assert.Equal("gold", deferred.definition.id);
        Assert.Contains("Purchase deferred: gold", logs);
    }

    [Fact]
    public void QuickSDKMgrHandlersFireForEachCall()
    {
        var heard = new List<string>();
        var mgr = QuickSDKMgr.Instance;
        mgr.onInitSuccessHandler = () => heard.Add("init");
        mgr.onLoginSuccessHandler = u => heard.Add("login " + u.uid);
        mgr.onSwitchAccountSuccessHandler = u => heard.Add("switch " + u.userName);
        mgr.onLogoutSuccessHandler = () => heard.Add("logout");
        mgr.onPayFailedHandler = r => heard.Add("payFailed " + r.cpOrderId);
        mgr.onShareSuccessHandler = () => heard.Add("share");
        mgr.onExitSuccessHandler = () => heard.Add("exit");
        // One frame delivers the init success, so "init" comes first in heard.
        FrameDriver.Step(0.02f);

        mgr.Login();
        // Called on the SDK itself rather than on the manager, the account switch still reaches
        // the manager's handler.
        QuickSDK.getInstance().SwitchAccount("2", "other");
        mgr.Logout();
        var order = new OrderInfo { goodsID = "g1", goodsName = "Gold", cpOrderID = "cp7", count = 3, price = 6 };
        // The payment fails here and reaches onPayFailed with the order's cpOrderID; the request
        // is logged field by field before the onPayFailed log, as checked below.
        mgr.Pay(order, new GameRoleInfo());
        mgr.ShareWechat(new Hashtable());
        mgr.Exit();

        Assert.Equal(new[] { "init", "login " + QuickSDK.LocalUserId, "switch other", "logout", "payFailed cp7", "share", "exit" }, heard);
        var payLog = logs.FindIndex(l => l.StartsWith("QuickSDK title: pay, message: \ngoodsID:g1\ngoodsName:Gold\namount:0\ncount:3\ncpOrderID:cp7"));
        Assert.True(payLog >= 0 && payLog < logs.FindIndex(l => l.StartsWith("QuickSDK title: onPayFailed")));
        // Exit also stops the frame driver.
        Assert.False(FrameDriver.isRunning);
    }

    [Fact]
    public void ManagersReuseTheComponentOnAnObjectOfTheirName()
    {
        // An existing object with this exact name and the component makes Instance return that
        // component instead of creating one; _IAPManager_ works the same way for IAPManager.
        var placed = new GameObject("_QuickSDKMgr_").AddComponent<QuickSDKMgr>();
        Assert.Same(placed, QuickSDKMgr.Instance);
        var placedIap = new GameObject("_IAPManager_").AddComponent<IAPManager>();
        Assert.Same(placedIap, IAPManager.Instance);
    }

    [Fact]
    public void UmengManagerPassesPauseResumeAndQuitToUmeng()
    {
        new GameObject("Umeng").AddComponent<UmengManager>();
        // One frame lets the new component start before the pause messages arrive.
        FrameDriver.Step(0.02f);

        FrameDriver.SendPause(true);
        // Pausing, resuming and quitting the application move the Umeng session to Paused, Running
        // and Ended.
        Assert.Equal(Umeng.Analytics.SessionState.Paused, Umeng.Analytics.session);
        FrameDriver.SendPause(false);
        Assert.Equal(Umeng.Analytics.SessionState.Running, Umeng.Analytics.session);
        FrameDriver.Quit();
        Assert.Equal(Umeng.Analytics.SessionState.Ended, Umeng.Analytics.session);
    }

    [Fact]
    public void GameAnalyticsCustomEventLogsItsDataAndReturnsTheAnswer()
    {
        var data = new Dictionary<string, object> { { "level", 3 }, { "hero", "ann" } };
        Assert.Equal(AnalyticsResult.Ok, GameAnalytics.CustomEvent("win", data));
        // The event is logged as its name plus one key:value line per entry, each ending in a
        // newline. Carriage returns are removed so the check holds whatever line ending the log
        // uses.
        Assert.Contains("win\nlevel:3\nhero:ann\n", logs.Select(l => l.Replace("\r", "")));
        // The recorded event holds the caller's dictionary itself, not a copy.
        Assert.Same(data, Analytics.events.Last().Value);

        GameAnalytics.enabled = false;
        // With analytics off the call returns AnalyticsDisabled; Dispose switches it back on.
        Assert.Equal(AnalyticsResult.AnalyticsDisabled, GameAnalytics.CustomEvent("win", data));
    }

    static object[] RunLua(string chunk, params object[] globals)
    {
        // Prepends the alias P so chunks can write P.X; the globals come in name, value pairs, as
        // in the calls below.
        return TestLua.Run("local P = CS.UnityEngine.Purchasing\n" + chunk, globals);
    }

    [Fact]
    public void LuaConfiguresTheStoreAndInitializesAListener()
    {
        // ids gives gold a store-specific id for one store, and the builder calls chain. pcall
        // captures the binding's error text when AddProduct gets too few arguments or IDs gets a
        // number. cast exposes IAPManager to Lua as IStoreListener so that Initialize accepts it,
        // and the failure call with AppNotKnown logs the console hint checked below.
        var result = RunLua(@"
            local builder = P.ConfigurationBuilder.Instance(P.StandardPurchasingModule.Instance())
            local ids = P.IDs()
            ids:Add('gold.fake', 'fake', 'GooglePlay')
            builder:AddProduct('gold', P.ProductType.Consumable, ids):AddProduct('vip', P.ProductType.Subscription)
            builder.useCloudCatalog = true
            local _, addError = pcall(builder.AddProduct, builder, 'x')
            local _, idsError = pcall(P.IDs, 1)
            cast(listener, typeof(P.IStoreListener))
            P.UnityPurchasing.Initialize(listener, builder)
            listener:OnInitializeFailed(P.InitializationFailureReason.AppNotKnown)
            return builder.products.Count, builder.useCloudCatalog, addError, idsError",
            "listener", IAPManager.Instance);
        // Lua integers come back as long, so the product count compares as 2L.
        Assert.Equal(new object[] { 2L, true }, result[0..2]);
        Assert.StartsWith("invalid arguments to UnityEngine.Purchasing.ConfigurationBuilder.AddProduct!", (string)result[2]);
        Assert.StartsWith("invalid arguments to UnityEngine.Purchasing.IDs constructor!", (string)result[3]);
        // The entry added through IDs became gold's store-specific id in the initialized store.
        Assert.Equal("gold.fake", IAPManager.Instance.StoreController.products.WithID("gold").definition.storeSpecificId);
        Assert.Contains("Is your App correctly uploaded on the relevant publisher console?", logs);
    }

    [Fact]
    public void LuaBuysThroughTheStoreController()
    {
        // PaymentsAccepted is false here, so the Lua purchase of gold fails with PaymentDeclined
        // and reaches the onPurchaseFailed set from Lua.
        var iap = IAPManager.Instance;
        iap.Setup(Products);
        var product = iap.StoreController.products.WithID("gold");
        var failedArgs = new PurchaseFailedEventArgs(product, PurchaseFailureReason.UserCancelled, "cancelled");
        // The casts make Lua call the controller and the extensions through their interfaces.
        // Every callback runs before its call returns, so calls keeps call order; the deferred vip
        // comes last because ask-to-buy is turned on just before its purchase. failed is a failure
        // argument built in C#, and its fields are read back from Lua.
        var result = RunLua(@"
            cast(c, typeof(P.IStoreController))
            cast(apple, typeof(P.IAppleExtensions))
            local gold = c.products:WithID('gold')
            local calls = {}
            iap.onPurchaseFailed = function(p, r) calls[#calls + 1] = p.definition.id .. ' ' .. tostring(r) end
            c:InitiatePurchase(gold)
            local _, buyError = pcall(c.InitiatePurchase, c, 1)
            apple:RegisterPurchaseDeferredListener(function(p) calls[#calls + 1] = 'deferred ' .. p.definition.id end)
            apple:RestoreTransactions(function(ok) calls[#calls + 1] = 'restored ' .. tostring(ok) end)
            apple:RefreshAppReceipt(function(r) end, function() calls[#calls + 1] = 'no receipt' end)
            apple.simulateAskToBuy = true
            c:InitiatePurchase('vip', 'payload')
            apple.simulateAskToBuy = false
            return table.concat(calls, ', '), buyError, gold:Equals(c.products:WithID('gold')), gold.hasReceipt,
                failed.purchasedProduct == gold, failed.reason == P.PurchaseFailureReason.UserCancelled, failed.message,
                typeof(P.IStoreExtension):IsAssignableFrom(typeof(P.IAppleExtensions)), typeof(P.IExtensionProvider):IsInstanceOfType(c)",
            "iap", iap, "c", iap.StoreController, "apple", iap.AppleExtensions, "failed", failedArgs);
        // Restoring reports true, and refreshing the receipt fails and reaches the second
        // callback.
        Assert.Equal("gold PaymentDeclined, restored true, no receipt, deferred vip", result[0]);
        Assert.StartsWith("invalid arguments to UnityEngine.Purchasing.IStoreController.InitiatePurchase!", (string)result[1]);
        // In order: the same product is found again, gold holds no receipt after the failed
        // purchase, the failure arguments read back, and both interface checks hold.
        Assert.Equal(new object[] { true, false, true, true, "cancelled", true, true }, result[2..]);

        // With payments accepted, the purchase reaches onProcessPurchase, which leaves it Pending
        // until ConfirmPendingPurchase is called from Lua.
        StandardPurchasingModule.PaymentsAccepted = true;
        result = RunLua(@"
            cast(c, typeof(P.IStoreController))
            iap.onProcessPurchase = function(e) bought = e.purchasedProduct return P.PurchaseProcessingResult.Pending end
            c:InitiatePurchase('vip')
            c:ConfirmPendingPurchase(bought)
            return bought.definition.id, bought.hasReceipt, bought.transactionID == nil, bought.receipt",
            "iap", iap, "c", iap.StoreController);
        Assert.Equal(new object[] { "vip", true, false }, result[0..3]);
        // The receipt is JSON text holding a TransactionID field.
        Assert.Contains("\"TransactionID\"", (string)result[3]);
        var again = 0;
        // Once confirmed, the purchase is no longer pending, so a new Setup delivers nothing,
        // unlike the Pending case of the theory above.
        iap.Setup(Products, e => { again++; return PurchaseProcessingResult.Complete; });
        Assert.Equal(0, again);
    }

    [Fact]
    public void LuaReadsReceiptsAndValidationRefusesThem()
    {
        // A receipt built with no arguments holds defaults: 0, nil and default(DateTime).
        // Validating '{}' raises InvalidReceiptDataException, which pcall turns into text holding
        // its type name. The binding refuses a two-argument validator and a receipt built with an
        // argument.
        var result = RunLua(@"
            local S = P.Security
            local receipt = S.AppleInAppPurchaseReceipt()
            local validator = S.CrossPlatformValidator('google key', 'apple root', 'com.example')
            local ok, validateError = pcall(validator.Validate, validator, '{}')
            local _, validatorError = pcall(S.CrossPlatformValidator, 'google key', 'apple root')
            local _, receiptError = pcall(S.AppleInAppPurchaseReceipt, 1)
            return receipt.quantity, receipt.productID, receipt.purchaseDate, ok, validateError, validatorError, receiptError");
        // quantity comes back as long, the type Lua integers arrive as.
        Assert.Equal(new object[] { 0L, null, default(DateTime), false }, result[0..4]);
        Assert.Contains(typeof(InvalidReceiptDataException).FullName, (string)result[4]);
        Assert.StartsWith("invalid arguments to UnityEngine.Purchasing.Security.CrossPlatformValidator constructor!", (string)result[5]);
        Assert.StartsWith("invalid arguments to UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt constructor!", (string)result[6]);
    }
}
