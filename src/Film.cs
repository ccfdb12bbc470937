/*
 * Plays a two-part typed intro text while the "main" scene loads in the background, then activates
 * that scene after two clicks. mouseNum works as a small state machine: 0 waits for a click, 1
 * shows the second text once the timer reaches five seconds, 2 waits for another click, and 3
 * activates the scene once five more seconds have passed. Only isMouseDown moves the state on from
 * 0 or 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using DD;                                                              

public class Film : MonoBehaviour
{
    public Text MyFilm;
    private int mouseNum = 0;

    private float stime可关闭时间 = 0f;

    AsyncOperation asyn;
    // Use this for initialization

    private void Start()
    {
        asyn = SceneManager.LoadSceneAsync("main");
        // Holding activation keeps the loaded scene from replacing this one until state 3 sets
        // this flag to true.
        asyn.allowSceneActivation = false;
        if (DDLang.IsCN_OR_TW() && Xmain.isCH)
        {
            MyFilm.DOText("很久以前是没有文字语言可以进行信息传递的。而现在我们即将进入5G，这比4G多1G的信息传递，必将会是信息传递史上的又一大进步！", 5f).SetEase(Ease.Linear);
        }
        else
        {
            MyFilm.DOText("Long long ago, there is no language to send message, Now we are about to 5G era, it is a great progress!", 5f).SetEase(Ease.Linear);

        }
    }

    void FixedUpdate()
    {
        stime可关闭时间 += Time.deltaTime;
        if (stime可关闭时间 >= 5f)
        {
            if (mouseNum == 1)
            {
                MyFilm.text = string.Empty;
                if (DDLang.IsCN_OR_TW() && Xmain.isCH)
                {
                    MyFilm.DOText("回看信息传递的改变，与人类的发展密不可分。现在你能想起来，人类最初是怎么交流的吗？现在穿过时光隧道，去看一看吧！", 5f).SetEase(Ease.Linear);
                }
                else
                {
                    MyFilm.DOText("This progress is inseparable from the development of mankind, Would you wanna this history? Now take a look, through the time tunnel!", 5f).SetEase(Ease.Linear);
                }
                mouseNum = 2;
                // Resetting the timer gives the second text five full seconds before state 3 can
                // switch scenes.
                stime可关闭时间 = 0f;
            }
            else if (mouseNum == 3)
            {
                asyn.allowSceneActivation = true;
            }
            
        }
    }

    public void isMouseDown()
    {
        if (mouseNum == 0)
        {
            mouseNum = 1;
        }
        else if (mouseNum == 2)
        {
            mouseNum = 3;
        }
    }
}
