// Stand-in for xLua's runtime: the typed pushers that the generated wrappers call for engine types.
using System;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 val)
        {
            Push(L, val);
        }

        public void PushDGTweeningAxisConstraint(IntPtr L, DG.Tweening.AxisConstraint val)
        {
            Push(L, val);
        }

        public void PushUnityEnginePurchasingPurchaseProcessingResult(IntPtr L, UnityEngine.Purchasing.PurchaseProcessingResult val)
        {
            Push(L, val);
        }

        public void PushUnityEnginePurchasingPurchaseFailureReason(IntPtr L, UnityEngine.Purchasing.PurchaseFailureReason val)
        {
            Push(L, val);
        }
    }
}
