using System.Resources;

/// <summary>
/// プログラムのリソース
/// </summary>
internal static class ResourceLoader
{
    /// <summary>
    /// リソースマネージャー
    /// </summary>
    private static ResourceManager resourceManager;

    /// <summary>
    /// フレーム画像を持つリソースマネージャーを返す
    /// </summary>
    /// <returns></returns>
    public static ResourceManager GetResourceManager()
    {
        // The manager is built on the first call and reused after that. It looks up resources
        // under ResourceLoader's full type name.
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager(typeof(ResourceLoader));
        }
        return resourceManager;
    }
}
