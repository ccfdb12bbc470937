/// <summary>
/// The events GamePref sends through DDEvent when a stored value changes.
/// </summary>
public enum GameEventType
{
    Player_选择模型变化,
    ZS_钻石值变更消息,
    BEST_最高分值变更消息,
    ZP_转盘得到钻石,
    NUM_每关所需要生成的障碍数量,
    FIRE_发射子弹类型,
    RAN_随机障碍的索引,
    Btl_主武器攻速等级变更,
    Btl_主武器火力等级变更,
    Mon_金币价值等级变更,
    Mon_日常收益等级变更,
    Mon_本局获得的金币变更
}
