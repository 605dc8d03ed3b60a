using System;

namespace ZWLibrary
{
    /// <summary>The user cancelled (Esc) what was asked.</summary>
    public class UserBreakError : Exception
    {
    }

    /// <summary>An object was used before what it needs was set.</summary>
    public class NotInitializedYetException : Exception
    {
    }
}
