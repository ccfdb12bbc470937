using UnityEngine;

/// <summary>
/// The damage a boss bullet carries, set by the boss that fires it and taken from the player's hp
/// on a hit.
/// </summary>
public class BtlHurt : MonoBehaviour
{
    public double Hurt;
}
