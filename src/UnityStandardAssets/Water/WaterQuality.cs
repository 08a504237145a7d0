namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        /// <summary>
        /// Declared highest first, but the values rise with quality, so numeric comparison orders
        /// them correctly.
        /// </summary>
        High = 2,
        Medium = 1,
        Low = 0,
    }
}
