#pragma warning disable CA2255
using System;
using System.Runtime.CompilerServices;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Links each generated wrapper to its type, for every LuaEnv: a wrapper's __Register runs the
    /// first time Lua reaches its type.
    /// </summary>
    public class XLua_Gen_Initer_Register__
    {
        /// <summary>
        /// Each call pairs a type, interfaces included, with the static __Register method of its
        /// wrapper class. The list has to match the wrapper classes that exist: removing or
        /// renaming a wrapper breaks the build here, and a newly exported type needs its own line.
        /// Calling it again for the same translator would only record the same pairs again.
        /// </summary>
        static void wrapInit0(LuaEnv luaenv, ObjectTranslator translator)
        {
            translator.DelayWrapLoader(typeof(CSTimer), CSTimerWrap.__Register);
            translator.DelayWrapLoader(typeof(DG.Tweening.DOTweenNGUIExt), DGTweeningDOTweenNGUIExtWrap.__Register);
            translator.DelayWrapLoader(typeof(DG.Tweening.Plugins.Options.QuaternionOptions), DGTweeningPluginsOptionsQuaternionOptionsWrap.__Register);
            translator.DelayWrapLoader(typeof(DG.Tweening.Plugins.Options.RectOptions), DGTweeningPluginsOptionsRectOptionsWrap.__Register);
            translator.DelayWrapLoader(typeof(DG.Tweening.Plugins.Options.UintOptions), DGTweeningPluginsOptionsUintOptionsWrap.__Register);
            translator.DelayWrapLoader(typeof(DG.Tweening.Plugins.Options.Vector3ArrayOptions), DGTweeningPluginsOptionsVector3ArrayOptionsWrap.__Register);
            translator.DelayWrapLoader(typeof(DG.Tweening.Plugins.Options.VectorOptions), DGTweeningPluginsOptionsVectorOptionsWrap.__Register);
            translator.DelayWrapLoader(typeof(KEngine.KCrypt), KEngineKCryptWrap.__Register);
            translator.DelayWrapLoader(typeof(LuaBehaviour), LuaBehaviourWrap.__Register);
            translator.DelayWrapLoader(typeof(LuaOnGUIBehaviour), LuaOnGUIBehaviourWrap.__Register);
            translator.DelayWrapLoader(typeof(MD5Hashing), MD5HashingWrap.__Register);
            translator.DelayWrapLoader(typeof(NGUIDebug), NGUIDebugWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.ConfigurationBuilder), UnityEnginePurchasingConfigurationBuilderWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.IAppleExtensions), UnityEnginePurchasingIAppleExtensionsWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.IDs), UnityEnginePurchasingIDsWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.IExtensionProvider), UnityEnginePurchasingIExtensionProviderWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.IStoreController), UnityEnginePurchasingIStoreControllerWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.IStoreExtension), UnityEnginePurchasingIStoreExtensionWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.IStoreListener), UnityEnginePurchasingIStoreListenerWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.Product), UnityEnginePurchasingProductWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.PurchaseEventArgs), UnityEnginePurchasingPurchaseEventArgsWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.PurchaseFailedEventArgs), UnityEnginePurchasingPurchaseFailedEventArgsWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt), UnityEnginePurchasingSecurityAppleInAppPurchaseReceiptWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.Security.CrossPlatformValidator), UnityEnginePurchasingSecurityCrossPlatformValidatorWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.Purchasing.UnityPurchasing), UnityEnginePurchasingUnityPurchasingWrap.__Register);
            translator.DelayWrapLoader(typeof(UnityEngine.ResourceRequest), UnityEngineResourceRequestWrap.__Register);
            translator.DelayWrapLoader(typeof(tk2dFont), tk2dFontWrap.__Register);
            translator.DelayWrapLoader(typeof(tk2dClippedSprite), tk2dClippedSpriteWrap.__Register);
            translator.DelayWrapLoader(typeof(tk2dSpriteAnimator), tk2dSpriteAnimatorWrap.__Register);
            translator.DelayWrapLoader(typeof(tk2dSpriteFromTexture), tk2dSpriteFromTextureWrap.__Register);
            translator.DelayWrapLoader(typeof(tk2dSprite), tk2dSpriteWrap.__Register);
        }

        /// <summary>
        /// Has the signature LuaEnv.AddIniter expects and receives each environment's own
        /// translator. Every LuaEnv therefore gets its own set of delayed loaders, and a wrapper
        /// registered in one environment is not registered in another.
        /// </summary>
        static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
            wrapInit0(luaenv, translator);
        }

        // Runs as the assembly loads, before any LuaEnv (LuaBehaviour's static one included) exists.
        [ModuleInitializer]
        internal static void Register()
        {
            // Only a reference to Init is stored here, and nothing about the wrapped types is
            // touched until a LuaEnv is built.
            LuaEnv.AddIniter(Init);
        }
    }
}
