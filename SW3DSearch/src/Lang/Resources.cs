namespace SW3DSearch.Lang
{
    /// <summary>
    /// The string table that LangResourceManager chose for the host's language.
    /// </summary>
    internal class Resources
    {
        internal static global::System.Resources.ResourceManager ResourceManager => LangResourceManager.Instance.ResourceManager;
    }
}
