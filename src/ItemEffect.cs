/// <summary>
/// Visual effect for an item, with None as value 2 after Pulsing and Fade.
/// </summary>
public enum ItemEffect
{
    Pulsing = 0,
    Fade = 1,
    None = 2,
}
