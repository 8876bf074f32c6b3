/// <summary>
/// CRC32 checksums. Named only in LuaGenConfig's export list.
/// </summary>
public static class CRC32Hashing
{
}
