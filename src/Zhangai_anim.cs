/*
 * Plays a one-time scale tween on an obstacle when the Player object comes near it. Every frame,
 * Update measures the distance from this object's local position to the Player's world position.
 * The first time that distance drops below 200, it sets count so the check never passes again. It
 * then uses the object's name to pick a target scale and duration for DOTween's DOScale. A name
 * outside "0" to "27" gets no tween but still sets count.
 */
using DG.Tweening;
using TDTank;
using UnityEngine;
public class Zhangai_anim : MonoBehaviour
{
    /// <summary>
    /// 0 means the obstacle has not been triggered yet and 1 means it has been; nothing resets it,
    /// so each component animates at most once.
    /// </summary>
    private int count = 0;
    void Start()
    {

    }
    void Update()
    {
        // The Player is looked up by name on every frame. The count test comes after the distance
        // test, but both must pass before the tween can start.
        if (Vector3.Distance(transform.localPosition, GameObject.Find("Player").transform.position) < 200f && count == 0)
        {
            count = 1;
            // The float overload of DOScale sets x, y and z to the same value. The Vector3
            // overload sets each axis separately; for example, name "1" tweens to (680, 680, 200)
            // over 0.45 s.
            switch (transform.name)
            {
                case "0":
                    // Case "0" is the only one that uses a shorter 0.3 s duration.
                    transform.DOScale(68f, 0.3f);
                    break;
                case "1":
                    transform.DOScale(new Vector3(680f, 680f, 200f), 0.45f);
                    break;
                case "2":
                    transform.DOScale(200f, 0.45f);
                    break;
                case "3":
                    transform.DOScale(250f, 0.45f);
                    break;
                case "4":
                    transform.DOScale(new Vector3(700f, 700f, 300f), 0.45f);
                    break;
                case "5":
                    transform.DOScale(new Vector3(40f, 30f, 40f), 0.45f);
                    break;
                case "6":
                    transform.DOScale(1000f, 0.45f);
                    break;
                case "7":
                    transform.DOScale(new Vector3(780f, 780f, 1000f), 0.45f);
                    break;
                case "8":
                    transform.DOScale(750f, 0.45f);
                    break;
                case "9":
                    transform.DOScale(1f, 0.45f);
                    break;
                case "10":
                    transform.DOScale(420f, 0.45f);
                    break;
                case "11":
                    transform.DOScale(new Vector3(580f, 580f, 250f), 0.45f);
                    break;
                case "12":
                    transform.DOScale(new Vector3(620f, 620f, 600f), 0.45f);
                    break;
                case "13":
                    transform.DOScale(1050f, 0.45f);
                    break;
                case "14":
                    transform.DOScale(new Vector3(680f, 680f, 120f), 0.45f);
                    break;
                case "15":
                    transform.DOScale(new Vector3(600f, 600f, 800f), 0.45f);
                    break;
                case "16":
                    transform.DOScale(1f, 0.45f);
                    break;
                case "17":
                    transform.DOScale(1f, 0.45f);
                    break;
                case "18":
                    transform.DOScale(0.25f, 0.45f);
                    break;
                case "19":
                    transform.DOScale(8f, 0.45f);
                    break;
                case "20":
                    transform.DOScale(new Vector3(580f, 580f, 500f), 0.45f);
                    break;
                case "21":
                    transform.DOScale(360f, 0.45f);
                    break;
                case "22":
                    transform.DOScale(new Vector3(400f, 400f, 375f), 0.45f);
                    break;
                case "23":
                    transform.DOScale(new Vector3(600f, 600f, 380f), 0.45f);
                    break;
                case "24":
                    transform.DOScale(620f, 0.45f);
                    break;
                case "25":
                    transform.DOScale(630f, 0.45f);
                    break;
                case "26":
                    transform.DOScale(new Vector3(630f, 630f, 580f), 0.45f);
                    break;
                case "27":
                    transform.DOScale(new Vector3(630f, 630f, 330f), 0.45f);
                    break;
            }
        }
    }
}
