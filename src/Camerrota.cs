/*
 * Turns this object around its Z axis from horizontal mouse or touch drags, and tilts the chosen
 * player model toward the drag before easing it back to level. Start moves the chosen player under
 * camear and caches it. Update calls RotaCamera旋转摄像机 each frame unless a collision flag, the
 * parent's Game3D_UI.ison or PlayerController3D.ishelp blocks rotation; while blocked, it only
 * levels the player. The size of each turn comes from oldps/newps, which are rolled forward every
 * frame, while oldX/newX separately track drag direction for the tilt. After each turn the
 * daojuParent object is moved onto the player.
 */
using UnityEngine;
using DG.Tweening;
using DD;
using System.Security.Cryptography;
using System;
public class Camerrota : MonoBehaviour
{
    /// <summary>
    /// Current and previous pointer x in pixels. Their absolute difference sets how far the camera
    /// turns.
    /// </summary>
    private float newps;
    private float oldps;
	[Header("触屏脚本DD Touch Single")]
	public GameObject touchSingle;
	[Header("3DThreeCamera")]
	public Transform camear;
	[Header("DaoJu")]
	public GameObject daojuParent;
	/// <summary>
	/// Degrees per pixel for the DDTouchSingle callback. Start overwrites the Inspector value from
	/// GamePref.
	/// </summary>
	public float rotaspeed;
	GameObject player;
    void Start()
    {
		// The chosen player must already exist as a child of Player. It is reparented under camear
		// so that it turns with the camera.
		GameObject.Find("Player/" + GamePref.sInstance.ChooseName_Player).transform.SetParent(camear);
		// This path finds the object moved above only when camear is the child named 3DThreeCamera
		// of Player.
		player = GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player);
		rotaspeed = GamePref.sInstance.rotaspeed;
	}
	
    void Update()
    {
		// Requires the parent to carry a Game3D_UI component. While any of these three flags
		// blocks rotation, the player is only eased back to level.
		if (!PlayerPengZhuang.DotRotation && !transform.parent.GetComponent<Game3D_UI>().ison && !PlayerController3D.ishelp)
		{
			RotaCamera旋转摄像机();
		}
		else
		{
			// Only the listed names are levelled; any other name, such as Player_2 or Player_5,
			// gets no tween.
			switch (player.name)
			{
				case "Player_0":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_1":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_3":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_4":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_6":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_7":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_8":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				default:
					break;
			}
		}
	}
	void FixedUpdate()
    {

    }
	private float xdis;
	private int i;
	private float sway;
	private float mesway;
	void Rotation摄像机旋转()
	{
		// Each touch event turns the camera by the pixel distance since the previous event. While
		// the player's isPengZhangAi or PlayerPengZhuang.isdeat is set, the callback returns false
		// without turning.
		touchSingle.GetComponent<DDTouchSingle>().AddCallback((DDTouch touch) =>
		{
			if (!GameObject.Find("Player").GetComponent<PlayerController3D>().isPengZhangAi && !PlayerPengZhuang.isdeat)
			{
				if (touch.Phase == TouchPhase.Began)
				{
					// Began only records the start point, so the first event of a touch never
					// turns the camera.
					oldps = touch.Position.x;
				}
				else
				{
					newps = touch.Position.x;
					// The sign is taken from the comparison below, so xdis only carries magnitude;
					// for example 20 px of drag at rotaspeed 0.5 turns 10 degrees.
					xdis = Mathf.Abs(newps - oldps);
					if (newps < oldps)
					{
						transform.Rotate(Vector3.forward, -rotaspeed * xdis);
						// Keeps daojuParent at the player's position after each turn.
						daojuParent.transform.position = player.transform.position;
					}
					else if (newps > oldps)
					{
						transform.Rotate(Vector3.forward, rotaspeed * xdis);
						daojuParent.transform.position = player.transform.position;

					}
					oldps = newps;
				}
				return true;
			}
			else
			{
				return false;
			}
		});
	}
	public void Shake晃动()
	{
		// Shakes the position for one second with strength 10 on X and Y (0 on Z) and 10
		// vibrations.
		transform.DOShakePosition(1f, new Vector2(10, 10), 10);
	}
	/// <summary>
	/// Pointer x used only to choose the tilt direction. Unlike oldps, it is reset on every press
	/// regardless of isPengZhangAi.
	/// </summary>
	private float newX;
	private float oldX;
	int count鼠标不获取第一次坐标;
	/// <summary>
	/// Z angle read before each turn. The new rotation is built from this angle alone, so X and Y
	/// end at zero.
	/// </summary>
	private float DRotationZ;
	private void RotaCamera旋转摄像机()
	{
			// On press, both trackers restart at the pointer, so the first held frame has zero
			// delta. oldps is not reset while the player's isPengZhangAi is set.
			if (Input.GetMouseButtonDown(0))
			{
				newps = Input.mousePosition.x;
				oldX = Input.mousePosition.x;
				if (!GameObject.Find("Player").GetComponent<PlayerController3D>().isPengZhangAi)
				{
					oldps = newps;
				}
			}
			// A touch is also reported as the mouse, so while a finger is down only the touch branch
			// below turns the camera.
			if (Input.GetMouseButton(0) && Input.touchCount == 0)//代表鼠标长按
			{
				newX = Input.mousePosition.x;
				if (!GameObject.Find("Player").GetComponent<PlayerController3D>().isPengZhangAi && !PlayerPengZhuang.DotRotation)
				{
					newps = Input.mousePosition.x;
					// Mouse drags turn 0.4 degrees per pixel: moving from x 300 to 320 adds 8
					// degrees to Z, and moving back subtracts it.
					xdis = Mathf.Abs(newps - oldps);
					DRotationZ = transform.localEulerAngles.z;
					if (newps < oldps)
					{
						transform.rotation = Quaternion.Euler(0, 0, DRotationZ - xdis * 0.4f);
						daojuParent.transform.position = player.transform.position;
					}
					else if (newps > oldps)
					{

						transform.rotation = Quaternion.Euler(0, 0, DRotationZ + xdis * 0.4f);
						daojuParent.transform.position = player.transform.position;
					}
				}
				// Dragging right tilts the player to -100 degrees Z over one second, and dragging
				// left tilts it to +100. Frames with no change in x start no tilt.
				if(newX>oldX)
				{
					switch(player.name)
					{
						case "Player_0":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_1":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_3":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_4":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_6":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_7":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_8":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
					}
				}
				else if(newX<oldX)
				{
					switch (player.name)
					{
						case "Player_0":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_1":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_3":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_4":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_6":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_7":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_8":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
					}
				}
				oldX = newX;
				// A 0.5 second tween back to zero is started in the same frame as any tilt.
				switch (player.name)
				{
					case "Player_0":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_1":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_3":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_4":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_6":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_7":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_8":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					default:
						break;
				}
			}
		// Any touch that begins this frame resets newps, oldX and, unless isPengZhangAi is set,
		// oldps to Input.mousePosition.x, so the next move measures from there.
		for (int i = 0; i < Input.touchCount; i++)
		{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					newps = Input.mousePosition.x;
					oldX = newps;
					if (!GameObject.Find("Player").GetComponent<PlayerController3D>().isPengZhangAi)
					{
						oldps = Input.mousePosition.x;
					}
				}
		}
		if (Input.touchCount > 0)
		{
			// Only the first touch turns the camera, at 0.2 degrees per pixel, so a 20 pixel move
			// turns it 4 degrees. The tilt direction still comes from Input.mousePosition.
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				newX = Input.mousePosition.x;
				if (!GameObject.Find("Player").GetComponent<PlayerController3D>().isPengZhangAi && !PlayerPengZhuang.DotRotation)
				{
					newps = Input.GetTouch(0).position.x;
					xdis = Mathf.Abs(newps - oldps);
					DRotationZ = transform.localEulerAngles.z;
					if (newps < oldps)
					{
						transform.rotation = Quaternion.Euler(0, 0, DRotationZ - xdis * 0.2f);
						daojuParent.transform.position = player.transform.position;
					}
					else if (newps > oldps)
					{
						transform.rotation = Quaternion.Euler(0, 0, DRotationZ + xdis * 0.2f);
						daojuParent.transform.position = player.transform.position;
					}
				}
				oldps = newps;
				if (newX > oldX)
				{
					switch (player.name)
					{
						case "Player_0":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_1":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_3":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_4":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_6":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_7":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
						case "Player_8":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, -100), 1f);
							break;
					}
				}
				else if (newX < oldX)
				{
					switch (player.name)
					{
						case "Player_0":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_1":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_3":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_4":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_6":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_7":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
						case "Player_8":
							player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 100), 1f);
							break;
					}
				}
				oldX = newX;
				switch (player.name)
				{
					case "Player_0":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f); 
						break;
					case "Player_1":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_3":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_4":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_6":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_7":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					case "Player_8":
						player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
						break;
					default:
						break;
				}
			}
		}
		else if (Input.touchCount == 0)
		{
			switch (player.name)
			{
				case "Player_0":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_1":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_3":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_4":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_6":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_7":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				case "Player_8":
					player.transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, 0), 0.5f);
					break;
				default:
					break;
			}
		}
		// Rolling oldps forward and clearing xdis makes the next call measure from this frame's
		// position.
		oldps = newps;
		xdis = 0;
	}
	/// <summary>
	/// Mouse-only turn at 0.3 degrees per pixel, with no player tilt. For example, a 10 pixel drag
	/// turns the camera 3 degrees.
	/// </summary>
	void RotaCameraMouseOnly()
	{
		if (Input.GetMouseButtonDown(0))
		{
			oldX = Input.mousePosition.x;
			if (!GameObject.Find("Player").GetComponent<PlayerController3D>().isPengZhangAi)
			{
				oldps = Input.mousePosition.x;
			}
		}
		if (Input.GetMouseButton(0))//代表鼠标长按
		{
			newps = Input.mousePosition.x;
			xdis = Mathf.Abs(newps - oldps);
			if (!GameObject.Find("Player").GetComponent<PlayerController3D>().isPengZhangAi && !PlayerPengZhuang.DotRotation)
			{
				
				newps = Input.mousePosition.x;
				xdis = Mathf.Abs(newps - oldps);
				DRotationZ = transform.localEulerAngles.z;
				if (newps < oldps)
				{
					transform.rotation = Quaternion.Euler(0, 0, DRotationZ - xdis * 0.3f);
					daojuParent.transform.position = player.transform.position;
				}
				else if (newps > oldps)
				{

					transform.rotation = Quaternion.Euler(0, 0, DRotationZ + xdis * 0.3f);
					daojuParent.transform.position = player.transform.position;
				}
			}
		}
		 
		// Synced even while the button is up, so a press never turns the camera by the distance
		// moved while released.
		newps = Input.mousePosition.x;
		oldps = newps;
		xdis = 0;
	}
}
