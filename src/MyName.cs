/// <summary>
/// The 14 collectable card kinds, in the order of the card reward and the sell panel.
/// </summary>
public enum MyName
{
    shouyu, ren, tuteng, zhonggu, fenghuo, yichuan, xinge, dianbao, dianhuaji, G1, G2, G3, G4, G5
}
