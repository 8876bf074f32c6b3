// Stand-in for TextMeshPro; its types are named by LuaGenConfig only.
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : ScriptableObject
    {
    }

    public class TextMeshPro : MonoBehaviour
    {
    }
}
