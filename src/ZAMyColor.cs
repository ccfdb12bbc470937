/// <summary>
/// The obstacle colour steps, in the order of ZAColor's materials: yellow up to red, then glass.
/// </summary>
public enum ZAMyColor
{
    Huangse, Lvse, qinglvse, qinglanse, Shenlanse, Zise, DanZise, HongZise, Hongse, Bolise
}
