/*
 * Maps each game asset to the pool path DDPool spawns it from, through extension methods callable
 * on any Component, and adds two Despawn overloads that hand objects back. Object and particle
 * spawns pass the caller's scene with a path under folders such as 3DGame_Prefab, XFire_btl or
 * LiZi. Audio spawns pass only a path under RollingMusic or XMusic. Some methods append a
 * caller-supplied name or number to a fixed folder. The class keeps no state, so pooling and reuse
 * behaviour live in DDPool, not here.
 */
using DD;
using NLayout;
using UnityEngine;

/// <summary>
/// Static so every method can be an extension method, called as someComponent.SpawnZuanShi钻石3D()
/// from any MonoBehaviour.
/// </summary>
public static class GamePool
{
    /// <summary>
    /// 回收
    /// </summary>
    public static void Despawn(this Component aComponent)
    {
        // Passes the component's Transform, not the component, so despawning any component on an
        // object hands DDPool that object's Transform. A null or destroyed component throws on the
        // transform access before DDPool is reached.
        DDPool.Despawn(aComponent.transform);
    }

    public static void Despawn(this GameObject aGameObject)
    {
        // Same Transform route as the Component overload, so a GameObject and any of its
        // components despawn identically.
        DDPool.Despawn(aGameObject.transform);
    }

    /// <summary>
    /// 小精灵
    /// </summary>
    public static GameObject SpawnXJL小精灵(this Component aComponent)
    {
        // Unlike most paths here, this one has no folder prefix. The scene is read from the
        // calling component, so a null or destroyed caller throws.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "小精灵");
    }

    /// <summary>
    /// 障碍普通完整
    /// </summary>
    public static GameObject Spawn障碍3D普通完整(this Component aComponent, string name)
    {
        // The name is appended directly: "A" gives "3DZhangAi_Prefab/PTZA/A". A null name
        // concatenates as empty and leaves only the folder path.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DZhangAi_Prefab/PTZA/" + name);
    }

    /// <summary>
    /// 射线障碍_粒子
    /// </summary>
    public static GameObject Spawn障碍3D粒子射线(this Component aComponent, string name)
    {
        // Same prefix-plus-name pattern as Spawn障碍3D普通完整, but under the LiZi3D/SheXian folder.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "LiZi3D/SheXian/" + name);
    }

    /// <summary>
    /// 钻石
    /// </summary>
    public static GameObject SpawnZuanShi钻石3D(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/ZuanShi3D");
    }

    /// <summary>
    /// 主角捡到钻石爆炸
    /// </summary>
    public static GameObject SpawnMain爆炸钻石(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/mainZuanBoom");
    }

    /// <summary>
    /// 得到钻石效果
    /// </summary>
    public static GameObject SpawnMain得到钻石效果(this Component aComponent)
    {
        // Uses the same path as SpawnZuanShi钻石3D, so both methods spawn the same prefab. Changing
        // only one of the two paths makes them differ.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/ZuanShi3D");
    }

    /// <summary>
    /// 障碍碎块，障碍完整 粒子
    /// </summary>
    public static GameObject Spawn小物体碎块尾巴(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/SuiKuai");
    }

    /// <summary>
    /// 加分文本+1
    /// </summary>
    public static GameObject SpawnAddScore分数加一(this Component aComponent)
    {
        // The plus sign is part of the literal asset path, not an operator.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/+1Score");
    }

    /// <summary>
    /// 障礙
    /// </summary>
    public static GameObject SpawnZhangAi障碍(this Component aComponent, string name)
    {
        // Reads from ZhangAi_Prefab, a different folder from the 3DZhangAi_Prefab one used by
        // Spawn障碍3D普通完整. The same name can therefore give different prefabs through the two
        // methods.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "ZhangAi_Prefab/" + name);
    }

    /// <summary>
    /// Tunnel
    /// </summary>
    public static GameObject Tunnel(this Component aComponent)
    {
        // Although it lacks the Spawn prefix, this spawns like the others, from
        // 3DGame_Prefab/Guan.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/Guan");
    }

    /// <summary>
    /// 道具盒子
    /// </summary>
    public static GameObject Spawn道具盒子(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/HeZi1");
    }

    /// <summary>
    /// 无敌道具模型
    /// </summary>
    public static GameObject DaoJu无敌道具模型(this Component aComponent)
    {
        // Each DaoJu method maps one item model to its own fixed file under 3DGame_Prefab and
        // takes no parameters, so a new item kind needs a new method.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/wudi");
    }

    /// <summary>
    /// 攻速道具模型
    /// </summary>
    public static GameObject DaoJu攻速道具模型(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/gongsu");
    }

    /// <summary>
    /// 恢复道具模型
    /// </summary>
    public static GameObject DaoJu恢复道具模型(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/hpup");
    }

    /// <summary>
    /// 火力道具模型
    /// </summary>
    public static GameObject DaoJu火力道具模型(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/huoli");
    }

    /// <summary>
    /// 磁铁道具模型
    /// </summary>
    public static GameObject DaoJu磁铁道具模型(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/citie");
    }

    /// <summary>
    /// 导弹道具模型
    /// </summary>
    public static GameObject DaoJu导弹道具模型(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/DaojuMiss");
    }

    /// <summary>
    /// 机枪道具模型
    /// </summary>
    public static GameObject DaoJu机枪道具模型(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/jipao");
    }
    /// <summary>
    /// UI钻石
    /// </summary>
    public static GameObject SpawnUI钻石(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/zuanParent");
    }
    /// <summary>
    /// boss发送子弹
    /// </summary>
    public static GameObject eaemybossbtlBoss子弹(this Component aComponent)
    {
        // The XFire_btl folder holds this boss bullet, as well as the player bullets, missiles and
        // enemy bullets spawned further down.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "XFire_btl/boss_btl");
    }
    /// <summary>
    /// 失败，撞击效果
    /// </summary>
    public static GameObject SpawnShiBai_LiZi失败粒子(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "LiZi/ShiBai_2");
    }
    /// <summary>
    /// 红叉
    /// </summary>
    public static GameObject SpawnHongCha红叉(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "3DGame_Prefab/HongCha");
    }
    /// <summary>
    /// 增加金币
    /// </summary>
    public static GameObject addmoney增加金币(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "addmoney");
    }
    /// <summary>
    /// 敌机1
    /// </summary>
    public static GameObject eaemy1敌机1(this Component aComponent)
    {
        // The path spelling, New_Eaemy/eaemy1, is literal and has to stay as written for the
        // lookup.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "New_Eaemy/eaemy1");
    }
    /// <summary>
    /// 道具图片
    /// </summary>
    public static GameObject DaojuPng道具图片(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "daojuTime");
    }


    /// <summary>
    /// 菜单点击声音
    /// </summary>
    public static AudioSource SpawnCDDJSY菜单点击声音(this Component aComponent)
    {
        // Audio spawns take no scene and never touch aComponent, so they run even when called on a
        // null reference. The component only supplies the extension syntax.
        return DDPool.SpawnAS("菜单点击声音");
    }

    /// <summary>
    /// 爆炸
    /// </summary>
    public static ParticleSystem dead爆炸(this Component aComponent)
    {
        // Particle spawns return the ParticleSystem from DDPool.SpawnPS, not a GameObject. Nothing
        // here calls Play, so playback depends on DDPool or the caller.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "LiZi/dead");
    }
    /// <summary>
    /// 回血
    /// </summary>
    public static ParticleSystem huifu回血(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "huifu");
    }

    /// <summary>
    /// 菜单粒子
    /// </summary>
    public static ParticleSystem SpawnCDLZ菜单粒子(this Component aComponent, string pathName)
    {
        // The caller supplies the full path, and no folder is prepended, unlike the other particle
        // spawns.
        return DDPool.SpawnPS(aComponent.gameObject.scene, pathName);
    }

    /// <summary>
    /// 击碎粒子
    /// TestCXScene LiZi
    /// </summary>
    public static ParticleSystem SpawnSmash击碎(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "LiZi/smash_3");
    }

    /// <summary>
    /// 开火开火-撞击
    /// </summary>
    public static ParticleSystem SpawnFire开火Impart(this Component aComponent, string name)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "LiZi3D/Fire/Impart/" + name);
    }

    /// <summary>
    /// 开火开火-枪口
    /// </summary>
    public static ParticleSystem SpawnFire开火Muzz(this Component aComponent, string name)
    {
        // One of three sibling folders, Impart, Muzz and Pro, each taking a name: "x" here gives
        // "LiZi3D/Fire/Muzz/x".
        return DDPool.SpawnPS(aComponent.gameObject.scene, "LiZi3D/Fire/Muzz/" + name);
    }

    /// <summary>
    /// 障碍碎块
    /// </summary>
    public static ParticleSystem ZAdead障碍碎块(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "ZAdead");
    }

    /// <summary>
    /// 金币碎块
    /// </summary>
    public static ParticleSystem JinBiDead金币碎块(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "jinbiDead");
    }

    /// <summary>
    /// 流星
    /// </summary>
    public static ParticleSystem Spawn流星Star(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "LiZi/Star");
    }

    /// <summary>
    /// 爆炸
    /// </summary>
    public static ParticleSystem Spawn爆炸Boom(this Component aComponent)
    {
        // Shares its summary with dead爆炸 but reads a different asset: 3DGame_Prefab/Boom, where
        // dead爆炸 reads LiZi/dead.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "3DGame_Prefab/Boom");
    }
    /// <summary>
    /// 发射子弹
    /// </summary>
    public static GameObject SpawnFire发射子弹(this Component aComponent,int index)
    {
        // The path is rebuilt from GamePref.sInstance.ChooseName_Player on every call, so bullets
        // follow the current player choice. For example, "P1" gives "XFire_btl/P1/00". If
        // sInstance is null, the call throws.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "XFire_btl/"+ GamePref.sInstance.ChooseName_Player+"/00");
    }

    /// <summary>
    /// 我方导弹道具
    /// </summary>
    public static GameObject Spawnplaymiss我方导弹道具(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "XFire_btl/Playermiss");
    }

    /// <summary>
    /// 机枪发射子弹
    /// </summary>
    public static GameObject btl机枪发射子弹(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "XFire_btl/playbtl");

    }
    /// <summary>
    /// 固定障碍
    /// </summary>
    public static GameObject GuTiZhangAi固定障碍(this Component aComponent,int num)
    {
        // num is converted to text and appended after the prefix: 3 gives
        // "GuTiZhangAi/GuTiZhangAi3", and 12 gives "GuTiZhangAi/GuTiZhangAi12".
        return DDPool.SpawnGO(aComponent.gameObject.scene, "GuTiZhangAi/GuTiZhangAi" + num);
    }
    /// <summary>
    /// 导弹
    /// </summary>
    public static GameObject missile导弹(this Component aComponent)
    {
        // The missile's asset name is the bare number 5 inside XFire_btl.
        return DDPool.SpawnGO(aComponent.gameObject.scene, "XFire_btl/5");
    }
    /// <summary>
    /// 敌人发射子弹1
    /// </summary>
    public static GameObject emeaybtl敌人子弹1(this Component aComponent)
    {
        return DDPool.SpawnGO(aComponent.gameObject.scene, "XFire_btl/eaemy1btl");
    }
    /// <summary>
    /// 射击撞击特效
    /// </summary>
    public static ParticleSystem SpawnFire开火Pro(this Component aComponent, string name)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "LiZi3D/Fire/Pro/" + name);
    }

    /// <summary>
    /// 小火花
    /// </summary>
    public static ParticleSystem xiaohuohua小火花(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "xiaohuohua");
    }
    /// <summary>
    /// 小火花 boss
    /// </summary>
    public static ParticleSystem xiaohuohuaBoss小火花(this Component aComponent)
    {
        // A separate asset from xiaohuohua, so the boss spark can differ from the ordinary one.
        return DDPool.SpawnPS(aComponent.gameObject.scene, "xiaohuohua_boss");
    }
    /// <summary>
    /// 攻击提示粒子
    /// </summary>
    public static ParticleSystem bigboss攻击提示粒子(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "boss_tip");
    }
    /// <summary>
    /// 大火花
    /// </summary>
    public static ParticleSystem dahuohua大火花(this Component aComponent)
    {
        return DDPool.SpawnPS(aComponent.gameObject.scene, "dahuohua");
    }


    /// <summary>
    /// 游戏背景音乐
    /// </summary>
    public static AudioSource SpawnBG_背景音乐(this Component aComponent)
    {
        // Background music sits in RollingMusic, while the clips below it come from XMusic. Each
        // path must name the folder where its clip actually lives.
        return DDPool.SpawnAS("RollingMusic/bg_music");
    }


    /// <summary>
    /// 购买载具音乐
    /// </summary>
    public static AudioSource BuyCar购买载具音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/BuyCar");
    }
    /// <summary>
    /// 打击到boss音乐
    /// </summary>
    public static AudioSource Hit打击到boss音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/Hit");
    }
    /// <summary>
    /// 吃到宝箱音乐
    /// </summary>
    public static AudioSource EatBX吃到宝箱音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/EatBX");
    }
    /// <summary>
    /// 升级属性音乐
    /// </summary>
    public static AudioSource LevelUp升级属性音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/LevelUp");
    }
    /// <summary>
    /// 吃金币音乐
    /// </summary>
    public static AudioSource EatCoin吃金币音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/EatCoin");
    }
    /// <summary>
    /// 吃体力音乐
    /// </summary>
    public static AudioSource AddSprite吃体力音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/AddSprite");
    }
    /// <summary>
    /// 吃Buff音乐
    /// </summary>
    public static AudioSource EatBuff吃Buff音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/EatBuff");
    }
    /// <summary>
    /// 大佬死亡音乐
    /// </summary>
    public static AudioSource BossDead大佬死亡音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/BossDead");
    }
    /// <summary>
    /// 大佬逃跑音乐
    /// </summary>
    public static AudioSource BossRun大佬逃跑音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/BossRun");
    }
    
    /// <summary>
    /// 子弹发射音乐
    /// </summary>
    public static AudioSource BtlAttack子弹发射音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/BtlAttack");
    }
    /// <summary>
    /// 导弹警告音乐
    /// </summary>
    public static AudioSource MissTip导弹警告音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/MissTip");
    }
    
    /// <summary>
    /// 成功音乐
    /// </summary>
    public static AudioSource WinGame成功音乐(this Component aComponent)
    {
        return DDPool.SpawnAS("XMusic/WinGame");
    }





    /// <summary>
    /// 按钮点击
    /// </summary>
    public static AudioSource SpawnButtonClick_按钮点击(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/button_click");
    }

    /// <summary>
    /// 转盘
    /// </summary>
    public static AudioSource SpawnSpin_转盘(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/spin");
    }

    /// <summary>
    /// 吃钻石
    /// </summary>
    public static AudioSource SpawnEatZuan_吃钻石(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/eat_zuan");
    }

    /// <summary>
    /// 盒子
    /// </summary>
    public static AudioSource SpawnEatHeZi_盒子(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/eat_hezi");
    }

    /// <summary>
    /// 复活
    /// </summary>
    public static AudioSource SpawnFuHuo_复活(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/fuhuo");
    }

    /// <summary>
    /// 购买成功
    /// </summary>
    public static AudioSource SpawnBuySuccessful_购买成功(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/buy_successful");
    }

    /// <summary>
    /// 胜利
    /// </summary>
    public static AudioSource SpawnWin_胜利(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/win");
    }

    /// <summary>
    /// 失败
    /// </summary>
    public static AudioSource SpawnFail_失败(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/fail");
    }

    /// <summary>
    /// 斧头
    /// </summary>
    public static AudioSource SpawnFuTou_斧头(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/futou");
    }

    /// <summary>
    /// 锤子
    /// </summary>
    public static AudioSource SpawnChuiZi_锤子(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/chuizi");
    }

    /// <summary>
    /// 块碎
    /// </summary>
    public static AudioSource SpawnBoLiSui_块碎(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/KuaiSui");
    }
    /// <summary>
    /// 玻璃碎
    /// </summary>
    public static AudioSource SpawnBoLiSui_玻璃碎(this Component aComponent)
    {
        // Shares the SpawnBoLiSui prefix with SpawnBoLiSui_块碎, but this one reads bolisui and that
        // one reads KuaiSui.
        return DDPool.SpawnAS("RollingMusic/bolisui");
    }

    /// <summary>
    /// 子弹
    /// </summary>
    public static AudioSource Spawn子弹(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/ZiDan");
    }

    /// <summary>
    /// 子弹打中
    /// </summary>
    public static AudioSource Spawn子弹打中(this Component aComponent)
    {
        return DDPool.SpawnAS("RollingMusic/ZiDanJiZhong");
    }

    /// <summary>
    /// 子弹打中不可击碎
    /// </summary>
    public static AudioSource Spawn子弹打中不可击碎(this Component aComponent)
    {
        // The file name Hei does not follow the method name, so look the path up here rather than
        // guessing it from the name.
        return DDPool.SpawnAS("RollingMusic/Hei");
    }
}
