/// <summary>
/// 映像に掛ける効果とフレーム
/// </summary>
public enum FilterMode
{
    /// <summary>
    /// Values come from declaration order, with None being 0, so inserting or reordering members
    /// renumbers every later member.
    /// </summary>
    None,
    Spread,
    BlueChannel,
    Grayscale,
    GreenChannel,
    Brighten,
    Negative,
    Jitter,
    RedChannel,
    Emboss,
    Sharpen,
    Blur,
    Transpose,
    Rotate270,
    Rotate90,
    Split,
    Quad,
    ContrastPlus20,
    ContrastPlus40,
    ContrastPlus60,
    ContrastMinus20,
    ContrastMinus40,
    ContrastMinus60,
    Frame1,
    Frame2,
    Frame3,
    Frame4,
    Frame5,
    Frame6,
    CustomFrame,
    Invert
}
