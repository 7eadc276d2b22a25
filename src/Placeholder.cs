using System.Drawing;

/// <summary>
/// フレーム画像の合成
/// </summary>
internal static class Placeholder
{
    /// <summary>
    /// 元画像の上にフレーム画像を透明部分を残して重ねた新しい画像を返す
    /// </summary>
    /// <param name="source">元画像</param>
    /// <param name="overlay">フレーム画像</param>
    /// <returns></returns>
    public static Bitmap OverlayFrame(Bitmap source, Bitmap overlay)
    {
        // The overlay is drawn second and stretched to the source's size, so the source shows only
        // where the overlay is transparent.
        Bitmap result = new Bitmap(source.Width, source.Height);
        using (Graphics graphics = Graphics.FromImage(result))
        {
            graphics.DrawImage(source, 0, 0, source.Width, source.Height);
            graphics.DrawImage(overlay, 0, 0, source.Width, source.Height);
        }
        return result;
    }
}
