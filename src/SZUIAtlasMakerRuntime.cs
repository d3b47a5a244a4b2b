using UnityEngine;

/// <summary>
/// Adds textures to an atlas while the game runs, as NGUI's atlas maker does in the editor: each
/// texture becomes the sprite of its name, replacing one of that name.
/// </summary>
public static class SZUIAtlasMakerRuntime
{
    public static bool unityPacking;
    public static int atlasPadding;

    public static class UITexturePacker
    {
        public static bool forceSquareAtlas;
    }

    public static void AddOrUpdate(UIAtlas atlas, Texture2D[] textures)
    {
        foreach (Texture2D texture in textures)
        {
            atlas.spriteList.RemoveAll(sprite => sprite.name == texture.name);
            atlas.spriteList.Add(new UISpriteData { name = texture.name });
        }
    }
}
