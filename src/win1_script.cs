/*
 * Runs a menu screen built from animated panels. Start caches the Animators and wires up the
 * button clicks. Each handler then sets Animator bools to slide panels in or out and plays a click
 * sound. A menu button stores its index in winNum and creates one of six game prefabs under game1.
 * The home button reverses the panels and destroys that instance once the current animation clip
 * has had time to play. goHome expects an earlier ShowGame1Win call to have set winGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class win1_script : MonoBehaviour
{
    public Button homeBut;
    public Button aboutBut;

    /// <summary>
    /// menuBut and games each expect six inspector-assigned entries, but a button's index does not
    /// pick the game with the same index; ShowGame1Win holds the mapping.
    /// </summary>
    public Button[] menuBut = new Button[6];

    public GameObject logo;
    public GameObject win1, uperWin, game1;
    private Animator logoAnim, winAnim, uperAnim, game1Anim , aboutAnimator;
    
    

    public GameObject AboutWin;
    public GameObject[] games = new GameObject[6];
    public Button btn;
    
    /// <summary>
    /// -1 means no game is open. ShowGame1Win sets it and goHome resets it.
    /// </summary>
    private int winNum = -1;
    private GameObject winGame;
    public AudioSource butSound;
    public AudioClip[] soundsBut = new AudioClip[3];
    void Start()
    {

        logoAnim = logo.GetComponent<Animator>();
        winAnim = win1.GetComponent<Animator>();
        uperAnim = uperWin.GetComponent<Animator>();
        game1Anim = game1.GetComponent<Animator>();
        aboutAnimator = AboutWin.GetComponent<Animator>();
        


        btn.onClick.AddListener(ShowMainWin);


        //bat su kien button o man hinh chinh
        for (int i = 0; i < menuBut.Length; i++)
        {
            // A for loop shares one variable across iterations, so without this copy every
            // listener would read the final value, 6.
            int win = i;
            menuBut[i].onClick.AddListener(() => ShowGame1Win(win));
        }


        //bat su kien home button
        homeBut.onClick.AddListener(goHome);
        aboutBut.onClick.AddListener(showAbout);
    }
    void showAbout()
    {
        // showAbout and hideAbout both drive the same "showSub" bool on the about panel.
        aboutAnimator.SetBool("showSub", true);
    }
    void hideAbout()
    {
        aboutAnimator.SetBool("showSub", false);
    }
    void goHome()
    {
        butSound.clip = soundsBut[0];
        butSound.Play();
        if (winNum == 0)
        {
            Debug.Log("stop ... loop");
           
            // Only index 0 (prefab games[3]) is stopped explicitly, by calling stopGame on the
            // game4Script of its child named "code" before the instance is destroyed.
            winGame.GetComponentInChildren<Transform>().Find("code").GetComponent<game4Script>().stopGame();
                
        }
        if (winNum != -1)
        {
            winNum = -1;
        }
        game1Anim.SetBool("game1Show", false);
        winAnim.SetBool("win1Show", true);
        StartCoroutine(waitSec());
        // The delay is the length of the state playing on game1's layer 0 at the time of the call,
        // so the game stays visible while the panel leaves.
        Object.Destroy(winGame, game1Anim.GetCurrentAnimatorStateInfo(0).length);

    }
    IEnumerator waitSec()
    {
        yield return new WaitForSeconds(1);
    }

    void ShowMainWin()
    {
        logoAnim.SetBool("logoShow", false);
        winAnim.SetBool("win1Show", true);
        uperAnim.SetBool("uperShow", true);
        butSound.clip = soundsBut[0];
        butSound.Play();
    }

    void ShowGame1Win(int x)
    {
        butSound.clip = soundsBut[0];
        butSound.Play();
        winNum = x;
        Debug.Log("" + x);
        // Index to prefab: 5→games[0], 1→games[1], 4→games[2], 0→games[3], 3→games[4], 2→games[5].
        // Any other index creates nothing, but the panel still opens.
        if (winNum==5)
        {
            Debug.Log("load.... new 5");
            winGame = Instantiate(games[0], game1.transform.position, Quaternion.identity);
            // SetParent keeps world position, so the instance stays at game1's position; its local
            // scale is then copied from game1.
            winGame.transform.SetParent(game1.transform);
            winGame.transform.localScale = game1.transform.localScale;

        }
        else if (winNum==1)
        {
            Debug.Log("load.... new 1");
            winGame = Instantiate(games[1], game1.transform.position, Quaternion.identity);
            winGame.transform.SetParent(game1.transform);
            winGame.transform.localScale = game1.transform.localScale;
        }
        else if (winNum==4)
        {
            Debug.Log("load.... new 4");
            winGame = Instantiate(games[2], game1.transform.position, Quaternion.identity);
            winGame.transform.SetParent(game1.transform);
            winGame.transform.localScale = game1.transform.localScale;
        }
        else if (winNum==0)
        {
            Debug.Log("load.... new 0");
            winGame = Instantiate(games[3], game1.transform.position, Quaternion.identity);
            winGame.transform.SetParent(game1.transform);
            winGame.transform.localScale = game1.transform.localScale;
        }
        else if (winNum==3)
        {
            Debug.Log("load.... new 3");
            winGame = Instantiate(games[4], game1.transform.position, Quaternion.identity);
            winGame.transform.SetParent(game1.transform);
            winGame.transform.localScale = game1.transform.localScale;
        }
        else if (winNum == 2)
        {
            Debug.Log("load.... new 2");
            winGame = Instantiate(games[5], game1.transform.position, Quaternion.identity);
            winGame.transform.SetParent(game1.transform);
            winGame.transform.localScale = game1.transform.localScale;
        }


        game1Anim.SetBool("game1Show", true);
        winAnim.SetBool("win1Show", false);

    }

    private void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
        
      
         // Any left press, including one on UI, closes the about panel. A Button's onClick fires
         // on release, so pressing aboutBut still leaves the panel open.
         if (Input.GetMouseButtonDown(0))
        {
            hideAbout();
        }
    }
}
