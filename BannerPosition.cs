/// <summary>
/// Screen edges where a banner can sit: Top is 0, Bottom is 1.
/// </summary>
public enum BannerPosition { Top = 0, Bottom = 1 }
