namespace GameAssetBundleLibrary
{
    /// <summary>
    /// Scripts name this namespace in a using only; nothing of it is used here.
    /// </summary>
    internal static class NamespaceDeclaration
    {
    }
}
