// Stand-in for QuickSDK's Unity plug-in: the listener base and the data it passes
using UnityEngine;

namespace quicksdk
{
    public enum FuncType
    {
        QUICK_SDK_FUNC_TYPE_UNDEFINED,
        QUICK_SDK_FUNC_TYPE_ENTER_BBS,
        QUICK_SDK_FUNC_TYPE_ENTER_USER_CENTER,
        QUICK_SDK_FUNC_TYPE_ENTER_CUSTOMER_CENTER,
        QUICK_SDK_FUNC_TYPE_PAUSED_GAME,
    }

    public enum ToolbarPlace
    {
        QUICK_SDK_TOOLBAR_TOP_LEFT = 1,
        QUICK_SDK_TOOLBAR_TOP_RIGHT,
        QUICK_SDK_TOOLBAR_MID_LEFT,
        QUICK_SDK_TOOLBAR_MID_RIGHT,
        QUICK_SDK_TOOLBAR_BOT_LEFT,
        QUICK_SDK_TOOLBAR_BOT_RIGHT,
    }

    public class ErrorMsg
    {
        public string errMsg;
    }

    public class UserInfo
    {
        public string uid;
        public string userName;
        public string errMsg;
    }

    public class PayResult
    {
        public string orderId;
        public string cpOrderId;
        public string extraParam;
    }

    public class OrderInfo
    {
        public string goodsID;
        public string goodsName;
        public string goodsDesc;
        public string quantifier;
        public string cpOrderID;
        public string callbackUrl;
        public string extrasParams;
        public double price;
        public double amount;
        public int count;
    }

    public class GameRoleInfo
    {
    }

    /// <summary>
    /// The SDK's answers arrive through these callbacks.
    /// </summary>
    public abstract class QuickSDKListener : MonoBehaviour
    {
        public abstract void onInitSuccess();
        public abstract void onInitFailed(ErrorMsg errMsg);
        public abstract void onLoginSuccess(UserInfo userInfo);
        public abstract void onLoginFailed(ErrorMsg errMsg);
        public abstract void onSwitchAccountSuccess(UserInfo userInfo);
        public abstract void onLogoutSuccess();
        public abstract void onPaySuccess(PayResult payResult);
        public abstract void onPayCancel(PayResult payResult);
        public abstract void onPayFailed(PayResult payResult);
        public abstract void onExitSuccess();
        public abstract void onShareSuccess();
        public abstract void onShareCancel();
        public abstract void onShareFiled(ErrorMsg errMsg);
    }
}
