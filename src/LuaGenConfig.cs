/*
 * Tells the xLua code generator which C# types get Lua bindings and which members stay out of
 * them. The LuaCallCSharp lists name types Lua may call into, the CSharpCallLua list names
 * delegate and interface types that Lua values can become, and BlackList names single members or
 * overloads (type name, member name, optional parameter type names) to drop from generated
 * wrappers. Property-backed lists are rebuilt and their size logged through UnityEngine.Debug.Log
 * on every read, while the NGUI, CSharpCallLua and BlackList fields are built once at static
 * initialisation. The exclude table and isExcluded form a separate substring filter over full type
 * names that none of these lists consult.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using System.Text;
using DG.Tweening;
using System.IO;

/// <summary>
/// Static, so its attributed static properties and fields can be read without an instance; apart
/// from the fields' initial collections the class holds no state, and no member here writes to
/// them.
/// </summary>
public static class LuaGenConfig
{
    /// <summary>
    /// Fragments that isExcluded looks for inside a type's full name with ordinal, case-sensitive
    /// substring matching, so an entry acts as a piece of text rather than a namespace or an exact
    /// name: "Texture" hits both "UnityEngine.Texture2D" and "UnityEngine.RenderTexture", and
    /// "Light" hits "UnityEngine.LightProbes". Entries with a dotted prefix such as
    /// "UnityEngine.VR" only hit names holding that exact text. Because the match is
    /// case-sensitive, "AD" needs those two capitals side by side. Adding a short fragment can
    /// therefore reject far more types than its spelling suggests.
    /// </summary>
    private static readonly List<string> exclude = new List<string>()
    {
        "Gizmos",
        "Touch", //NGUI的二义性，没什么用
        "Security",
        "Wind",
        "Server", //Task 的这些主体功能所用不到 

        "Bone",
        "Texture",

        "Event", //冲突
        "UI", //该命名空间 也没什么用
        "Prototype",
        "Human",
        "Avatar",
        "Terrain",
        "Tree",
        "Animat",
        "Render",
        "AD",
        "Particle",
        "Cloth",
        "AssetBundle",
        "SimpleJson", //Lua cannot work with 枚举...
        "UnityEditor",
        "Tizen",
        "SamsungTV",
        "Android",
        "jvalue",
        "Handheld",
        "Caching",
        "Cluster",
        "Occlusion",
        "LOD",
        "Social", 
        "Canvas",
        "Procedural",
        "2D",
        "Joint",
        "NavMesh",
        "OffMeshLink",
        "Light",
        "Settings",
        "UnityEngine.Collections",
        "UnityEngine.Network",
        "UnityEngine.iOS",
        "UnityEngine.Assertions",
        "UnityEngine.Events",
        "UnityEngine.iPhone",
        "UnityEngine.Apple.ReplayKit",
        "UnityEngine.Apple.TV",
        "UnityEngine.Audio",
        "UnityEngineInternal",
        "UnityEngine.Connect",
        "UnityEngine.Diagnostics",
        "UnityEngine.Experimental.Director",
        "UnityEngine.Experimental.Networking",
        "UnityEngine.Internal",
        "UnityEngine.Rendering",
        "UnityEngine.Scripting",
        "UnityEngine.Serialization",
        "UnityEngine.SocialPlatforms",
        "UnityEngine.VR",
        "AOT",
        "JetBrains.Annotations",
        "UnityEngine.WSA",
        "UnityEngine.Windows.Speech",
        "GraphicRebuildTracker",
        "TextureCompressionQuality",
        "ActivityIndicatorStyle",
        "CalendarIdentifier",
        "CalendarUnit",
        "NotificationType",
        "ClusterInputType",
    };

    /// <summary>
    /// xLua reads this list for value types that should cross between C# and Lua without boxing;
    /// the getter returns a new empty list, so no type is opted in from here.
    /// </summary>
    [GCOptimize]
    private static List<Type> GCOptimize
    {
        get
        {
            // A fresh list on each read means opting a type in only requires adding it here, since
            // nothing else in this class refers to this property.
            return new List<Type>();
        }
    }

    /// <summary>
    /// Types xLua should register for reflection-based use rather than generated wrappers; this
    /// getter also returns a new empty list, so it contributes no types.
    /// </summary>
    [ReflectionUse]
    private static List<Type> ReflectionUseList
    {
        get
        {
            return new List<Type>();
        }
    }

    /// <summary>
    /// Returns true as soon as any exclude fragment occurs in type.FullName, and false after every
    /// fragment misses. Trace: for typeof(UnityEngine.Texture2D) the scan passes the first six
    /// fragments, reaches "Texture", and stops with true, even though "2D" further on would also
    /// match; for typeof(System.IO.Path) no fragment occurs, so all entries are tried and the
    /// result is false. Since Any stops at the first hit, list order changes only how long the scan
    /// takes, not the answer. The type argument is dereferenced at once, so null throws.
    /// </summary>
    public static bool isExcluded(Type type)
    {
        return exclude.Any(t => type.FullName.Contains(t));
    }

    /// <summary>
    /// GenFlag.No asks for no extra generation option; the attribute alone puts every type this
    /// property returns into the set wrapped for calls from Lua. Nested types such as
    /// KEngine.KResourceModule.LoadingLogLevel and KEngine.KTool.FromToNumber are listed as entries
    /// of their own next to their outer types.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public static List<Type> GameFrameworkExportedList
    {
        get
        {
            // Built anew on every read, so a caller that edits the returned list changes only its
            // own copy, and the next read starts again from exactly these entries.
            var list = new List<Type>()
            {
                typeof(NativeSdk),
                typeof(GameMain),

                // KEngine
                typeof(KEngine.KLauncherModule),
                typeof(KEngine.AppEngine),
                typeof(KEngine.KEngineDefaultConfigs),

                // ---- Resource Loaders
                typeof(KEngine.AbstractResourceLoader),
                typeof(KEngine.LoaderMode),
                typeof(KEngine.AssetBundleLoader),
                typeof(KEngine.AssetFileLoader),
                typeof(KEngine.HotBytesLoader),
                typeof(KEngine.SceneLoader),
                typeof(KEngine.ShaderLoader),
                typeof(KEngine.SpriteLoader),
                typeof(KEngine.StaticAssetLoader),
                typeof(KEngine.TextureLoader),
                typeof(KEngine.KWWWLoader),

                // ---- Web Requester.
                typeof(KEngine.KWebRequester),

                // AndroidPlugin
                typeof(KEngine.KEngineAndroidPlugin),

                // Download
                typeof(KEngine.KHttpDownloader),

                // ---- 资源模块
                typeof(KEngine.KResourceQuality),
                typeof(KEngine.KResourcePathPriorityType),
                typeof(KEngine.KResourceModule),
                typeof(KEngine.KResourceModule.LoadingLogLevel),
                typeof(KEngine.KResourceModule.GetResourceFullPathType),

                // ---- 版本
                typeof(KEngine.AppVersion),

                // ---- 异步操作
                typeof(KEngine.IAsyncObject),
                typeof(KEngine.KAsync),
                typeof(KEngine.CCoroutineState),

                // --- Defines
                typeof(KEngine.KEngineDef),

                typeof(KEngine.KObject),

                typeof(KEngine.Profiler),
                typeof(KEngine.KTool),
                typeof(KEngine.KTool.FromToNumber),

                // ---- Debug模块

                typeof(KEngine.Debuger),

                typeof(KEngine.EngineConfigs),
                typeof(KEngine.IModuleInitable),
                typeof(KEngine.LogLevel),
                typeof(KEngine.Log),
                typeof(KEngine.FileHelper),
                typeof(KEngine.Lib.KZipTool),
                typeof(KEngine.KCrypt),
                typeof(KEngine.KPrefs),
                typeof(KEngineExtensions),
                typeof(ParticleScalerOptions),
                typeof(ParticleScaler),
                typeof(ParticleExtensions),

                typeof(SocketEvent),

                typeof(ResourcePoolManager),

                typeof(MD5Hashing),
                typeof(CRC32Hashing),
                typeof(CSTimer),

                // Lean Touch
                typeof(Lean.Touch.LeanFinger),
                typeof(Lean.Touch.LeanGesture),
                typeof(Lean.Touch.LeanSnapshot),
                typeof(Lean.Touch.LeanTouch),

                typeof(tk2dCamera),
                typeof(tk2dCameraAnchor),
                typeof(tk2dCameraSettings),
                typeof(tk2dCameraResolutionOverride),
                typeof(tk2dFont),
                typeof(tk2dTextMesh),
                typeof(tk2dUpdateManager),
                typeof(tk2dAnimatedSprite),
                typeof(tk2dBaseSprite),
                typeof(tk2dClippedSprite),
                typeof(tk2dPixelPerfectHelper),
                typeof(tk2dSlicedSprite),
                typeof(tk2dSprite),
                typeof(tk2dSpriteAnimationFrame),
                typeof(tk2dSpriteAnimationClip),
                typeof(tk2dSpriteAnimation),
                typeof(tk2dSpriteAnimator),
                typeof(tk2dSpriteCollection),
                typeof(tk2dSpriteDefinition),
                typeof(tk2dSpriteCollectionData),
                typeof(tk2dSpriteFromTexture),
                typeof(tk2dTiledSprite),
                typeof(TMPro.TMP_FontAsset),
                typeof(TMPro.TextMeshPro),
                typeof(Umeng.GA),
                typeof(Umeng.GA.Gender),
                typeof(Umeng.GA.PaySource),
                typeof(Umeng.GA.BonusSource),
                typeof(Umeng.Analytics),
                typeof(Umeng.Platform),
                typeof(Umeng.UmengSocial),
                typeof(QuickSDKMgr),
                typeof(quicksdk.QuickSDK),
                typeof(quicksdk.OrderInfo),
                typeof(quicksdk.GameRoleInfo),
                typeof(quicksdk.FuncType),
                typeof(quicksdk.ToolbarPlace),
                typeof(quicksdk.ErrorMsg),
                typeof(quicksdk.UserInfo),
                typeof(quicksdk.PayResult),
                
            };

            // Logs the entry count each time the property is read, so every read adds one console
            // line.
            UnityEngine.Debug.Log("GameFrameworkExportedList Count:" + list.Count);
            return list;
        }
    }

    /// <summary>
    /// Engine types from UnityEngine and several of its sub-namespaces (scene management,
    /// profiling, networking, advertisements, social platforms, purchasing, analytics), plus a few
    /// project-side types, offered to Lua.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public static List<Type> UnityExportedList
    {
        get
        {
            // Many entries here contain exclude fragments, for example "UnityEngine.Renderer"
            // holds "Render", "UnityEngine.Animator" holds "Animat" and "UnityEngine.Social" holds
            // "Social"; they still reach the generator through this list, since nothing here runs
            // isExcluded over it. Treat the two mechanisms as independent when adding types.
            List<Type> list = new List<Type>()
            {
                typeof(UnityEngine.Application),
                typeof(UnityEngine.AsyncOperation),
                typeof(UnityEngine.SystemInfo),

                typeof(UnityEngine.WaitForSeconds),
                typeof(UnityEngine.WaitForFixedUpdate),
                typeof(UnityEngine.WaitForEndOfFrame),
                typeof(UnityEngine.CustomYieldInstruction),
                typeof(UnityEngine.WaitWhile),
                typeof(UnityEngine.WaitUntil),
                typeof(UnityEngine.Coroutine),

                typeof(UnityEngine.ScriptableObject),
                typeof(UnityEngine.Behaviour),
                typeof(UnityEngine.Camera),
                typeof(UnityEngine.Component),
                typeof(UnityEngine.CrashReport),
                typeof(UnityEngine.Debug),
                typeof(UnityEngine.GameObject),

                typeof(UnityEngine.MeshFilter),

                typeof(UnityEngine.Skybox),

                typeof(UnityEngine.Screen),
                typeof(UnityEngine.SleepTimeout),


                typeof(UnityEngine.RectOffset),
                typeof(UnityEngine.Input),
                typeof(UnityEngine.LayerMask),
                typeof(UnityEngine.Vector3),
                typeof(UnityEngine.Quaternion),
                typeof(UnityEngine.Matrix4x4),
                typeof(UnityEngine.Bounds),
                typeof(UnityEngine.Mathf),
                typeof(UnityEngine.Keyframe),
                typeof(UnityEngine.Mesh),
                typeof(UnityEngine.MonoBehaviour),
                typeof(UnityEngine.PlayerPrefsException),
                typeof(UnityEngine.PlayerPrefs),
                typeof(UnityEngine.Random),
                typeof(UnityEngine.ResourceRequest),
                typeof(UnityEngine.Resources),
                typeof(UnityEngine.Shader),
                typeof(UnityEngine.Material),
                typeof(UnityEngine.ShaderVariantCollection),
                typeof(UnityEngine.SortingLayer),
                typeof(UnityEngine.Sprite),
                typeof(UnityEngine.TextAsset),
                typeof(UnityEngine.Time),
                typeof(UnityEngine.Object),
                typeof(UnityEngine.Hash128),
                typeof(UnityEngine.WWW),
                typeof(UnityEngine.WWWForm),

                typeof(UnityEngine.YieldInstruction),

                typeof(UnityEngine.SceneManagement.Scene),
                typeof(UnityEngine.SceneManagement.SceneManager),
                typeof(UnityEngine.SceneManagement.SceneUtility),

                typeof(UnityEngine.Profiling.Profiler),

                typeof(UnityEngine.Transform),

                typeof(UnityEngine.Collision),
                typeof(UnityEngine.Physics),
                typeof(UnityEngine.Rigidbody),
                typeof(UnityEngine.Collider),
                typeof(UnityEngine.BoxCollider),
                typeof(UnityEngine.SphereCollider),
                typeof(UnityEngine.MeshCollider),
                typeof(UnityEngine.CapsuleCollider),
                typeof(UnityEngine.RaycastHit),

                typeof(UnityEngine.Color),
                typeof(UnityEngine.Color32),
                typeof(UnityEngine.Plane),
                typeof(UnityEngine.Ray),
                typeof(UnityEngine.Rect),
                typeof(UnityEngine.UnityException),
                typeof(UnityEngine.MissingComponentException),
                typeof(UnityEngine.UnassignedReferenceException),
                typeof(UnityEngine.MissingReferenceException),
                typeof(UnityEngine.Vector2),
                typeof(UnityEngine.Vector4),
                typeof(UnityEngine.WaitForSecondsRealtime),
                typeof(UnityEngine.ILogger),
                typeof(UnityEngine.ILogHandler),
                typeof(UnityEngine.Logger),

                //Ext
                typeof(UnityEngine.Animator),
                typeof(UnityEngine.AudioSource),
                typeof(UnityEngine.AudioClip),
                typeof(UnityEngine.RenderSettings),
                typeof(UnityEngine.Renderer),
                typeof(UnityEngine.MeshRenderer),
                typeof(UnityEngine.SkinnedMeshRenderer),
                typeof(UnityEngine.ParticleSystemRenderer),
                typeof(UnityEngine.LineRenderer),
                typeof(UnityEngine.TrailRenderer),
                typeof(UnityEngine.SpriteRenderer),
                typeof(UnityEngine.Animator),
                typeof(UnityEngine.Animation),
                typeof(UnityEngine.AnimationState),
                typeof(UnityEngine.AnimationClip),
                typeof(UnityEngine.AnimationCurve),
                typeof(UnityEngine.AnimationEvent),
                typeof(UnityEngine.AnimatorClipInfo),
                typeof(UnityEngine.AnimatorStateInfo),
                typeof(UnityEngine.AnimatorTransitionInfo),
                typeof(UnityEngine.AnimatorControllerParameter),
                typeof(UnityEngine.RuntimeAnimatorController),
                typeof(UnityEngine.AnimatorOverrideController),
                typeof(UnityEngine.AnimatorUtility),
                typeof(UnityEngine.KeyCode),

                typeof(UnityEngine.Networking.UnityWebRequest),

                typeof(UnityEngine.Networking.DownloadHandler),
                typeof(UnityEngine.Networking.DownloadHandlerAssetBundle),
                typeof(UnityEngine.Networking.DownloadHandlerAudioClip),
                typeof(UnityEngine.Networking.DownloadHandlerBuffer),
                typeof(UnityEngine.Networking.DownloadHandlerScript),
                typeof(UnityEngine.Networking.DownloadHandlerTexture),
                typeof(UnityEngine.Networking.NetworkError),
                typeof(UnityEngine.Networking.UploadHandler),
                typeof(UnityEngine.Networking.UploadHandlerRaw),

                typeof(UnityEngine.Advertisements.Advertisement),
                typeof(UnityEngine.Advertisements.MetaData),
                typeof(UnityEngine.Advertisements.PlacementState),
                typeof(UnityEngine.Advertisements.ShowOptions),
                typeof(UnityEngine.Advertisements.ShowResult),
               
                typeof(UnityEngine.Social),
                typeof(UnityEngine.SocialPlatforms.ISocialPlatform),
                typeof(UnityEngine.SocialPlatforms.IUserProfile),
                typeof(UnityEngine.SocialPlatforms.ILocalUser),
                typeof(UnityEngine.SocialPlatforms.IAchievement),
                typeof(UnityEngine.SocialPlatforms.IAchievementDescription),

                // Adapters
                typeof(IAPManager),

                typeof(UnityEngine.Purchasing.ConfigurationBuilder),
                typeof(UnityEngine.Purchasing.IDs),
                typeof(UnityEngine.Purchasing.IExtensionProvider),
                typeof(UnityEngine.Purchasing.InitializationFailureReason),
                typeof(UnityEngine.Purchasing.IStoreController),
                typeof(UnityEngine.Purchasing.IStoreExtension),
                typeof(UnityEngine.Purchasing.IStoreListener),
                typeof(UnityEngine.Purchasing.Product),
                typeof(UnityEngine.Purchasing.ProductCollection),
                typeof(UnityEngine.Purchasing.ProductDefinition),
                typeof(UnityEngine.Purchasing.ProductMetadata),
                typeof(UnityEngine.Purchasing.ProductType),
                typeof(UnityEngine.Purchasing.PurchaseEventArgs),
                typeof(UnityEngine.Purchasing.PurchaseFailedEventArgs),
                typeof(UnityEngine.Purchasing.PurchaseFailureReason),
                typeof(UnityEngine.Purchasing.PurchaseProcessingResult),
                typeof(UnityEngine.Purchasing.UnityPurchasing),
                typeof(UnityEngine.Purchasing.IAppleExtensions),
                typeof(UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt),
                typeof(UnityEngine.Purchasing.Security.CrossPlatformValidator),

                typeof(GameAnalytics),

                // Analytics
                typeof(UnityEngine.Analytics.Analytics),
                typeof(UnityEngine.Analytics.AnalyticsResult),
                typeof(UnityEngine.Analytics.Gender),
                typeof(UnityEngine.Analytics.PerformanceReporting),
            }; 

            // The logged count covers every entry exactly as written in the initializer above.
            UnityEngine.Debug.Log("UnityExportedList Count:" + list.Count);
            return list;
        }
    }

    /// <summary>
    /// Unlike the hand-written lists, this one is mostly discovered from an assembly at read time,
    /// so its size follows whatever DOTween build is referenced.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public static List<Type> DoTweenExportedList
    {
        get
        {
            // Takes every public type of the assembly that defines DG.Tweening.DOTween, then drops
            // open generic type definitions, since a class still carrying unbound type parameters
            // has no concrete member signatures to wrap, and drops all nested types, which
            // GetExportedTypes returns alongside top-level ones. Worked case: a public enum
            // declared inside a public class of that assembly passes the first Where and is
            // removed by the second.
            List<Type> list = typeof(DG.Tweening.DOTween).Assembly.GetExportedTypes().Where(type => !type.IsGenericTypeDefinition).Where(type => !type.IsNested).ToList();

            // Appends ten named types after the filtered scan, whichever assembly holds them.
            // AddRange does no duplicate check, so every entry is kept exactly as given.
            list.AddRange(new Type[] {
                                        typeof(DG.Tweening.ShortcutExtensions43),
                                        typeof(DG.Tweening.ShortcutExtensions46),
                                        typeof(DG.Tweening.ShortcutExtensions50),
                                        typeof(DG.Tweening.ShortcutExtensionsTk2d),
                                        typeof(DG.Tweening.DOTweenNGUIExt),
                                        typeof(DG.Tweening.DOTweenAnimation),
                                        typeof(DG.Tweening.DOTweenPath),
                                        typeof(DG.Tweening.Plugins.Options.OrientType),
                                        typeof(DG.Tweening.ShortcutExtensionsPro),
                                        typeof(DG.Tweening.Core.ABSAnimationComponent),
                                    });

            // If the scan yields N types, the log shows N + 10.
            UnityEngine.Debug.Log("DoTweenExportedList Count:" + list.Count);
            return list;
        }
    }

    /// <summary>
    /// A small, fixed slice of the base class library that Lua may call.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public static List<Type> MscorlibExportedList
    {
        get
        {
            // The blacklist at the end of the class removes the access-control overloads of File
            // and Directory and the Chars indexer of StringBuilder from the wrappers generated for
            // these types.
            List<Type> list = new List<Type>()
            {
                typeof(System.IO.Path),
                typeof(System.IO.Directory),
                typeof(System.IO.File),
                typeof(System.IO.IOException),
                typeof(System.Exception),
                typeof(System.Object),
                typeof(System.Convert),
                typeof(System.Text.StringBuilder),
            };

            // Always logs 8, the number of entries above.
            UnityEngine.Debug.Log("MscorlibExportedList Count:" + list.Count);
            return list;
        }
    }

    /// <summary>
    /// A field rather than a property: it is built once during static initialisation, every read
    /// returns that same list instance, and no count is logged. It mixes widget, tween and event
    /// types with nested enums of UIBasicSprite and nested types of UICamera and UIRect, each
    /// nested type named on its own.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public static List<Type> NGUIExportedList = new List<Type>()
    {
        typeof(UIBasicSprite.Flip),
        typeof(UIBasicSprite.Type),
        typeof(UIBasicSprite.AdvancedType),
        typeof(UIBasicSprite.FillDirection),
        typeof(UIButton),
        typeof(UIButtonColor),
        typeof(UIButtonOffset),
        typeof(UIButtonRotation),
        typeof(UIButtonScale),
        typeof(UICenterOnChild),
        typeof(UICenterOnClick),
        typeof(UIDragCamera),
        typeof(UIDragDropContainer),
        typeof(UIDragDropItem),
        typeof(UIDragDropRoot),
        typeof(UIDragObject),
        typeof(UIDragScrollView),
        typeof(UIEventTrigger),
        typeof(UIGrid),
        typeof(UIPlayAnimation),
        typeof(UIPlaySound),
        typeof(UIPlayTween),
        typeof(UIPopupList),
        typeof(UIProgressBar),
        typeof(UIScrollBar),
        typeof(UIScrollView),
        typeof(UISlider),
        typeof(UISoundVolume),
        typeof(UITable),
        typeof(UIToggle),
        typeof(UIWidgetContainer),
        typeof(UIWrapContent),
        typeof(ActiveAnimation),
        typeof(BMFont),
        typeof(BMGlyph),
        typeof(BMSymbol),
        typeof(EventDelegate),
        typeof(NGUIDebug),
        typeof(NGUIMath),
        typeof(NGUIText),
        typeof(NGUITools),
        typeof(SpringPanel),
        typeof(UIBasicSprite),
        typeof(UIDrawCall),
        typeof(UIEventListener),
        typeof(UIGeometry),
        typeof(UIRect),
        typeof(UIWidget),
        typeof(SpringPosition),
        typeof(TweenAlpha),
        typeof(TweenColor),
        typeof(TweenPosition),
        typeof(TweenRotation),
        typeof(TweenScale),
        typeof(TweenWidth),
        typeof(UITweener),
        typeof(UI2DSpriteAnimation),
        typeof(UIAnchor),
        typeof(UIAtlas),
        typeof(UICamera),
        typeof(UICamera.MouseOrTouch),
        typeof(UIFont),
        typeof(UIInput),
        typeof(UILabel),
        typeof(UIPanel),
        typeof(UIRoot),
        typeof(UISprite),
        typeof(UISpriteAnimation),
        typeof(UISpriteData),
        typeof(UITexture),
        typeof(UIViewport),
        typeof(UIRect.AnchorPoint),
        typeof(UIPageGrid),
        typeof(PageScrollView),
        typeof(UIRecycledList),
        typeof(UIRecycledGrid),
        typeof(UIEffectRenderQueueSync),
        typeof(HUDText),
        typeof(UIFollowTarget),
        typeof(UISpriteAnimator),
        typeof(UISpriteAnimationLibrary),
        typeof(UISpriteAnimationClip),
        typeof(UISpriteAnimationFrame),
    };

    /// <summary>
    /// Delegate and interface types that a Lua function or table may be converted into when C#
    /// stores or invokes a callback supplied from Lua. Each closed generic form needs its own
    /// entry: Action&lt;int&gt; does not cover Action&lt;float&gt;, so both appear, and the
    /// two-argument and three-argument Action forms for the sprite animators are listed separately.
    /// System.Collections.IEnumerator is an interface, listed so that a Lua value can stand where
    /// C# expects an enumerator. A callback type missing from this list has no entry here for xLua
    /// to generate a conversion from.
    /// </summary>
    [CSharpCallLua]
    public static List<Type> CSharpCallLua = new List<Type>()
    {
        typeof(System.Action),
        typeof(System.EventHandler),
        typeof(System.Func<double, double, double>),
        typeof(System.Action<string>),
        typeof(System.Action<float>),
        typeof(System.Action<double>),
        typeof(System.Action<int>),
        typeof(System.Action<bool>),
        typeof(System.Action<bool, string>),
        typeof(System.Action<System.Exception>),
        typeof(System.Action<SocketEvent>),
        typeof(System.Action<UnityEngine.Networking.UnityWebRequest>),
        typeof(global::UnityEngine.Events.UnityAction),
        typeof(System.Collections.IEnumerator),
        typeof(EventDelegate.Callback),
        typeof(DG.Tweening.TweenCallback),
        typeof(System.Action<UnityEngine.Object>),
        typeof(System.Action<UnityEngine.GameObject>),

        //------ KEngine
        typeof(KEngine.AbstractResourceLoader.LoaderDelgate),
        typeof(KEngine.AssetFileLoader.AssetFileBridgeDelegate),
        typeof(KEngine.AssetBundleLoader.CAssetBundleLoaderDelegate),
        typeof(KEngine.MaterialLoader.CCMaterialLoaderDelegate),
        typeof(KEngine.ShaderLoader.ShaderLoaderDelegate),
        typeof(KEngine.SpriteLoader.CSpriteLoaderDelegate),
        typeof(KEngine.TextureLoader.CTextureLoaderDelegate),

        typeof(KEngine.FileHelper.OnLoadFinish),
        typeof(KEngine.FileHelper.OnError),

        typeof(KActionRecords.WaitCallbackDelegate),

        typeof(KEngine.KAsync.AsyncThreadDelegateFull),
        typeof(KEngine.KAsync.AsyncThreadDelegate),
        typeof(KEngine.KAsync.AsyncThenDelegate),

        typeof(UIEventListener.VoidDelegate),
        typeof(UIEventListener.BoolDelegate),
        typeof(UIEventListener.FloatDelegate),
        typeof(UIEventListener.VectorDelegate),
        typeof(UIEventListener.ObjectDelegate),
        typeof(UIEventListener.KeyCodeDelegate),
        typeof(UICamera.MoveDelegate),
        typeof(UICamera.VoidDelegate),
        typeof(UICamera.BoolDelegate),
        typeof(UICamera.FloatDelegate),
        typeof(UICamera.VectorDelegate),
        typeof(UICamera.ObjectDelegate),
        typeof(UICamera.KeyCodeDelegate),
        typeof(UIRecycledList.OnUpdateItem),
        typeof(UIRecycledGrid.OnUpdateItem),

        typeof(UIScrollView.OnDragNotification),

        typeof(System.Action<UISpriteAnimator, UISpriteAnimationClip>),
        typeof(System.Action<UISpriteAnimator, UISpriteAnimationClip, int>),
        typeof(System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip>),
        typeof(System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int>),
        typeof(tk2dAnimatedSprite.AnimationCompleteDelegate),
        typeof(tk2dAnimatedSprite.AnimationEventDelegate),

        typeof(CSTimer.CdTask.OnCdFinish),
        typeof(CSTimer.CdTask.OnCdUpdate),
        typeof(CSTimer.TimerTask.OnTimerUpdate),

        // social platforms
        typeof(System.Action<UnityEngine.SocialPlatforms.IUserProfile[]>),
        typeof(System.Action<UnityEngine.SocialPlatforms.IAchievement[]>),
        typeof(System.Action<UnityEngine.SocialPlatforms.IScore[]>),
        typeof(System.Action<UnityEngine.SocialPlatforms.IAchievementDescription[]>),

        //unity ads
        typeof(System.Action<UnityEngine.Advertisements.ShowResult>),

        // adapters
        typeof(System.Action<UnityEngine.Purchasing.InitializationFailureReason>),
        typeof(System.Func<UnityEngine.Purchasing.PurchaseEventArgs, UnityEngine.Purchasing.PurchaseProcessingResult>),
        typeof(System.Action<UnityEngine.Purchasing.Product>),
        typeof(System.Action<UnityEngine.Purchasing.Product, UnityEngine.Purchasing.PurchaseFailureReason>),
        typeof(Umeng.UmengSocial.AuthDelegate),
        typeof(Umeng.UmengSocial.ShareDelegate),
        typeof(Umeng.UmengSocial.ShareBoardDismissDelegate),

         typeof(Action<quicksdk.PayResult>),
        typeof(Action<quicksdk.UserInfo>),
    };

    //黑名单
    [BlackList]
    public static List<List<string>> BlackList = new List<List<string>>()  {
        new List<string>(){ "UnityEngine.AnimatorControllerParameter", "name"},
        new List<string>(){ "UnityEngine.WWW", "movie"},
        new List<string>(){ "UnityEngine.WWWAudioExtensions", "GetMovieTexture", "UnityEngine.WWW"},
        new List<string>(){ "UnityEngine.Texture2D", "alphaIsTransparency"},
        new List<string>(){ "UnityEngine.Security", "GetChainOfTrustValue"},
        new List<string>(){ "UnityEngine.CanvasRenderer", "onRequestRebuild"},
        new List<string>(){ "UnityEngine.Light", "areaSize"},
        new List<string>(){ "UnityEngine.AnimatorOverrideController", "PerformOverrideClipListCleanup"},
        new List<string>(){ "UnityEngine.Application", "ExternalEval"},
                new List<string>(){"UnityEngine.GameObject", "networkView"}, //4.6.2 not support
        new List<string>(){"UnityEngine.Component", "networkView"},  //4.6.2 not support
        new List<string>(){"System.IO.File", "Create",  "System.String", "System.Int32", "System.IO.FileOptions"},
        new List<string>(){"System.IO.File", "Create",  "System.String", "System.Int32", "System.IO.FileOptions", "System.Security.AccessControl.FileSecurity"},
        new List<string>(){"System.IO.File", "GetAccessControl", "System.String"},
        new List<string>(){"System.IO.File", "GetAccessControl", "System.String", "System.Security.AccessControl.AccessControlSections"},
        new List<string>(){"System.IO.File", "SetAccessControl", "System.String", "System.Security.AccessControl.FileSecurity"},
        new List<string>(){"System.IO.FileInfo", "GetAccessControl"},
        new List<string>(){"System.IO.FileInfo", "GetAccessControl", "System.Security.AccessControl.AccessControlSections"},
        new List<string>(){"System.IO.FileInfo", "SetAccessControl", "System.Security.AccessControl.FileSecurity"},
        new List<string>(){"System.IO.Directory", "CreateDirectory", "System.String", "System.Security.AccessControl.DirectorySecurity"},
        new List<string>(){"System.IO.Directory", "GetAccessControl", "System.String"},
        new List<string>(){"System.IO.Directory", "GetAccessControl", "System.String", "System.Security.AccessControl.AccessControlSections"},
        new List<string>(){"System.IO.Directory", "SetAccessControl", "System.String", "System.Security.AccessControl.DirectorySecurity"},
        new List<string>(){"System.IO.DirectoryInfo", "GetAccessControl"},
        new List<string>(){"System.IO.DirectoryInfo", "GetAccessControl", "System.Security.AccessControl.AccessControlSections"},
        new List<string>(){"System.IO.DirectoryInfo", "SetAccessControl", "System.Security.AccessControl.DirectorySecurity"},
        new List<string>(){"System.IO.DirectoryInfo", "CreateSubdirectory", "System.String", "System.Security.AccessControl.DirectorySecurity"},
        new List<string>(){"System.IO.DirectoryInfo", "Create", "System.Security.AccessControl.DirectorySecurity"},
        new List<string>(){"System.Text.StringBuilder", "Chars"},
        new List<string>(){"UnityEngine.MonoBehaviour", "runInEditMode"},
        new List<string>(){"UnityEngine.Input", "IsJoystickPreconfigured", "System.String"},
		//这个接口里面遍历所有的module然后执行一个个module中关于OnEditLoadGuid的函数，导致了调用这个函数setpass后这的module：UDeletePatchModule 抛出异常而无法执行完
		new List<string>(){"AssetPipeline.AssetManager", "EditorLoadDelay" },

        new List<string>(){"UIDrawCall", "isActive" },
        //报错原因 ：作用域错误
        //这里面准备从msg中初始化当前的event，但是event没有这样的接口，导致了接口没导出而报错
        new List<string>(){"UIInput", "ProcessEvent", "UnityEngine.Event" },
        //同上呢
        new List<string>(){"UIWidget", "showHandlesWithMoveTool" },
        //不报错 exception  无影响工具类接口
        new List<string>(){"UIWidget", "showHandles" },

        //下面的也是
        new List<string>(){"UIAtlas", "SortNatural" },

        new List<string>(){"tk2dBaseSprite", "EditMode__CreateCollider" },
        new List<string>(){"tk2dClippedSprite", "EditMode__CreateCollider" },
        new List<string>(){"tk2dSlicedSprite", "EditMode__CreateCollider" },
        new List<string>(){"tk2dTiledSprite", "EditMode__CreateCollider" },

        //无用的编辑器类型
        new List<string>(){"tk2dCamera", "Editor__GetGameViewSize", "System.Single&", "System.Single&", "System.Single&"},
        new List<string>(){"tk2dCamera", "Editor__GetFinalProjectionMatrix" },

        new List<string>(){"tk2dCamera", "Editor__Inst" },

        new List<string>(){"tk2dCamera", "Editor__gameViewReflectionError" },

        new List<string>(){"tk2dCamera", "Editor__GetNativeProjectionMatrix" },

        
        new List<string>(){"tk2dSpriteAnimator", "EditorClipTime"}, 
        new List<string>(){"UISpriteAnimator", "EditorClipTime"}, 

    };
}
