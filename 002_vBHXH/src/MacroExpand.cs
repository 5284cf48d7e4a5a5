using System;

namespace vBHXH
{
    /// <summary>Names of the grid columns that a screen adds beside its entity's properties.</summary>
    public static class MacroExpand
    {
        /// <summary>The column name for <paramref name="name"/> on the screen <paramref name="owner"/>: the name itself.</summary>
        public static string Get(Type owner, string name)
        {
            return name;
        }
    }
}
