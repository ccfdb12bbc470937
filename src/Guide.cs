using UnityEngine;

/// <summary>
/// The tutorial pointer on LevelUpHelp: while enabled it points at the upgrade button the tutorial
/// highlights. It only draws, so here it is its enabled state.
/// </summary>
public class Guide : MonoBehaviour
{
}
