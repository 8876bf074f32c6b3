// Stand-in for 2D Toolkit (tk2d) camera and helper components, named only by LuaGenConfig.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
}

public class tk2dCameraAnchor : MonoBehaviour
{
}

public class tk2dCameraSettings
{
}

public class tk2dCameraResolutionOverride
{
}

public class tk2dUpdateManager : MonoBehaviour
{
}

public class tk2dPixelPerfectHelper : MonoBehaviour
{
}
