/*
 * Spins its object every frame by rotateVector degrees per second, around local or world axes as
 * rotateSpace selects.
 */
using UnityEngine;

namespace MagicArsenal
{
public class MagicRotation : MonoBehaviour {

	[Header ("Rotate axises by degrees per second")]
	public Vector3 rotateVector = Vector3.zero;
	public enum spaceEnum { Local, World };
	public spaceEnum rotateSpace;


	void Start () {
		
	}

	void Update () {

		if ( rotateSpace == spaceEnum.Local ) {
			// Scaling by deltaTime keeps the speed independent of frame rate: (0,90,0) gives a
			// quarter turn per second.
			transform.Rotate ( rotateVector * Time.deltaTime );
		}

		if ( rotateSpace == spaceEnum.World ) {
			transform.Rotate ( rotateVector * Time.deltaTime, Space.World);
		}
	}
}
}
