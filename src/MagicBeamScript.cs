using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Demo beam that follows the mouse while the left button is held, built from three prefab sets
/// chosen by one shared index.
/// </summary>
public class MagicBeamScript : MonoBehaviour
{
	[Header ("Prefabs")]
	public GameObject[] beamLineRendererPrefab;
	public GameObject[] beamStartPrefab;
	public GameObject[] beamEndPrefab;
	private int currentBeam = 0;
	private GameObject beamStart;
	private GameObject beamEnd;
	private GameObject beam;
	private LineRenderer line;

	[Header ("Put Sliders here (Optional)")]
	public Slider endOffSetSlider;
	public Slider scrollSpeedSlider;

	[Header ("Put UI Text object here to show beam name")]
	public Text textBeamName;

	[Header ("Adjustable Variables")]
	public float beamEndOffset = 1f; // How far from the raycast hit point the end effect is positioned
	public float textureScrollSpeed = 8f; // How fast the texture scrolls along the beam
	public float textureLengthScale = 3; // Length of the beam texture

	void Start ()
	{	
		if (textBeamName) {
			// The three prefab arrays share currentBeam, so they need the same length and order,
			// and at least one entry, or this indexing throws.
			textBeamName.text = beamLineRendererPrefab [currentBeam].name;	
		}

		// Update sliders
		if (endOffSetSlider) {
			endOffSetSlider.value = beamEndOffset;
		}

		if (scrollSpeedSlider) {
			scrollSpeedSlider.value = textureScrollSpeed;
		}
	}

	void Update ()
	{
		//Quit
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}

		//If the mouse button is down, instantiate new beam
		if (Input.GetMouseButtonDown (0)) {

			// All three parts are created fresh on each press and destroyed on release, so nothing
			// is reused between shots.
			beamStart = Instantiate (beamStartPrefab [currentBeam], new Vector3 (0, 0, 0), Quaternion.identity);
			beamEnd = Instantiate (beamEndPrefab [currentBeam], new Vector3 (0, 0, 0), Quaternion.identity);
			beam = Instantiate (beamLineRendererPrefab [currentBeam], new Vector3 (0, 0, 0), Quaternion.identity);
			line = beam.GetComponent<LineRenderer> ();
		}

		//If the mouse button is up Destroy Beam
		if (Input.GetMouseButtonUp (0)) {
			Destroy (beamStart);
			Destroy (beamEnd);
			Destroy (beam);
		}

		//If the mouse button is held, shoot the ray
		if (Input.GetMouseButton (0)) {

			// Needs a camera tagged MainCamera, and the beam only updates on frames where the
			// mouse ray hits a collider.
			Ray mouseRay = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;

			//Cast a ray from point of origin to mouse position
			if (Physics.Raycast (mouseRay.origin, mouseRay.direction, out hit)) {
				// The beam starts at this object and aims at the hit point, not along the camera
				// ray.
				Vector3 dir = hit.point - transform.position;
				ShootBeamInDir (transform.position, dir);
			}
		}

		//Index through beams
		if (Input.GetKeyDown (KeyCode.RightArrow)) {

			nextBeam ();
		}

		if (Input.GetKeyDown (KeyCode.D)) {

			nextBeam ();
		}

		//Index through beams
		if (Input.GetKeyDown (KeyCode.A)) {

			// else-if means pressing A and LeftArrow on the same frame steps back only once, while
			// D and RightArrow can each step forward.
			previousBeam ();

		} else if (Input.GetKeyDown (KeyCode.LeftArrow)) {

			previousBeam ();
		}
	}

	//Index through beams forward
	public void nextBeam ()
	{
		// Wraps around: with 4 beams, index 3 goes back to 0.
		if (currentBeam < beamLineRendererPrefab.Length - 1) {
			currentBeam++;
		} else {
			currentBeam = 0;		
		}

		if (textBeamName) {
			textBeamName.text = beamLineRendererPrefab [currentBeam].name;	
		}
	}

	//Index through beams backwards
	public void previousBeam ()
	{
		if (currentBeam > 0) {
			currentBeam--;
		} else {
			// Wraps to the last beam, so with 4 beams index 0 becomes 3.
			currentBeam = beamLineRendererPrefab.Length - 1;
		}

		if (textBeamName) {
			textBeamName.text = beamLineRendererPrefab [currentBeam].name;	
		}
	}

	//Update variables from sliders
	public void UpdateEndOffset ()
	{
		// Called from the slider's change event, which needs endOffSetSlider to be assigned.
		beamEndOffset = endOffSetSlider.value;
	}

	public void UpdateScrollSpeed ()
	{
		textureScrollSpeed = scrollSpeedSlider.value;
	}

	//Shoot ray in direction
	void ShootBeamInDir (Vector3 start, Vector3 dir)
	{
		// Uses line, beamStart and beamEnd from the latest mouse press, so it is only called while
		// the button is held.
		line.positionCount = 2;
		line.SetPosition (0, start);
		beamStart.transform.position = start;

		Vector3 end = Vector3.zero;
		RaycastHit hit;
		if (Physics.Raycast (start, dir, out hit)) {
			// Pulls the end back toward the start by beamEndOffset so the end effect sits in front
			// of the surface, e.g. a hit 10 units away with offset 1 ends at 9.
			end = hit.point - (dir.normalized * beamEndOffset);
		} else {     
			// With no hit the beam runs 100 times the direction vector past this object, so its
			// length depends on the size of dir.
			end = transform.position + (dir * 100);
		}
		beamEnd.transform.position = end;
		line.SetPosition (1, end);

		beamStart.transform.LookAt (beamEnd.transform.position);
		beamEnd.transform.LookAt (beamStart.transform.position);

		float distance = Vector3.Distance (start, end);
		// Tiles the texture once per textureLengthScale units: a 12-unit beam with scale 3 repeats
		// it 4 times.
		line.sharedMaterial.mainTextureScale = new Vector2 (distance / textureLengthScale, 1);
		// sharedMaterial changes the material asset itself, so every renderer using it scrolls and
		// the offset keeps changing after the beam is destroyed.
		line.sharedMaterial.mainTextureOffset -= new Vector2 (Time.deltaTime * textureScrollSpeed, 0);
	}
}
