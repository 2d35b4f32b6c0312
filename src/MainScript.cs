/*
 * A single Unity behaviour drives a touch piano. It loads 72 note samples into a native Android
 * sound pool. Each of 24 keys plays from the octave range picked by the Mode preference, and in
 * song mode (Mode 0) any key press replays the next chunk of a chosen song. Song titles and note
 * strings come from the "input" text resource: SetHienBai reads it record by record to fill the
 * menu, and setChonBai reads it to fill BaiChon and reset node for playback. PlayerPrefs holds
 * state shared across methods and sessions: Mode, MenuBai, the no-ads flag, and the counters that
 * decide whether the guide and the Vpop panel appear. AdMob banner, interstitial and
 * rewarded-video calls, an Android share intent and store links handle the rest.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.IO;

public class MainScript : MonoBehaviour {

    /// <summary>
    /// AudioSources on this GameObject, gathered in Start. Only Au[0] is used; it plays before the
    /// Escape, Back, no-ads, share, rate and more-app actions run.
    /// </summary>
    AudioSource[] Au;
    public Button butt1;
    public Button butt2;
    public Button butt3;

    /// <summary>
    /// Two copies of butt1's ColorBlock that differ only in normalColor: grey for trang, white for
    /// vang. ColorBlock is a struct, so assigning one to a button copies it. The white block marks
    /// the selected octave button.
    /// </summary>
    public ColorBlock trang;
    public ColorBlock vang;
    /// <summary>
    /// Panel canvases found by name in Start. They are shown and hidden by toggling Canvas.enabled,
    /// so their GameObjects stay active.
    /// </summary>
    private Canvas canvasChosen1;
    private Canvas canvasButton;

    private Canvas canvasExit;
    private Canvas canvasGuide;
    private Canvas canvasAds;
    private Canvas canvasVpop;

    /// <summary>
    /// Reused within each OnChon handler to point first at TextTone1 and then at TextTone2.
    /// </summary>
    private Text texttone;

    /// <summary>
    /// Cached result of admob.Admob.Instance(), used for init, the banner and the event
    /// subscriptions.
    /// </summary>
    admob.Admob ad;
    /// <summary>
    /// Time.time when ButtonSetting last ran. Together with TGChoToiDa it bounds how long after
    /// ButtonSetting a loaded interstitial may still be shown.
    /// </summary>
    float TgCbShowAd = 0;
    float TGChoToiDa = 0.5f;
    /// <summary>
    /// Set by ButtonSetting only while DaNoAds is 0. It stays true until the first interstitial
    /// onAdLoaded or until Update clears it after TGChoToiDa seconds, and canvasAds stays enabled
    /// while it is true.
    /// </summary>
    bool KtCbShowAd = false;
    /// <summary>
    /// Song id, built by the Bai handlers as MenuBai * 100 + song number. setChonBai matches it
    /// against the id lines of the input resource.
    /// </summary>
    public int BaiChon_Id = 1 ;

    /// <summary>
    /// Chunks of the current song's note string. In Mode 0 each key press plays every character of
    /// BaiChon[node] through PlayPiano.
    /// </summary>
    public string[] BaiChon;

    /// <summary>
    /// Index of the next BaiChon chunk. It wraps back to 0 after the last chunk and is reset to 0
    /// whenever a song is chosen.
    /// </summary>
    private int node;
    /// <summary>
    /// subject and body are the subject line and message text that ShareAndroidText puts into the
    /// share intent.
    /// </summary>
    private string subject = "Piano Troll";
    private string body = "Be a Pianist with Piano Troll https://play.google.com/store/apps/details?id=obvevik.pianotroll or http://itunes.apple.com/app/id1146268396";
    /// <summary>
    /// s holds the 72 sample handles from AndroidNativeAudio.load, with s[i] loaded from file
    /// s(i+1).wav. p stores the return value of the most recent play of each sample at that same
    /// index.
    /// </summary>
    public int[] s;
    public int[] p;
    /// <summary>
    /// Reader over the input resource text. It is recreated at the start of both SetHienBai and
    /// setChonBai, so each scan begins at the first line.
    /// </summary>
    private StringReader tr;
    public string tttt;

    void Awake()
    {
        // Awake runs before this object's Start, so AdMob is initialised and the banner and
        // interstitial handlers are attached before Start shows the banner.
        ad = admob.Admob.Instance();

        ad.bannerEventHandler += onBannerEvent;
        ad.interstitialEventHandler += onInterstitialEvent;
        ad.initAdmob("YOUR_BANNER_AD_UNIT_ID", "YOUR_INTERSTITIAL_AD_UNIT_ID");

        // Rewarded-video events go to AdManager_rewardedVideoEventHandler. A first video is
        // requested here so one may be ready by the first ButtonSetting.
        admob.Admob.Instance().rewardedVideoEventHandler += AdManager_rewardedVideoEventHandler;
       admob.Admob.Instance().loadRewardedVideo("YOUR_REWARDED_AD_UNIT_ID");
    }

    // Use this for initialization
    void Start()
    {

        // The Vpop answer counters start at 0 on first launch, so the comparisons later in Start
        // read real numbers.
        if (!PlayerPrefs.HasKey("SoLanYes"))
        {
            PlayerPrefs.SetInt("SoLanYes", 0);
        }
        if (!PlayerPrefs.HasKey("SoLanNo"))
        {
            PlayerPrefs.SetInt("SoLanNo", 0);
        }
        // The pool is created before loading. The loop loads s1.wav through s72.wav, so s[0] comes
        // from s1.wav and s[71] from s72.wav.
        AndroidNativeAudio.makePool();
        s = new int[72];
        p = new int[72];
        for (int i=0;i<72;i++){
        s[i]=AndroidNativeAudio.load("s"+(i+1).ToString()+".wav");
        }

        // Every launch opens the song menu on page 1, whatever page was chosen last time.
        PlayerPrefs.SetInt("MenuBai", 1);
        if (!PlayerPrefs.HasKey("DaNoAds"))
        {
            PlayerPrefs.SetInt("DaNoAds", 0);
        }
        // The top banner shows only while the no-ads flag is 0. This class only reads DaNoAds, and
        // sets it to 0 when the key is missing.
        if (PlayerPrefs.GetInt("DaNoAds") == 0)
        {
           
            ad.showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0);
        }
        // Keeps the screen from dimming or locking while the piano is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Every panel starts hidden. GameObject.Find only returns active objects, so these
        // canvases must be on active GameObjects in the scene.
        canvasChosen1 = GameObject.Find("CanvasChosen1").GetComponent<Canvas>();
        canvasChosen1.enabled = false;

        canvasButton = GameObject.Find("CanvasButtonChosen").GetComponent<Canvas>();
        canvasButton.enabled = false;

        canvasExit = GameObject.Find("CanvasExit").GetComponent<Canvas>();
        canvasExit.enabled = false;
        

        canvasAds = GameObject.Find("CanvasAds").GetComponent<Canvas>();
        canvasAds.enabled = false;

        canvasVpop = GameObject.Find("CanvasVpop").GetComponent<Canvas>();
        canvasVpop.enabled = false;
        // First launch only: SoLanPlay is created with value 1 and the guide canvas is shown.
        // Afterwards SoLanPlay grows by one each time setChonBai loads a song.
        if (!PlayerPrefs.HasKey("SoLanPlay"))
        {
            PlayerPrefs.SetInt("SoLanPlay",1);
            canvasGuide = GameObject.Find("CanvasGuide").GetComponent<Canvas>();
            canvasGuide.enabled = true;
        }
        // The Vpop panel appears once a song was loaded in an earlier session (SoLanPlay above 1),
        // until the player has answered yes twice or no three times. Example: first launch stores
        // 1, so no panel; after one song SoLanPlay is 2, and the next launch shows it.
        if (PlayerPrefs.GetInt("SoLanPlay") > 1 && PlayerPrefs.GetInt("SoLanYes")<2 && PlayerPrefs.GetInt("SoLanNo") <3)
        {
            
            canvasVpop.enabled = true;
        }

        butt1 = GameObject.Find("ButtonChon1").GetComponent<Button>();
        butt2 = GameObject.Find("ButtonChon2").GetComponent<Button>();
        butt3 = GameObject.Find("ButtonChon3").GetComponent<Button>();

        // Both blocks start from butt1's colours, so the three buttons share every colour except
        // the normal one.
        trang = butt1.colors;
        vang = butt1.colors;
        trang.normalColor = Color.grey;
        vang.normalColor = Color.white;
        // Button 2 is highlighted to match Mode 2, which is written at the end of Start.
        butt1.colors = trang;
        butt2.colors = vang;
        butt3.colors = trang;


        // Au[0] is the first AudioSource component on this object.
        Au = GetComponents<AudioSource>();
        if (!PlayerPrefs.HasKey("Mode"))
        {
            PlayerPrefs.SetInt("Mode", 2);
        }
        // Mode is set to 2 on every launch, overriding any value stored earlier. Octave buttons
        // and song mode therefore always start from the middle range.
        PlayerPrefs.SetInt("Mode", 2);
        }

    /// <summary>
    /// The interstitial is shown only if onAdLoaded arrives while KtCbShowAd is set, which means
    /// within the TGChoToiDa window after ButtonSetting. Clearing the flag at once stops a second
    /// load event from showing another, and hiding canvasAds ends the waiting overlay.
    /// </summary>
    void onInterstitialEvent(string eventName, string msg) {
        Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);
        if (eventName == admob.AdmobEvent.onAdLoaded)
        {
            if (KtCbShowAd)
            {
                admob.Admob.Instance().showInterstitial();
                KtCbShowAd = false;
                canvasAds.enabled = false;
            }
        }
    }

    /// <summary>
    /// Banner events are only logged.
    /// </summary>
    void onBannerEvent(string eventName, string msg) {
        Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);
    }






    /// <summary>
    /// Plays the button sound, then starts the no-ads purchase through IAPManager. The banner and
    /// ad overlay checks in this class read the DaNoAds preference.
    /// </summary>
    public void OnNoAds()
    {
        Au[0].Play();
        IAPManager.Instance.Buynoads();

    }



    // Update is called once per frame
    void Update()
    {
        // Escape, which Unity raises for the Android back key, toggles the exit dialog: it opens
        // the dialog if hidden and closes it if shown.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Au[0].Play();
            if (canvasExit.enabled == false)
            {
                canvasExit.enabled = true;

            }
            else
            {
                canvasExit.enabled = false;
            }
        }
        // Ends the ad waiting window once more than TGChoToiDa seconds have passed since
        // ButtonSetting. Example: ButtonSetting at Time.time 10.0 sets TgCbShowAd to 10.0. At 10.4
        // the left side is 9.9, not above 10.0, so nothing happens. At 10.6 it is 10.1, so the
        // flag clears and canvasAds hides.
        if (KtCbShowAd && (Time.time - TGChoToiDa) > TgCbShowAd)
        {
            KtCbShowAd = false;
            canvasAds.enabled = false;
        }
    }
    /// <summary>
    /// Unlike Escape, the Back button only opens the exit dialog. onNO closes it and onYes quits
    /// the application.
    /// </summary>
    public void OnBack()
    {
        Au[0].Play();
        canvasExit.enabled = true;


    }

    public void onYes()
    {
        Application.Quit();
    }
    public void onNO()
    {
        canvasExit.enabled = false;
    }
    /// <summary>
    /// OnChon1 to OnChon3 pick the octave range. Each highlights its own button, stores Mode 1, 2
    /// or 3, and labels TextTone1 and TextTone2 with C2/C3, C4/C5 or C6/C7.
    /// </summary>
    public void OnChon1()
    {
        butt1.colors = vang;
        butt2.colors = trang;
        butt3.colors = trang;
        PlayerPrefs.SetInt("Mode", 1);
        texttone = GameObject.Find("TextTone1").GetComponent<Text>();
        texttone.text = "C2";
        texttone = GameObject.Find("TextTone2").GetComponent<Text>();
        texttone.text = "C3";
      
    }
    public void OnChon2()
    {
        butt1.colors = trang;
        butt2.colors = vang;
        butt3.colors = trang;
        PlayerPrefs.SetInt("Mode", 2);
        texttone = GameObject.Find("TextTone1").GetComponent<Text>();
        texttone.text = "C4";
        texttone = GameObject.Find("TextTone2").GetComponent<Text>();
        texttone.text = "C5";
       
    }
    public void OnChon3()
    {
        butt1.colors = trang;
        butt2.colors = trang;
        butt3.colors = vang;
        PlayerPrefs.SetInt("Mode", 3);
        texttone = GameObject.Find("TextTone1").GetComponent<Text>();
        texttone.text = "C6";
        texttone = GameObject.Find("TextTone2").GetComponent<Text>();
        texttone.text = "C7";
        
    }


    
    /// <summary>
    /// OnB1 to OnB24 share one shape. In Mode 1, 2 or 3, key n plays sample (n - 1) + 24 * (Mode -
    /// 1), so each mode covers 24 consecutive samples; for example, OnB5 plays s[4], s[28] or
    /// s[52]. Mode is read from PlayerPrefs on every press, so a change from OnChon or setChonBai
    /// takes effect on the next key.
    /// </summary>
    public void OnB1()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            // The play result is stored in p at the sample's index, overwriting the previous value
            // for that sample.
            p[0] = AndroidNativeAudio.play(s[0], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[24] = AndroidNativeAudio.play(s[24], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[48] = AndroidNativeAudio.play(s[48], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            // Song mode: any key plays every note character of the current chunk, in order, within
            // this one call, then advances node. Mode 0 is only set by setChonBai, which fills
            // BaiChon first.
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            // Advancing only while node < Length - 1 keeps node in 0..Length-1. Example with three
            // chunks: successive presses play chunks 0, 1, 2, 0, 1.
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    /// <summary>
    /// Same as OnB1, shifted by one sample: s[1], s[25] or s[49].
    /// </summary>
    public void OnB2()
    {


        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[1] = AndroidNativeAudio.play(s[1], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[25] = AndroidNativeAudio.play(s[25], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[49] = AndroidNativeAudio.play(s[49], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            {
                for (int i = 0; i < BaiChon[node].Length; i++)
                {
                    PlayPiano(BaiChon[node][i]);
                }
                if (node < BaiChon.Length - 1)
                {
                    node++;
                }
                else
                {
                    node = 0;
                }
            }
        }
    }
    public void OnB3()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[2] = AndroidNativeAudio.play(s[2], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[26] = AndroidNativeAudio.play(s[26], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[50] = AndroidNativeAudio.play(s[50], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB4()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[3] = AndroidNativeAudio.play(s[3], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[27] = AndroidNativeAudio.play(s[27], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[51] = AndroidNativeAudio.play(s[51], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB5()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[4] = AndroidNativeAudio.play(s[4], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[28] = AndroidNativeAudio.play(s[28], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[52] = AndroidNativeAudio.play(s[52], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB6()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[5] = AndroidNativeAudio.play(s[5], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[29] = AndroidNativeAudio.play(s[29], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[53] = AndroidNativeAudio.play(s[53], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB7()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[6] = AndroidNativeAudio.play(s[6], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[30] = AndroidNativeAudio.play(s[30], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[54] = AndroidNativeAudio.play(s[54], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }

    public void OnB8()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[7] = AndroidNativeAudio.play(s[7], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[31] = AndroidNativeAudio.play(s[31], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[55] = AndroidNativeAudio.play(s[55], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB9()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[8] = AndroidNativeAudio.play(s[8], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[32] = AndroidNativeAudio.play(s[32], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[56] = AndroidNativeAudio.play(s[56], 1f, -1f);
		}
         else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB10()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[9] = AndroidNativeAudio.play(s[9], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[33] = AndroidNativeAudio.play(s[33], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[57] = AndroidNativeAudio.play(s[57], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB11()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[10] = AndroidNativeAudio.play(s[10], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[34] = AndroidNativeAudio.play(s[34], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[58] = AndroidNativeAudio.play(s[58], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    /// <summary>
    /// Key 12 plays s[11], s[35] or s[59], the last sample of the first half of each 24-sample
    /// range.
    /// </summary>
    public void OnB12()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[11] = AndroidNativeAudio.play(s[11], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[35] = AndroidNativeAudio.play(s[35], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[59] = AndroidNativeAudio.play(s[59], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB13()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[12] = AndroidNativeAudio.play(s[12], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[36] = AndroidNativeAudio.play(s[36], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[60] = AndroidNativeAudio.play(s[60], 1f, -1f);
		}
       else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB14()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[13] = AndroidNativeAudio.play(s[13], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[37] = AndroidNativeAudio.play(s[37], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[61] = AndroidNativeAudio.play(s[61], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB15()
    {
        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[14] = AndroidNativeAudio.play(s[14], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[38] = AndroidNativeAudio.play(s[38], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[62] = AndroidNativeAudio.play(s[62], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    } 
    public void OnB16()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[15] = AndroidNativeAudio.play(s[15], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[39] = AndroidNativeAudio.play(s[39], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[63] = AndroidNativeAudio.play(s[63], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB17()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[16] = AndroidNativeAudio.play(s[16], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[40] = AndroidNativeAudio.play(s[40], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[64] = AndroidNativeAudio.play(s[64], 1f, -1f);
		}
       else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB18()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[17] = AndroidNativeAudio.play(s[17], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[41] = AndroidNativeAudio.play(s[41], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[65] = AndroidNativeAudio.play(s[65], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB19()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[18] = AndroidNativeAudio.play(s[18], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[42] = AndroidNativeAudio.play(s[42], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[66] = AndroidNativeAudio.play(s[66], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB20()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[19] = AndroidNativeAudio.play(s[19], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[43] = AndroidNativeAudio.play(s[43], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[67] = AndroidNativeAudio.play(s[67], 1f, -1f);
		}
       else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB21()
    {
        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[20] = AndroidNativeAudio.play(s[20], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[44] = AndroidNativeAudio.play(s[44], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[68] = AndroidNativeAudio.play(s[68], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB22()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[21] = AndroidNativeAudio.play(s[21], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[45] = AndroidNativeAudio.play(s[45], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[69] = AndroidNativeAudio.play(s[69], 1f, -1f);
		}
       else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    public void OnB23()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[22] = AndroidNativeAudio.play(s[22], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[46] = AndroidNativeAudio.play(s[46], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[70] = AndroidNativeAudio.play(s[70], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }
    /// <summary>
    /// The last key plays s[23], s[47] or s[71], the top sample of each 24-sample range.
    /// </summary>
    public void OnB24()
    {

        if (PlayerPrefs.GetInt("Mode") == 1)
        {
            p[23] = AndroidNativeAudio.play(s[23], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 2)
        {
            p[47] = AndroidNativeAudio.play(s[47], 1f, -1f);
        }
        else if (PlayerPrefs.GetInt("Mode") == 3)
        {
            p[71] = AndroidNativeAudio.play(s[71], 1f, -1f);
		}
        else if (PlayerPrefs.GetInt("Mode") == 0)
        {
            for (int i = 0; i < BaiChon[node].Length; i++)
            {
                PlayPiano(BaiChon[node][i]);
            }
            if (node < BaiChon.Length - 1)
            {
                node++;
            }
            else
            {
                node = 0;
            }
        }
    }

	
    /// <summary>
    /// Maps one note character of a song chunk to a sample. The listed characters cover samples 0
    /// to 62 in order, from '1' up to '?'. Example: '1' plays s[0], 't' plays s[24], '?' plays
    /// s[62]. Any character without a case, such as a space, plays nothing, and samples 63 to 71
    /// can't be reached from a song.
    /// </summary>
    private void PlayPiano(char C)
    {
        switch (C)
        {
            case '1':
                p[0] = AndroidNativeAudio.play(s[0], 1f, -1f);
                break;
            case '!':
                p[1] = AndroidNativeAudio.play(s[1], 1f, -1f);
                break;
            case '2':
                p[2] = AndroidNativeAudio.play(s[2], 1f, -1f);
                break;
            case '@':
                p[3] = AndroidNativeAudio.play(s[3], 1f, -1f);
                break;
            case '3':
                p[4] = AndroidNativeAudio.play(s[4], 1f, -1f);
                break;
            case '4':
                p[5] = AndroidNativeAudio.play(s[5], 1f, -1f);
                break;
            case '$':
                p[6] = AndroidNativeAudio.play(s[6], 1f, -1f);
                break;
            case '5':
                p[7] = AndroidNativeAudio.play(s[7], 1f, -1f);
                break;
            case '%':
                p[8] = AndroidNativeAudio.play(s[8], 1f, -1f);
                break;
            case '6':
                p[9] = AndroidNativeAudio.play(s[9], 1f, -1f);
                break;
            case '^':
                p[10] = AndroidNativeAudio.play(s[10], 1f, -1f);
                break;
            case '7':
                p[11] = AndroidNativeAudio.play(s[11], 1f, -1f);
                break;
            case '8':
                p[12] = AndroidNativeAudio.play(s[12], 1f, -1f);
                break;
            case '*':
                p[13] = AndroidNativeAudio.play(s[13], 1f, -1f);
                break;
            case '9':
                p[14] = AndroidNativeAudio.play(s[14], 1f, -1f);
                break;
            case '(':
                p[15] = AndroidNativeAudio.play(s[15], 1f, -1f);
                break;
            case '0':
                p[16] = AndroidNativeAudio.play(s[16], 1f, -1f);
                break;
            case 'q':
                p[17] = AndroidNativeAudio.play(s[17], 1f, -1f);
                break;
            case 'Q':
                p[18] = AndroidNativeAudio.play(s[18], 1f, -1f);
                break;
            case 'w':
                p[19] = AndroidNativeAudio.play(s[19], 1f, -1f);
                break;
            case 'W':
                p[20] = AndroidNativeAudio.play(s[20], 1f, -1f);
                break;
            case 'e':
                p[21] = AndroidNativeAudio.play(s[21], 1f, -1f);
                break;
            case 'E':
                p[22] = AndroidNativeAudio.play(s[22], 1f, -1f);
                break;
            case 'r':
                p[23] = AndroidNativeAudio.play(s[23], 1f, -1f);
                break;
            // 't' reaches s[24], the same sample OnB1 plays in Mode 2.
            case 't':
                p[24] = AndroidNativeAudio.play(s[24], 1f, -1f);
                break;
            case 'T':
                p[25] = AndroidNativeAudio.play(s[25], 1f, -1f);
                break;
            case 'y':
                p[26] = AndroidNativeAudio.play(s[26], 1f, -1f);
                break;
            case 'Y':
                p[27] = AndroidNativeAudio.play(s[27], 1f, -1f);
                break;
            case 'u':
                p[28] = AndroidNativeAudio.play(s[28], 1f, -1f);
                break;
            case 'i':
                p[29] = AndroidNativeAudio.play(s[29], 1f, -1f);
                break;
            case 'I':
                p[30] = AndroidNativeAudio.play(s[30], 1f, -1f);
                break;
            case 'o':
                p[31] = AndroidNativeAudio.play(s[31], 1f, -1f);
                break;
            case 'O':
                p[32] = AndroidNativeAudio.play(s[32], 1f, -1f);
                break;
            case 'p':
                p[33] = AndroidNativeAudio.play(s[33], 1f, -1f);
                break;
            case 'P':
                p[34] = AndroidNativeAudio.play(s[34], 1f, -1f);
                break;
            case 'a':
                p[35] = AndroidNativeAudio.play(s[35], 1f, -1f);
                break;
            case 's':
                p[36] = AndroidNativeAudio.play(s[36], 1f, -1f);
                break;
            case 'S':
                p[37] = AndroidNativeAudio.play(s[37], 1f, -1f);
                break;
            case 'd':
                p[38] = AndroidNativeAudio.play(s[38], 1f, -1f);
                break;
            case 'D':
                p[39] = AndroidNativeAudio.play(s[39], 1f, -1f);
                break;
            case 'f':
                p[40] = AndroidNativeAudio.play(s[40], 1f, -1f);
                break;
            case 'g':
                p[41] = AndroidNativeAudio.play(s[41], 1f, -1f);
                break;
            case 'G':
                p[42] = AndroidNativeAudio.play(s[42], 1f, -1f);
                break;
            case 'h':
                p[43] = AndroidNativeAudio.play(s[43], 1f, -1f);
                break;
            case 'H':
                p[44] = AndroidNativeAudio.play(s[44], 1f, -1f);
                break;
            case 'j':
                p[45] = AndroidNativeAudio.play(s[45], 1f, -1f);
                break;
            case 'J':
                p[46] = AndroidNativeAudio.play(s[46], 1f, -1f);
                break;
            case 'k':
                p[47] = AndroidNativeAudio.play(s[47], 1f, -1f);
                break;
            case 'l':
                p[48] = AndroidNativeAudio.play(s[48], 1f, -1f);
                break;
            case 'L':
                p[49] = AndroidNativeAudio.play(s[49], 1f, -1f);
                break;
            case 'z':
                p[50] = AndroidNativeAudio.play(s[50], 1f, -1f);
                break;
            case 'Z':
                p[51] = AndroidNativeAudio.play(s[51], 1f, -1f);
                break;
            case 'x':
                p[52] = AndroidNativeAudio.play(s[52], 1f, -1f);
                break;
            case 'c':
                p[53] = AndroidNativeAudio.play(s[53], 1f, -1f);
                break;
            case 'C':
                p[54] = AndroidNativeAudio.play(s[54], 1f, -1f);
                break;
            case 'v':
                p[55] = AndroidNativeAudio.play(s[55], 1f, -1f);
                break;
            case 'V':
                p[56] = AndroidNativeAudio.play(s[56], 1f, -1f);
                break;
            case 'b':
                p[57] = AndroidNativeAudio.play(s[57], 1f, -1f);
                break;
            case 'B':
                p[58] = AndroidNativeAudio.play(s[58], 1f, -1f);
                break;
            case 'n':
                p[59] = AndroidNativeAudio.play(s[59], 1f, -1f);
                break;
            case 'm':
                p[60] = AndroidNativeAudio.play(s[60], 1f, -1f);
                break;
            case 'M':
                p[61] = AndroidNativeAudio.play(s[61], 1f, -1f);
                break;
            // '?' is the highest sample a song chunk can play.
            case '?':
                p[62] = AndroidNativeAudio.play(s[62], 1f, -1f);
                break;

        }
    }
    /// <summary>
    /// Opens the song menu (canvasChosen1 and canvasButton). If no-ads has not been bought, it
    /// first shows the ad overlay, arms KtCbShowAd for onInterstitialEvent and Update, tries the
    /// rewarded video and shows the banner again.
    /// </summary>
    public void ButtonSetting()
    {
        // The time is recorded before the no-ads check, so Update always measures the TGChoToiDa
        // window from the latest call.
        TgCbShowAd = Time.time;
        if (PlayerPrefs.GetInt("DaNoAds") == 0)
        {
            canvasAds.enabled = true;
            KtCbShowAd = true;
            ShowRewardVideo();
            ad.showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0);
            
        }
        canvasChosen1.enabled = true;
        canvasButton.enabled = true;
        
    }

    /// <summary>
    /// Fills the 16 title labels TextB1 to TextB16 for menu page MenuBai from the input resource.
    /// Records there are three lines each: id, title, note data, with id = page * 100 + song
    /// number. The scan looks for the line equal to the page followed by "01" (e.g. "301" for page
    /// 3), then reads sixteen titles in a row.
    /// </summary>
    public void SetHienBai()
    {
        TextAsset file = (TextAsset)Resources.Load("input");
        tr = new StringReader(file.text);
        string Line;
        Line = "00";
        Text textb;
        do
        {
            Line = tr.ReadLine();
            // The comparison is on strings. Page 10 looks for "1001", the same value Bai1Click
            // computes as 10 * 100 + 1.
            if (Line == (PlayerPrefs.GetInt("MenuBai").ToString()+"01"))
            {
                // Exactly sixteen records after the match are read, one per TextB label, in file
                // order.
                for (int j=1; j <= 16; j++)
                {
                    Line = tr.ReadLine();
                    {
                        textb = GameObject.Find("TextB" + j.ToString()).GetComponent<Text>();
                        textb.text = Line;
                        Line = tr.ReadLine();
                        // These two reads skip the current record's data line and the next
                        // record's id line, leaving the reader just before the next title.
                        Line = tr.ReadLine();
                    }
                }
                // Setting Line to null ends the do-while once the page is filled. If no id
                // matches, the loop ends when ReadLine returns null at the end of the text.
                Line = null;
            }
        } while (Line != null);


    }
    /// <summary>
    /// ButtonCh1Click to ButtonCh24Click each store their page number in MenuBai and refresh the
    /// titles. The Bai clicks later read MenuBai to build the song id.
    /// </summary>
    public void ButtonCh1Click()
    {
        PlayerPrefs.SetInt("MenuBai", 1);
        SetHienBai();
    }
    public void ButtonCh2Click()
    {
        PlayerPrefs.SetInt("MenuBai", 2);
        SetHienBai();
    }
    public void ButtonCh3Click()
    {
        PlayerPrefs.SetInt("MenuBai", 3);
        SetHienBai();
    }
    public void ButtonCh4Click()
    {
        PlayerPrefs.SetInt("MenuBai", 4);
        SetHienBai();
    }
    public void ButtonCh5Click()
    {
        PlayerPrefs.SetInt("MenuBai", 5);
        SetHienBai();
    }
    public void ButtonCh6Click()
    {
        PlayerPrefs.SetInt("MenuBai", 6);
        SetHienBai();
    }
    public void ButtonCh7Click()
    {
        PlayerPrefs.SetInt("MenuBai", 7);
        SetHienBai();
    }
    public void ButtonCh8Click()
    {
        PlayerPrefs.SetInt("MenuBai", 8);
        SetHienBai();
    }
    public void ButtonCh9Click()
    {
        PlayerPrefs.SetInt("MenuBai", 9);
        SetHienBai();
    }
    public void ButtonCh10Click()
    {
        PlayerPrefs.SetInt("MenuBai", 10);
        SetHienBai();
    }
    public void ButtonCh11Click()
    {
        PlayerPrefs.SetInt("MenuBai", 11);
        SetHienBai();
    }
    public void ButtonCh12Click()
    {
        PlayerPrefs.SetInt("MenuBai", 12);
        SetHienBai();
    }
    public void ButtonCh13Click()
    {
        PlayerPrefs.SetInt("MenuBai", 13);
        SetHienBai();
    }
    public void ButtonCh14Click()
    {
        PlayerPrefs.SetInt("MenuBai", 14);
        SetHienBai();
    }
    public void ButtonCh15Click()
    {
        PlayerPrefs.SetInt("MenuBai", 15);
        SetHienBai();
    }
    public void ButtonCh16Click()
    {
        PlayerPrefs.SetInt("MenuBai", 16);
        SetHienBai();
    }
    public void ButtonCh17Click()
    {
        PlayerPrefs.SetInt("MenuBai", 17);
        SetHienBai();
    }
    public void ButtonCh18Click()
    {
        PlayerPrefs.SetInt("MenuBai", 18);
        SetHienBai();
    }
    public void ButtonCh19Click()
    {
        PlayerPrefs.SetInt("MenuBai", 19);
        SetHienBai();
    }
    public void ButtonCh20Click()
    {
        PlayerPrefs.SetInt("MenuBai", 20);
        SetHienBai();
    }
    public void ButtonCh21Click()
    {
        PlayerPrefs.SetInt("MenuBai", 21);
        SetHienBai();
    }
    public void ButtonCh22Click()
    {
        PlayerPrefs.SetInt("MenuBai", 22);
        SetHienBai();
    }
    public void ButtonCh23Click()
    {
        PlayerPrefs.SetInt("MenuBai", 23);
        SetHienBai();
    }
    public void ButtonCh24Click()
    {
        PlayerPrefs.SetInt("MenuBai", 24);
        SetHienBai();
    }

    /// <summary>
    /// Loads song BaiChon_Id into BaiChon and switches the key handlers to song mode. It reads
    /// three-line records (id, title, data) until the id equals BaiChon_Id, keeps that data line,
    /// and splits it into chunks.
    /// </summary>
    private void setChonBai()
    {
        TextAsset file = (TextAsset)Resources.Load("input");
        tr = new StringReader(file.text);
        int Songso;
        string Line;
        do
        {
            // Each record's first line must parse as an int. The loop stops only on a matching id,
            // so BaiChon_Id has to be present in the resource.
            Songso = int.Parse(tr.ReadLine());
            tr.ReadLine();
                    Line = tr.ReadLine();
        }
        while (BaiChon_Id != Songso);
        // The chunk count is the number of commas in the data line. Every comma, including one
        // between quotes, starts a chunk.
        Songso = 0;
        for (int i = 0; i < Line.Length; i++)
        {
             if (Line[i] == ',') Songso++;             
        }
        string[] strTemp = new string[Songso];
        Songso = 0;
        // For a comma at i, copying starts at i + 2, skipping the opening quote at i + 1, and runs
        // up to the next '"'. Example: ,"12","34" has commas at 0 and 5, giving chunks "12" and
        // "34".
        for (int i = 0; i < Line.Length; i++)
        {
            int j = i + 2;
            if (Line[i]==',')
            {
                do
                {
                    // strTemp entries start as null. Concatenating a char onto a null string
                    // yields a one-character string, so the entries need no initialisation.
                    strTemp[Songso] = strTemp[Songso] + Line[j];
                    j++;
                } while (Line[j] != '"');
                Songso++;
            }
        }
        BaiChon = strTemp;
        
        // Hides the menu and sets Mode 0 so the key handlers play chunks. It restarts at chunk 0
        // and counts the play toward the Vpop check in Start.
        canvasChosen1.enabled = false;
        canvasButton.enabled = false;
        PlayerPrefs.SetInt("Mode", 0);
        node = 0;
        PlayerPrefs.SetInt("SoLanPlay", PlayerPrefs.GetInt("SoLanPlay") + 1);

    }

    /// <summary>
    /// Bai1Click to Bai16Click build the id as page * 100 + button position. Example: page 3,
    /// button 5 gives 305, matching the record ids SetHienBai listed for that page.
    /// </summary>
    public void Bai1Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai")*100+1);
        setChonBai();

    }
    public void Bai2Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 2);
        setChonBai();
    }
    public void Bai3Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 3);
        setChonBai();
    }
    public void Bai4Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 4);
        setChonBai();
    }
    public void Bai5Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 5);
        setChonBai();
    }
    public void Bai6Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 6);
        setChonBai();
    }
    public void Bai7Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 7);
        setChonBai();
    }
    public void Bai8Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 8);
        setChonBai();
    }
    public void Bai9Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 9);
        setChonBai();
    }
    public void Bai10Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 10);
        setChonBai();
    }
    public void Bai11Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 11);
        setChonBai();
    }
    public void Bai12Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 12);
        setChonBai();
    }
    public void Bai13Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 13);
        setChonBai();
    }
    public void Bai14Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 14);
        setChonBai();
    }
    public void Bai15Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 15);
        setChonBai();
    }
    public void Bai16Click()
    {
        BaiChon_Id = (PlayerPrefs.GetInt("MenuBai") * 100 + 16);
        setChonBai();
    }
    /// <summary>
    /// Plays the button sound, then runs the share coroutine, so the intent is built after the
    /// current frame.
    /// </summary>
    public void ShareClick() {
		Au[0].Play();
		StartCoroutine(ShareAndroidText());
	}
    public void RateClick()
    {
		Au[0].Play();
        Application.OpenURL("market://details?id=obvevik.pianotroll");
    }
    public void MoreClick() {
		Au[0].Play();
	 Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
	}
    public void MoreClick2()
    {
        Au[0].Play();
        Application.OpenURL("market://details?id=obvevik.kpoptiles2");
    }

    /// <summary>
    /// Hides the guide canvas shown on first launch.
    /// </summary>
    public void OKClick()
    {
        canvasGuide.enabled = false;
    }

    public void YesVpop()
    {        
        // Each yes counts toward the two-yes limit Start checks; the store page opens after the
        // count is saved.
        PlayerPrefs.SetInt("SoLanYes", PlayerPrefs.GetInt("SoLanYes") + 1);
        Application.OpenURL("market://details?id=obvevik.vpoppianotiles");
        canvasVpop.enabled = false;
    }
    public void NoVpop()
    {
        canvasVpop.enabled = false;
        // Each no counts toward the three-no limit Start checks.
        PlayerPrefs.SetInt("SoLanNo", PlayerPrefs.GetInt("SoLanNo") + 1);
    }

    /// <summary>
    /// Builds an Android ACTION_SEND intent of type text/plain carrying subject and body. It wraps
    /// the intent in a chooser titled "Share Via" and starts it from Unity's current activity, so
    /// the user picks the target app. AndroidJavaClass works only in an Android player.
    /// </summary>
    IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }

    /// <summary>
    /// Rewarded-video events are only logged; on onRewarded, msg is written to the log.
    /// </summary>
    void AdManager_rewardedVideoEventHandler(string eventName, string msg)
    {
        if (eventName == admob.AdmobEvent.onRewarded)
        {
            Debug.Log("Rewarding player...rewarded count" + msg);
        }

        Debug.Log("Event: " + eventName);
    }

    /// <summary>
    /// Shows the rewarded video if one is loaded, otherwise requests another. A call with nothing
    /// ready shows nothing, and the requested video can only appear on a later call.
    /// </summary>
    public void ShowRewardVideo()
    {
        if (admob.Admob.Instance().isRewardedVideoReady())
        {
            admob.Admob.Instance().showRewardedVideo();
        }
        else
        {
            admob.Admob.Instance().loadRewardedVideo("YOUR_REWARDED_AD_UNIT_ID");
        }
    }

}
