/*
 * Draws the main menu with immediate-mode GUI laid out for 800x480 and scaled to the screen, shows
 * the stored high score, and handles play, rate, more-apps and sound-toggle buttons. The static
 * isPlayingBtn works as a mute flag: when true, both click and background sound stay silent. The
 * "music" preference is written as its inverse, 1 for sound on. Pressing play sets sceneChange so
 * a loading box covers the menu.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuScene : MonoBehaviour
{
    private float originalWidth;

    private float originalHeight;

    private Vector3 scale;

    [NonSerialized]
    public static bool isPlayingBtn = false;

    public GUISkin mySkin;

    public GUISkin LoadingSkin;

    [NonSerialized]
    public static int sceneChange = 0;

    public AudioClip clickSoundClip;

    public AudioSource clickSound;

    public bool click;

    public AudioClip bgSoundClip;

    public AudioSource bgSound;

    public MenuScene()
    {
        // 800x480 is the layout space every GUI rect uses; OnGUI scales it to the real screen.
        this.originalWidth = 800f;
        this.originalHeight = 480f;
    }

    public virtual void Start()
    {
        // Reset so the loading overlay is hidden whenever the menu starts again.
        sceneChange = 0;
        playBackGroundSound();
        if (!isPlayingBtn)
        {PlayerPrefs.SetInt("music", 1);}
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // Example: a 1600x960 screen gives scale (2,2,1), so the 800-wide box fills the full
        // width.
        this.scale.x = Screen.width / this.originalWidth;
        this.scale.y = Screen.height / this.originalHeight;
        this.scale.z = 1;
        // Saved so the scaling applies only to this menu and is restored at the end.
        Matrix4x4 matrix = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
        GUI.skin = this.mySkin;
        GUI.Box(new Rect(0, 0, this.originalWidth, this.originalHeight), string.Empty);
        GUI.Label(new Rect(4, 70, 376, 106), string.Empty, GUI.skin.GetStyle("LabelLogo"));
        if (GUI.Button(new Rect(15, 375, 191, 53), string.Empty))
        {
            this.playClickSound();
            Application.LoadLevel("GameScene");
            // Set in the same pass, so the loading box below is drawn right after the click.
            sceneChange = 1;
        }

        if (GUI.Button(new Rect(595, 375, 194, 56), string.Empty, GUI.skin.GetStyle("RateButton")))
        {
            this.playClickSound();
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sprintgame");
        }

        if (GUI.Button(new Rect(15, 415, 196, 52), string.Empty, GUI.skin.GetStyle("MoreButton")))
        {
            this.playClickSound();
            if (Application.platform == RuntimePlatform.Android)
            {
                Chartboost.CBBinding.showMoreApps();
            }
        }

        // Concatenating with an empty string turns the stored high score (0 if unset) into label
        // text.
        GUI.Label(new Rect(675, 38, 461, 66), string.Empty + PlayerPrefs.GetInt("highscore"));
        // Toggle returns its new state, and the branches act only when it differs from the flag,
        // so sound and preference changes happen once per flip.
        if (GUI.Toggle(new Rect(595, 415, 198, 53), isPlayingBtn, string.Empty))
        {
            if (!isPlayingBtn)
            {
                // The click plays before the flag is set, so muting is heard; unmuting stays
                // silent because the flag is still true at that call.
                this.playClickSound();
                PlayerPrefs.SetInt("music", 0);
                isPlayingBtn = true;
                this.playBackGroundSound();
            }
        }
        else
        {
            if (isPlayingBtn)
            {
                this.playClickSound();
                PlayerPrefs.SetInt("music", 1);
                isPlayingBtn = false;
                this.playBackGroundSound();
            }
        }

        if (sceneChange == 1)
        {
            GUI.skin = this.LoadingSkin;
            GUI.Box(new Rect(0, 0, this.originalWidth, this.originalHeight), string.Empty);
        }

        GUI.matrix = matrix;
    }

    public virtual void playClickSound()
    {
        if (!isPlayingBtn)
        {
            AudioSource.PlayClipAtPoint(this.clickSoundClip, Camera.main.transform.position);
        }
    }

    public virtual void playBackGroundSound()
    {
        // Adds an AudioSource on first use if none was assigned; later calls reuse it.
        if (this.bgSound == null)
        {
            this.bgSound = (AudioSource)this.gameObject.AddComponent(typeof (AudioSource));
        }

        this.bgSound.loop = true;
        this.bgSound.clip = this.bgSoundClip;
        // Runs on each toggle change, either starting the looping clip or stopping it.
        if (!isPlayingBtn)
        {
            this.bgSound.Play();
        }
        else
        {
            this.bgSound.Stop();
        }
    }
}
