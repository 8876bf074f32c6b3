/// <summary>
/// Bridge to the platform's native SDK. Named only in LuaGenConfig's export list.
/// </summary>
public class NativeSdk
{
}
