/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using DD;
using UnityEngine;

public class XBthControl : MonoBehaviour
{
}
