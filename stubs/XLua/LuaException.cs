// Stand-in for xLua's runtime: a Lua error seen from C#.
using System;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
