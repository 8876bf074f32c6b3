// Stand-in for QuickSDK's Unity plug-in: answers each call through the listener with a local user; payment is refused
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace quicksdk
{
    public class QuickSDK
    {
        static QuickSDK instance;

        // Stand-in only: the device's answers, set by hosts and tests.
        public static string LocalUserId = "10001";
        public static string LocalUserName = "player";
        public static int ChannelType;
        public static readonly Dictionary<string, string> ConfigValues = new Dictionary<string, string>();
        public static readonly HashSet<FuncType> SupportedFunctions = new HashSet<FuncType>();
        // Off, every payment fails; only tests turn it on.
        public static bool PaymentsAccepted;

        QuickSDKListener listener;
        UserInfo user;
        int lastOrder;

        public GameRoleInfo gameRoleInfo { get; private set; }
        public bool isToolBarShown { get; private set; }
        public ToolbarPlace toolBarPlace { get; private set; }

        public static QuickSDK getInstance()
        {
            if (instance == null)
            {
                instance = new QuickSDK();
            }
            return instance;
        }

        // Answers are dropped while no listener, or a destroyed one, is set.
        bool HasListener
        {
            get { return listener != null; }
        }

        /// <summary>
        /// The SDK is ready at once, so a new listener hears onInitSuccess.
        /// </summary>
        public void setListener(QuickSDKListener listener)
        {
            this.listener = listener;
            if (HasListener) listener.onInitSuccess();
        }

        public void login()
        {
            user = new UserInfo { uid = LocalUserId, userName = LocalUserName, errMsg = string.Empty };
            if (HasListener) listener.onLoginSuccess(user);
        }

        /// <summary>
        /// Stand-in only: the player switches account in the SDK's own view.
        /// </summary>
        public void SwitchAccount(string uid, string userName)
        {
            user = new UserInfo { uid = uid, userName = userName, errMsg = string.Empty };
            if (HasListener) listener.onSwitchAccountSuccess(user);
        }

        public void logout()
        {
            user = null;
            if (HasListener) listener.onLogoutSuccess();
        }

        public void pay(OrderInfo orderInfo, GameRoleInfo gameRoleInfo)
        {
            var result = new PayResult { cpOrderId = orderInfo.cpOrderID, extraParam = orderInfo.extrasParams };
            if (PaymentsAccepted)
            {
                result.orderId = "quick-" + ++lastOrder;
                if (HasListener) listener.onPaySuccess(result);
            }
            else if (HasListener)
            {
                listener.onPayFailed(result);
            }
        }

        public void createRole(GameRoleInfo gameRoleInfo)
        {
            this.gameRoleInfo = gameRoleInfo;
        }

        public void enterGame(GameRoleInfo gameRoleInfo)
        {
            this.gameRoleInfo = gameRoleInfo;
        }

        public void updateRole(GameRoleInfo gameRoleInfo)
        {
            this.gameRoleInfo = gameRoleInfo;
        }

        public void weiboShare(Hashtable info)
        {
            if (HasListener) listener.onShareSuccess();
        }

        public void wxShare(Hashtable info, bool toCircle)
        {
            if (HasListener) listener.onShareSuccess();
        }

        public bool isChannelHasExitDialog()
        {
            return false;
        }

        public void exit()
        {
            if (HasListener) listener.onExitSuccess();
        }

        public void exitGame()
        {
            Application.Quit();
        }

        public void showToolBar(ToolbarPlace place)
        {
            toolBarPlace = place;
            isToolBarShown = true;
        }

        public void hideToolBar()
        {
            isToolBarShown = false;
        }

        public void callFunction(FuncType type)
        {
            // The stand-in has no user centre, forum, customer service or pause view to open.
        }

        public string userId()
        {
            return user == null ? string.Empty : user.uid;
        }

        public int channelType()
        {
            return ChannelType;
        }

        public bool isFunctionSupported(FuncType type)
        {
            return SupportedFunctions.Contains(type);
        }

        public string getConfigValue(string key)
        {
            string value;
            return ConfigValues.TryGetValue(key, out value) ? value : null;
        }
    }
}
