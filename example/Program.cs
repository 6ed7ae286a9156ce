// Does the engine's part: builds the scene, calls Start, turns each argument into a click.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Every word clicks the same menu object, so what one click changes stays for the next.
var menu = Scene.Build();
foreach (var word in args)
    Scene.Click(menu, word);

public static class Scene
{
    /// <summary>
    /// Gives back the GameObject rather than the Animator; callers reach the Animator through
    /// GetComponent.
    /// </summary>
    static GameObject Animated(string name) => new GameObject(name).AddComponent<Animator>().gameObject;
    static Button NewButton(string name) => new GameObject(name).AddComponent<Button>();
    public static win1_script Build()
    {
        var m = new GameObject("menu").AddComponent<win1_script>();
        m.logo = Animated("logo");
        m.win1 = Animated("win1");
        m.uperWin = Animated("uperWin");
        m.game1 = Animated("game1");
        m.AboutWin = Animated("AboutWin");
        m.btn = NewButton("start");
        m.homeBut = NewButton("home");
        m.aboutBut = NewButton("about");
        // games[i] is named game(i+1), so index 3 is game4; games needs at least menuBut.Length
        // slots or this throws.
        for (int i = 0; i < m.menuBut.Length; i++)
        {
            m.menuBut[i] = NewButton("menu" + i);
            m.games[i] = new GameObject("game" + (i + 1));
        }
        // The tests look for this child as "code" under the game4 clone.
        new GameObject("code").AddComponent<game4Script>().transform.SetParent(m.games[3].transform);
        m.butSound = new GameObject("butSound").AddComponent<AudioSource>();
        m.soundsBut[0] = new AudioClip { name = "click" };
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        // Sent only after every field above is set, so Start finds them all assigned.
        m.gameObject.SendMessage("Start");
        return m;
    }
    public static void Click(win1_script m, string word)
    {
        // The press is seen only by this Update and comes before any button listener; a word that
        // names no button still makes this press.
        Input.mouseDown = true;
        m.gameObject.SendMessage("Update");
        Input.mouseDown = false;
        // menuBut is searched before the other three, and the first matching name wins; an unknown
        // word gives null, so nothing is invoked.
        m.menuBut.Concat(new[] { m.btn, m.homeBut, m.aboutBut }).FirstOrDefault(b => b.gameObject.name == word)?.onClick.Invoke();
    }
}
