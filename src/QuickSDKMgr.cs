/*
 * Wraps the QuickSDK channel SDK as a lazily created singleton component and relays its callbacks
 * to game code. Instance finds or creates a persistent GameObject and attaches this component, and
 * Start then registers it as the SDK listener. Request methods such as Login, Pay, sharing and
 * role updates forward straight to QuickSDK.getInstance(). Each listener override logs the event
 * and invokes the matching public handler delegate when one is assigned. Outcomes therefore arrive
 * asynchronously through these handlers, apart from query methods that return SDK values directly.
 */
using System;
using System.Collections;
using UnityEngine;
using quicksdk;
/// <summary>
/// 示例，供您调用QuickSDK的接口
/// </summary>
public class QuickSDKMgr:quicksdk.QuickSDKListener{
    /// <summary>
    /// 单例实现
    /// </summary>
	private static QuickSDKMgr _Instance = null;
    public static  QuickSDKMgr Instance{
        get{
            if(_Instance == null)
            {
                // Looking up by name lets an existing object be reused. Only a newly created
                // object is marked DontDestroyOnLoad here.
                GameObject go = GameObject.Find("_QuickSDKMgr_");
                if(go == null)
                {
                    go = new GameObject("_QuickSDKMgr_");
                    GameObject.DontDestroyOnLoad(go);
                }
                // GetComponent is tried first so that an object already carrying this component
                // does not get a second one.
                _Instance = go.GetComponent<QuickSDKMgr>();
                if(_Instance == null)
                    _Instance = go.AddComponent<QuickSDKMgr>();
               
            }
            return _Instance;
        }
    }
	/// <summary>
	/// 测试用Log函数
	/// </summary>
	private void showLog(string title, string message)
	{
		UnityEngine.Debug.Log ("QuickSDK title: " + title + ", message: " + message);
    }

    /// QuickSDK回调

    public System.Action onInitSuccessHandler = null;
    /// <summary>
    /// Each handler is a single public delegate. Assigning with = replaces any earlier subscriber,
    /// while += chains them.
    /// </summary>
    public System.Action<string> onInitFailedHandler = null;
    public System.Action<UserInfo> onLoginSuccessHandler = null;
    public System.Action<string> onLoginFailedHandler = null;
    public System.Action<UserInfo> onSwitchAccountSuccessHandler = null;
    public System.Action onLogoutSuccessHandler;
    public System.Action<PayResult> onPaySuccessHandler = null;
    public System.Action<PayResult> onPayCancelHandler = null;
    public System.Action<PayResult> onPayFailedHandler = null;
    public System.Action onExitSuccessHandler = null;

    public System.Action onShareSuccessHandler = null;
    public System.Action onShareCancelHandler = null;
    public System.Action<string> onShareFailedHandler = null;

    void Start () {
		//1初始化成功后设置回调函数
		QuickSDK.getInstance().setListener(this);
	}

	/// 1调用QuickSDK的登陆接口
	/// 所有接口调用都需要用单例发起
	public void Login () {
		// 执行登陆操作
		QuickSDK.getInstance().login ();
	}

	/// 调用QuickSDK的注销接口
	public void Logout () {
		//执行注销操作， 调用之后会弹出登陆界面
		QuickSDK.getInstance().logout ();
	}


	/// 调用QuickSDK的分享接口
	public void ShareWeibo (Hashtable info) {
        	// Share results come back through onShareSuccess, onShareCancel or onShareFiled, not
        	// from this call.
        	QuickSDK.getInstance().weiboShare(info);
	}
	/// 调用QuickSDK的分享接口
	public void ShareWechat (Hashtable info) {
    		// Only the boolean differs from ShareWechatCircle, which passes true.
    		QuickSDK.getInstance().wxShare(info,false);    
	}
	/// 调用QuickSDK的分享接口
	public void ShareWechatCircle (Hashtable info) {
    		QuickSDK.getInstance().wxShare(info,true);            
	}
	/// 调用QuickSDK的支付接口
	///  内购支付
	public void Pay(OrderInfo orderInfo, GameRoleInfo gameRoleInfo) {
        // Every order field is logged before paying. The pay callbacks later log orderId and
        // cpOrderId for the outcome.
        showLog("pay", string.Format("\ngoodsID:{0}\ngoodsName:{1}\namount:{2}\ncount:{3}\ncpOrderID:{4}\nextrasParams:{5}\nprice:{6}\nquantifier:{7}\ngoodsDesc:{8}\ncallbackUrl:{9}",orderInfo.goodsID,orderInfo.goodsName,orderInfo.amount,orderInfo.count,
                        orderInfo.cpOrderID,orderInfo.extrasParams,orderInfo.price,orderInfo.quantifier,orderInfo.goodsDesc,orderInfo.callbackUrl));
        QuickSDK.getInstance().pay(orderInfo,gameRoleInfo);
	}
	/// 调用QuickSDK的创建角色接口
	public void CreatRole (GameRoleInfo gameRoleInfo) {
        QuickSDK.getInstance().createRole(gameRoleInfo);
	}
	/// 调用QuickSDK的进入游戏接口
	public void EnterGame (GameRoleInfo gameRoleInfo) {
        // Create, enter and update role each pass a GameRoleInfo through unchanged to their SDK
        // call.
        QuickSDK.getInstance().enterGame(gameRoleInfo);
	}
	/// 调用QuickSDK的更新角色接口
	public void UpdateRoleInfo (GameRoleInfo gameRoleInfo) {
        QuickSDK.getInstance().updateRole(gameRoleInfo);
    }

	/// 调用QuickSDK的是否存在退出界面
	public bool isChannelHasExitDialog () {
        return QuickSDK.getInstance().isChannelHasExitDialog();
	}
	/// 调用QuickSDK的退出接口
	public void Exit () {
		// This only requests the exit. onExitSuccess later invokes onExitSuccessHandler and then
		// exitGame.
		showLog("exit", string.Empty);
        QuickSDK.getInstance().exit();
	}

	/// 调用QuickSDK工具条显示接口
	public void ShowToolbar () {
    	// The toolbar is always placed at the bottom left, because no other position is exposed
    	// here.
    	QuickSDK.getInstance ().showToolBar (ToolbarPlace.QUICK_SDK_TOOLBAR_BOT_LEFT);
	}

	/// 调用QuickSDK工具条隐藏接口
	public void HideToolbar () {
    	QuickSDK.getInstance().hideToolBar ();
	}

	/// 调用QuickSDK进入 个人中心
	public void EnterUserCenter () {
    	QuickSDK.getInstance().callFunction(FuncType.QUICK_SDK_FUNC_TYPE_ENTER_USER_CENTER);
	}

	/// 调用QuickSDK进入 论坛
	public void EnterBBS () {
    	QuickSDK.getInstance().callFunction(FuncType.QUICK_SDK_FUNC_TYPE_ENTER_BBS);
	}
	/// 调用QuickSDK进入 客服
	public void EnterCustomer () {
		QuickSDK.getInstance ().callFunction (FuncType.QUICK_SDK_FUNC_TYPE_ENTER_CUSTOMER_CENTER);
	}

	/// 调用QuickSDK获取uid
	public string GetUserId () {
		return QuickSDK.getInstance ().userId ();
	}
	/// 调用QuickSDK获取channelType
	public int GetChannelType () {
		return QuickSDK.getInstance ().channelType ();
	}
	/// 调用QuickSDK判断当前功能是否支持
	public bool IsFuctionSupport (FuncType type) {
		return QuickSDK.getInstance ().isFunctionSupported (type);
	}

	/// 调用QuickSDK获取渠道配置信息
	public string GetConfigValue (String key) {
    	return QuickSDK.getInstance ().getConfigValue(key);
	}

	/// 通知QuickSDK游戏暂停
	public void PauseGame () {
		// Uses the same callFunction entry point as the user-centre, forum and customer-service
		// calls. IsFuctionSupport reports whether the channel supports a given FuncType.
		QuickSDK.getInstance().callFunction(FuncType.QUICK_SDK_FUNC_TYPE_PAUSED_GAME);
	}

    /// 2回调函数自定义须知
    /// 不要使用UI控件修改ui 
    /// 如果使用需要回调以后转到主线程执行
    /// 回调函数之间相互独立
    /// 结构体信息可以直接保存

	#region implemented abstract members of quicksdk.QuickSDKListener

		/// 初始化成功回调
		public override void onInitSuccess () {
        // Every override has the same shape: log first, then invoke the handler only when it is
        // non-null. An unassigned handler therefore drops the event after logging it.
        showLog("onInitSuccess", string.Empty);
        if(onInitSuccessHandler != null)
        {
            onInitSuccessHandler.Invoke();
        }
    }

		/// 初始化失败回调
		public override void onInitFailed (ErrorMsg errMsg) {
        showLog("onInitFailed", "msg: " + errMsg.errMsg);
        if (onInitFailedHandler != null)
        {
            // Handlers receive only the error text, not the ErrorMsg object.
            onInitFailedHandler.Invoke(errMsg.errMsg);
        }

    }

		/// 登陆成功回调
		public override void onLoginSuccess (UserInfo userInfo) {

		// userInfo is read for the log before the handler call. A null userInfo throws here, and
		// the handler is never reached.
		showLog("onLoginSuccess", "uid: " + userInfo.uid + " ,username: " + userInfo.userName + ", msg: " + userInfo.errMsg);

        if (onLoginSuccessHandler != null)
        {
            onLoginSuccessHandler.Invoke(userInfo);
        }
	}

		/// 登陆失败回调
		public override void onLoginFailed (ErrorMsg errMsg) {
		showLog("onLoginFailed", "msg: " + errMsg.errMsg);
        if (onLoginFailedHandler != null)
        {
            onLoginFailedHandler.Invoke(errMsg.errMsg);
        }
    }
		/// 切换账号回调
		public override void onSwitchAccountSuccess (UserInfo userInfo) {
		showLog("onSwitchAccountSuccess", "uid: " + userInfo.uid + " ,username: " + userInfo.userName + ", msg: " + userInfo.errMsg);
        if (onSwitchAccountSuccessHandler != null)
        {
            onSwitchAccountSuccessHandler.Invoke(userInfo);
        }
    }

		/// 账号注销回调
		public override void onLogoutSuccess () {
        showLog("onLogoutSuccess", string.Empty);
        if (onLogoutSuccessHandler != null)
        {
            onLogoutSuccessHandler.Invoke();
        }

    }

		/// 发起支付成功
		public override void onPaySuccess (PayResult payResult) {
		// Success, cancel and failure each have their own handler receiving the full PayResult.
		// Callers need all three to observe every pay outcome.
		showLog("onPaySuccess", "orderId: " + payResult.orderId + ", cpOrderId: " + payResult.cpOrderId + " ,extraParam" + payResult.extraParam);
        if(onPaySuccessHandler != null)
        {
            onPaySuccessHandler.Invoke(payResult);
        }
    }
		/// 支付取消
		public override void onPayCancel (PayResult payResult) {
		showLog("onPayCancel", "orderId: " + payResult.orderId + ", cpOrderId: " + payResult.cpOrderId + " ,extraParam" + payResult.extraParam);
        if (onPayCancelHandler != null)
        {
            onPayCancelHandler.Invoke(payResult);
        }
    }
		/// 发起支付失败
		public override void onPayFailed (PayResult payResult) {
		showLog("onPayFailed", "orderId: " + payResult.orderId + ", cpOrderId: " + payResult.cpOrderId + " ,extraParam" + payResult.extraParam);
        if (onPayFailedHandler != null)
        {
            onPayFailedHandler.Invoke(payResult);
        }
    }

		/// 退出回调
		public override void onExitSuccess () {
        showLog("onExitSuccess", string.Empty);
        if(onExitSuccessHandler != null)
        {
            onExitSuccessHandler.Invoke();
        }
        // The handler runs first, and then exitGame is called whatever the handler did.
        QuickSDK.getInstance().exitGame();
    }
		

		/// 分享成功回调
		public override void onShareSuccess () {
        // Unlike the other callbacks, the share success and cancel callbacks carry no data, so
        // their log message ends after its label.
        showLog("onShareSuccess", "msg: ");

        if(onShareSuccessHandler != null)
        {
            onShareSuccessHandler.Invoke();
        }
    }

		/// 分享取消回调
		public override void onShareCancel () {
		showLog("onShareCancel", "msg: ");
        
        if (onShareCancelHandler != null)
        {
            onShareCancelHandler.Invoke();
        }
    }

		/// 分享失败回调
		public override void onShareFiled (ErrorMsg errMsg) {
		// Forwards only the error text, like the init and login failure handlers.
		showLog("onShareFiled", "msg: " + errMsg.errMsg);
        if (onShareFailedHandler != null)
        {
            onShareFailedHandler.Invoke(errMsg.errMsg);
        }
	}
	#endregion
}
