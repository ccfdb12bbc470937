// Stand-in for the third-party Fog Volume asset: only its component type, which PlayerController3D declares.
using UnityEngine;

public class FogVolume : MonoBehaviour
{
}
