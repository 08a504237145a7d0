/// <summary>
/// Two-value mode enum: DEGENERATEONUSE is 0 and DEGENERATEONHIT is 1.
/// </summary>
public enum DEGENERATETYPE { DEGENERATEONUSE = 0, DEGENERATEONHIT = 1 };
