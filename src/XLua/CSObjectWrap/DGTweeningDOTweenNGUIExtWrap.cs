/*
 * Registers DOTweenNGUIExt with Lua as a class table that has no instance members and no usable
 * constructor, only an UnderlyingSystemType field.
 */
namespace XLua.CSObjectWrap
{
    using DG.Tweening;
    using System;
    using UnityEngine;

    public class DGTweeningDOTweenNGUIExtWrap
    {
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            // Calling the class from Lua raises a Lua error rather than creating an object.
            return LuaDLL.Lua.luaL_error(L, "DG.Tweening.DOTweenNGUIExt does not have a constructor!");
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All zero counts leave the instance metatable empty.
            Utils.BeginObjectRegister(typeof(DG.Tweening.DOTweenNGUIExt), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(DG.Tweening.DOTweenNGUIExt), L, translator, null, null, null, null, null);
            // The 1 reserves room for the one class field registered next.
            Utils.BeginClassRegister(typeof(DG.Tweening.DOTweenNGUIExt), L, __CreateInstance, 1, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnderlyingSystemType", typeof(DG.Tweening.DOTweenNGUIExt));
            Utils.EndClassRegister(typeof(DG.Tweening.DOTweenNGUIExt), L, translator);
        }
    }
}
