using XLua;

static class TestLua
{
    // Runs a chunk in a new LuaEnv with the given globals set and returns what it returns.
    public static object[] Run(string chunk, params object[] globals)
    {
        using (var env = new LuaEnv())
        {
            for (int i = 0; i < globals.Length; i += 2)
            {
                env.Global.Set((string)globals[i], globals[i + 1]);
            }
            return env.DoString(chunk);
        }
    }
}
