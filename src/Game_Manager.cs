/*
 * Runs a toy-phone screen: nine keypad buttons play a sound and a number-screen animation chosen
 * by one of three saved keypad modes, and side panels show a random song, an incoming call or a
 * message. All state lives in PlayerPrefs: "phone" holds the mode, "time_call" counts keypad
 * presses (an interstitial ad at 5, a call or message panel once it passes 15), "callmessenger"
 * alternates those two panels, and "count_rate"/"rate" drive a rating panel. Btn_Number also calls
 * Midi_Game.Instance.SetPin, so that singleton must be awake before the keypad is used. Other
 * scripts reach set_rate through the static Instance.
 */
using UnityEngine;
using SDK.Api;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class Game_Manager : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake; Guitar_music, Music_Rock and harp call set_rate through it, so each tap
    /// on those instruments also counts toward the rating prompt.
    /// </summary>
    public static Game_Manager Instance;
    /// <summary>
    /// Created in Start and used only by Btn_Number when the persisted press counter reaches
    /// exactly 5.
    /// </summary>
    InterstitialAdControl interAdControl;

    /// <summary>
    /// Activated on every keypad press before Img_Number's animator plays; time_callmessenger hides
    /// the Img_Number object through Acti_false.
    /// </summary>
    public GameObject img_numbersceen;

   //phone
    public GameObject pn_phone;
    public GameObject pn_music;
    public GameObject pn_call;
    public GameObject pn_messenger;

    public GameObject pn_moregame;

     public Text txt_song;
    public Image img_song;
    /// <summary>
    /// Call_Music indexes this from 0 to 21, so it needs at least 22 sprites in the same order as
    /// the song cases.
    /// </summary>
    public Sprite[] img_songs;

    public Image img_left;
    public Image img_center;
    public Image img_right;

    /// <summary>
    /// Three mode sprites. Start and phone_number rotate them so the center image shows the current
    /// mode's sprite, the right one the next mode's and the left one the previous mode's. In mode
    /// 2, for example, the images are left 0, center 1 and right 2.
    /// </summary>
    public Sprite[] btn_sp;
    /// <summary>
    /// text_btn, animal_btn and note_btn are parallel sets, one per mode. The loops index all three
    /// with the length of one of them, so none may be shorter than text_btn or note_btn.
    /// </summary>
    public GameObject[] text_btn;
    public GameObject[] animal_btn;
    public GameObject[] note_btn;

    /// <summary>
    /// Btn_Number uses entries 0 to 8 (id minus 1), and each entry needs an Animator component.
    /// </summary>
    public GameObject[] btn_number;
    public Image img_call;
    public Image img_messenger;
    public Image messenger;
    public Sprite[] img_animal;
    /// <summary>
    /// 1-based animal pick shared between time_callmessenger, which sets it, and
    /// Messenger/Call_true, which map 1 to 9 onto sounds. It stays 0 until the first call or
    /// message, and 0 plays nothing.
    /// </summary>
    int count_animal;

    public GameObject pannel_rate;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;

    void Awake()
    {
        Instance = this;
        // Each default is written only when its key is missing, so saved progress survives
        // restarts. A fresh install starts in mode 1 with time_call and callmessenger at 1 and
        // both rating values at 0.
        if (!PlayerPrefs.HasKey("rate"))
        {
            PlayerPrefs.SetInt("rate", 0);
        }
         if (!PlayerPrefs.HasKey("count_rate"))
        {
            PlayerPrefs.SetInt("count_rate", 0);
        }
         if (!PlayerPrefs.HasKey("phone"))
        {
            PlayerPrefs.SetInt("phone", 1);
        }
         if (!PlayerPrefs.HasKey("time_call"))
        {
            PlayerPrefs.SetInt("time_call", 1);
        }
         if (!PlayerPrefs.HasKey("callmessenger"))
        {
            PlayerPrefs.SetInt("callmessenger", 1);
        }

    }
    // Use this for initialization
    void Start () {
        interAdControl = new InterstitialAdControl();
        // Stops the clip named "menu1" so it does not overlap the keypad sounds.
        AudioControl.Instance.StopSound("menu1");
        // Every session opens on the phone panel, with the music, message and call panels hidden.
        pn_phone.SetActive(true);
        pn_music.SetActive(false);
        pn_messenger.SetActive(false);
        pn_call.SetActive(false);
        // Mode 1 shows the text buttons, mode 2 the note buttons, and any other saved value
        // (normally 3) the animal buttons. phone_number repeats this same block, so the two must
        // be changed together.
        if (PlayerPrefs.GetInt("phone") == 1)
        {
            img_left.sprite = btn_sp[2];
            img_center.sprite = btn_sp[0];
            img_right.sprite = btn_sp[1];
            for (int i = 0; i < text_btn.Length; i++)
            {
                text_btn[i].SetActive(true);
                animal_btn[i].SetActive(false);
                note_btn[i].SetActive(false);
            }
        }
        else if(PlayerPrefs.GetInt("phone") == 2)
        {
            img_left.sprite = btn_sp[0];
            img_center.sprite = btn_sp[1];
            img_right.sprite = btn_sp[2];
            for (int i = 0; i < note_btn.Length; i++)
            {
                text_btn[i].SetActive(false);
                animal_btn[i].SetActive(false);
                note_btn[i].SetActive(true);
            }
        }
        else
        {
             img_left.sprite = btn_sp[1];
            img_center.sprite = btn_sp[2];
            img_right.sprite = btn_sp[0];
             for (int i = 0; i < note_btn.Length; i++)
            {
                text_btn[i].SetActive(false);
                animal_btn[i].SetActive(true);
                note_btn[i].SetActive(false);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void set_rate()
    {
        // count_rate only grows here, once per call.
        PlayerPrefs.SetInt("count_rate",PlayerPrefs.GetInt("count_rate")+1); 
        // Once 100 calls are reached, every later call reactivates the panel until click_5star
        // sets "rate" to 1. Closing the panel any other way does not stop it from reappearing.
        if( PlayerPrefs.GetInt("count_rate") >=100 && PlayerPrefs.GetInt("rate") == 0)
        {
            pannel_rate.SetActive(true);
        }
    }
    /// <summary>
    /// Handles keypad button id 1 to 9. It counts the press for rating, lets SetPin drain the
    /// battery if its interval has passed, plays the mode's sound and animation, then advances
    /// time_call. Any other id skips the switch but still counts.
    /// </summary>
    public void Btn_Number(int id)
    {
        set_rate();
        Midi_Game.Instance.SetPin();
        switch (id)
        {
            // Each case follows one pattern for button id n. Mode 1 plays sound and animation "n".
            // Mode 2 plays sound "music"+n with animation "note"+n. Mode 3 uses one clip name for
            // both, and that name is the same one Messenger and Call_true use for count_animal n.
            case 1:
                // Only ever set to true here, so the button animation stays enabled once it has
                // been pressed.
                btn_number[0].GetComponent<Animator>().enabled = true;
                if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("1");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("1");
                    Debug.Log(11111);
                }
                 else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music1");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note1");
                }
                else
                {
                    AudioControl.Instance.OpenSound("bo");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("bo");
                }
                break;
            case 2:
                btn_number[1].GetComponent<Animator>().enabled = true;
                   if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("2");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("2");
                }
                 else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music2");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note2");
                }
                else
                {
                    AudioControl.Instance.OpenSound("cho");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("cho");
                }
                break;
            case 3:
                btn_number[2].GetComponent<Animator>().enabled = true;
                if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("3");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("3");
                }
                 else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music3");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note3");
                }
                 else
                {
                    AudioControl.Instance.OpenSound("cu");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("cu");
                }
                break;
            case 4:
                btn_number[3].GetComponent<Animator>().enabled = true;
                if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("4");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("4");
                }
                  else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music4");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note4");
                }
                 else
                {
                    AudioControl.Instance.OpenSound("de");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("de");
                }
                break;
            case 5:
                btn_number[4].GetComponent<Animator>().enabled = true;
                 if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("5");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("5");
                }
                 else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music5");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note5");
                }
                 else
                {
                    AudioControl.Instance.OpenSound("ech");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("ech");
                }
                break;
            case 6:
                btn_number[5].GetComponent<Animator>().enabled = true;
                if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("6");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("6");
                }
                 else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music6");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note6");
                }
                else
                {
                    AudioControl.Instance.OpenSound("ga");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("ga");
                }
                break;
            case 7:
                btn_number[6].GetComponent<Animator>().enabled = true;
                if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("7");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("7");
                }
                  else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music7");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note7");
                }
                 else
                {
                    AudioControl.Instance.OpenSound("meo");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("meo");
                }
                break;
            case 8:
                btn_number[7].GetComponent<Animator>().enabled = true;
                if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("8");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("8");
                }
                 else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music8");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note8");
                }
                else
                {
                    AudioControl.Instance.OpenSound("soc");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("soc");
                }
                break;
            case 9:
                btn_number[8].GetComponent<Animator>().enabled = true;
                if (PlayerPrefs.GetInt("phone") == 1)
                {
                    AudioControl.Instance.OpenSound("9");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("9");
                }
                 else if (PlayerPrefs.GetInt("phone") == 2)
                {
                    AudioControl.Instance.OpenSound("music9");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("note9");
                }
                else
                {
                    AudioControl.Instance.OpenSound("vit");
                    img_numbersceen.SetActive(true);
                    Img_Number.Instace.img_ani.Play("vit");
                }
                break;
        }
        // time_call is persisted, so the count spans sessions. From its start value of 1, the 4th
        // press makes it 5 and shows the ad. The 15th press makes it 16, which opens a call or
        // message and resets it to 1. The else means the ad check runs only while the count is 15
        // or less.
        PlayerPrefs.SetInt("time_call",PlayerPrefs.GetInt("time_call")+1);
        if(PlayerPrefs.GetInt("time_call") > 15)
        {
            time_callmessenger();
        }
        else  if (PlayerPrefs.GetInt("time_call") == 5)
        {
            interAdControl.loadAndShowAds("game_over");
        }
    }
    /// <summary>
    /// Opens pn_moregame, silences everything, then shows the call panel when callmessenger is 1
    /// and the message panel otherwise. It picks a random animal for whichever panel is shown.
    /// </summary>
    public void time_callmessenger()
    {
        pn_moregame.SetActive(true);
        AudioControl.Instance.StopAllSound();
        if(PlayerPrefs.GetInt("callmessenger") == 1)
        {
            // Unity's integer Random.Range excludes its upper bound, so count_animal falls in 1 to
            // Length-1, and the sprite index below subtracts 1 to make it 0-based.
            count_animal = Random.Range(1,img_animal.Length);
            img_call.sprite = img_animal[count_animal -1];
            // Hides the number screen so a leftover keypad animation does not show under the call
            // panel.
            Img_Number.Instace.Acti_false();
            pn_phone.SetActive(false);
            pn_music.SetActive(false);
            pn_messenger.SetActive(false);
            pn_call.SetActive(true);
            AudioControl.Instance.OpenSound("call");
            // Resetting to 1 means the next call or message needs another 15 keypad presses.
            PlayerPrefs.SetInt("time_call",1);
        }
        else
        {
            count_animal = Random.Range(1,img_animal.Length);
            img_messenger.sprite = img_animal[count_animal -1];
            Img_Number.Instace.Acti_false();
            Img_Number.Instace.Acti_false();
            pn_phone.SetActive(false);
            pn_music.SetActive(false);
            pn_messenger.SetActive(true);
            pn_call.SetActive(false);
            AudioControl.Instance.OpenSound("messenger");
            PlayerPrefs.SetInt("time_call",1);
        }
        // Alternates 1 and 2. After a call the value becomes 2 (message next), and after a message
        // it becomes 3, which wraps back to 1.
        PlayerPrefs.SetInt("callmessenger",PlayerPrefs.GetInt("callmessenger") +1);
        if(PlayerPrefs.GetInt("callmessenger")>2)
        {
            PlayerPrefs.SetInt("callmessenger",1);
        }
    }
    /// <summary>
    /// Cycles the saved mode 1 to 2 to 3 to 1, then redraws the mode sprites and button sets the
    /// same way Start does. The new mode is kept for later sessions.
    /// </summary>
    public void phone_number()
    {
        PlayerPrefs.SetInt("phone",PlayerPrefs.GetInt("phone")+1);
        if(PlayerPrefs.GetInt("phone") >3)
        {
            PlayerPrefs.SetInt("phone",1);
        }
        if (PlayerPrefs.GetInt("phone") == 1)
        {
            img_left.sprite = btn_sp[2];
            img_center.sprite = btn_sp[0];
            img_right.sprite = btn_sp[1];
            for (int i = 0; i < text_btn.Length; i++)
            {
                text_btn[i].SetActive(true);
                animal_btn[i].SetActive(false);
                note_btn[i].SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("phone") == 2)
        {
            img_left.sprite = btn_sp[0];
            img_center.sprite = btn_sp[1];
            img_right.sprite = btn_sp[2];
            for (int i = 0; i < note_btn.Length; i++)
            {
                text_btn[i].SetActive(false);
                animal_btn[i].SetActive(false);
                note_btn[i].SetActive(true);
            }
        }
        else
        {
            img_left.sprite = btn_sp[1];
            img_center.sprite = btn_sp[2];
            img_right.sprite = btn_sp[0];
            for (int i = 0; i < note_btn.Length; i++)
            {
                text_btn[i].SetActive(false);
                animal_btn[i].SetActive(true);
                note_btn[i].SetActive(false);
            }
        }

    }
    public void Call_Music()
    {
        set_rate();
        // Leaves the call or message overlay and the phone panel, and switches to the music panel.
        pn_moregame.SetActive(false);
        pn_phone.SetActive(false);
        pn_music.SetActive(true);
        // The integer overload returns 1 to 22 inclusive, so every draw hits one case. For
        // example, 9 plays its clip, sets its title and uses img_songs[8].
        int count = Random.Range(1,23);
        switch (count)
        {
            case 1:
            AudioControl.Instance.OpenSound("baa_baa_black_sheep");
            txt_song.text = "咩咩黑山羊";
            img_song.sprite = img_songs[0];
            break;
            case 2:
            AudioControl.Instance.OpenSound("crooked_man");
             txt_song.text = "弯腰的老爷爷";
            img_song.sprite = img_songs[1];
            break;
            case 3:
            AudioControl.Instance.OpenSound("five_little_ducks");
            txt_song.text = "5只小鸭子";
            img_song.sprite = img_songs[2];
            break;
            case 4:
            AudioControl.Instance.OpenSound("grand_old_duke");
            txt_song.text = "大公爵";
            img_song.sprite = img_songs[3];
            break;
            case 5:
            AudioControl.Instance.OpenSound("hickory_dickory_dock");
              txt_song.text = "滴答滴答钟声响";
            img_song.sprite = img_songs[4];
            break;
            case 6:
            AudioControl.Instance.OpenSound("if_you_are_happy");
             txt_song.text = "你快乐吗？";
            img_song.sprite = img_songs[5];
            break;
            case 7:
            AudioControl.Instance.OpenSound("incy_wincy_spider");
            txt_song.text = "在秋天的蜘蛛";
            img_song.sprite = img_songs[6];
            break;
            case 8:
            AudioControl.Instance.OpenSound("jack_and_jill");
             txt_song.text = "杰克和吉尔";
            img_song.sprite = img_songs[7];
            break;
            case 9:
            AudioControl.Instance.OpenSound("london_bridget");
             txt_song.text = "伦敦桥要塌了";
            img_song.sprite = img_songs[8];
            break;
            case 10:
            AudioControl.Instance.OpenSound("where_has_my_dog_gone");
            txt_song.text = "我的小狗去哪里了";
            img_song.sprite = img_songs[9];
            break;
            case 11:
            AudioControl.Instance.OpenSound("old_macdonald");
              txt_song.text = "老麦克唐纳";
            img_song.sprite = img_songs[10];
            break;
            case 12:
            AudioControl.Instance.OpenSound("porridge_hot");
             txt_song.text = "玉米粥很烫";
            img_song.sprite = img_songs[11];
            break;
            case 13:
            AudioControl.Instance.OpenSound("ride_a_cock_horse_to_course");
             txt_song.text = "白马王子与公主";
            img_song.sprite = img_songs[12];
            break;
            case 14:
            AudioControl.Instance.OpenSound("ring_a_ring_of_roses");
             txt_song.text = "一起去春游";
            img_song.sprite = img_songs[13];
            break;
            case 15:
            AudioControl.Instance.OpenSound("round_and_round_the_garden");
             txt_song.text = "围绕着花园";
            img_song.sprite = img_songs[14];
            break;
            case 16:
            AudioControl.Instance.OpenSound("row_row_your_boat");
             txt_song.text = "划呀划小船";
            img_song.sprite = img_songs[15];
            break;
            case 17:
            AudioControl.Instance.OpenSound("im_a_little_teapot");
             txt_song.text = "我是个小小茶壶";
            img_song.sprite = img_songs[16];
            break;
            case 18:
            AudioControl.Instance.OpenSound("this_old_man");
             txt_song.text = "这是个老爷爷";
            img_song.sprite = img_songs[17];
            break;
            case 19:
            AudioControl.Instance.OpenSound("three_blind_mice");
             txt_song.text = "三只小老鼠";
            img_song.sprite = img_songs[18];
            break;
            case 20:
            AudioControl.Instance.OpenSound("tom_the_pipers_son");
             txt_song.text = "吹笛子的汤姆";
            img_song.sprite = img_songs[19];
            break;
            case 21:
            AudioControl.Instance.OpenSound("wheels_on_the_bus");
            txt_song.text = "在汽车上的轮子";
            img_song.sprite = img_songs[20];
            break;
            case 22:
            AudioControl.Instance.OpenSound("yankee_doodle");
             txt_song.text = "好看的涂鸦";
            img_song.sprite = img_songs[21];
            break;
        }
    }
    /// <summary>
    /// Returns to the phone panel from any other panel, stops all audio and plays "MessengerOff" on
    /// the message image. It also gives SetPin a chance to drain the battery.
    /// </summary>
    public void  Back_Phone()
    {
         pn_moregame.SetActive(false);
        Midi_Game.Instance.SetPin();
        pn_phone.SetActive(true);
        pn_music.SetActive(false);
        pn_messenger.SetActive(false);
        pn_call.SetActive(false);
        AudioControl.Instance.StopAllSound();
        messenger.GetComponent<Animator>().Play("MessengerOff");
    }
    /// <summary>
    /// Message-panel handler. It stops the "messenger" ringtone and then plays the sound for the
    /// animal that time_callmessenger picked; count_animal outside 1 to 9 plays nothing.
    /// </summary>
    public void Messenger()
    {
         AudioControl.Instance.StopSound("messenger");
        messenger.GetComponent<Animator>().Play("Messenger");
        switch(count_animal)
        {
            case 1:
            AudioControl.Instance.OpenSound("bo");
            break;
             case 2:
            AudioControl.Instance.OpenSound("cho");
            break;
             case 3:
            AudioControl.Instance.OpenSound("cu");
            break;
             case 4:
            AudioControl.Instance.OpenSound("de");
            break;
             case 5:
            AudioControl.Instance.OpenSound("ech");
            break;
             case 6:
            AudioControl.Instance.OpenSound("ga");
            break;
             case 7:
            AudioControl.Instance.OpenSound("meo");
            break;
             case 8:
            AudioControl.Instance.OpenSound("soc");
            break;
             case 9:
            AudioControl.Instance.OpenSound("vit");
            break;
        }
    }
    /// <summary>
    /// Call-panel counterpart of Messenger. It stops the "call" ringtone and plays the same
    /// count_animal sound mapping.
    /// </summary>
    public void Call_true()
    {
        AudioControl.Instance.StopSound("call");
        switch(count_animal)
        {
            case 1:
            AudioControl.Instance.OpenSound("bo");
            break;
             case 2:
            AudioControl.Instance.OpenSound("cho");
            break;
             case 3:
            AudioControl.Instance.OpenSound("cu");
            break;
             case 4:
            AudioControl.Instance.OpenSound("de");
            break;
             case 5:
            AudioControl.Instance.OpenSound("ech");
            break;
             case 6:
            AudioControl.Instance.OpenSound("ga");
            break;
             case 7:
            AudioControl.Instance.OpenSound("meo");
            break;
             case 8:
            AudioControl.Instance.OpenSound("soc");
            break;
             case 9:
            AudioControl.Instance.OpenSound("vit");
            break;
        }
    }
    public void Scene_Menu()
    {
        // Loading by name requires a scene called "Menu" in the build's scene list.
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// Star handlers are cumulative: choosing n stars activates stars 1 to n. The 1 to 4 star
    /// handlers only light stars and leave "rate" at 0, so set_rate keeps reopening the panel.
    /// </summary>
    public void click_1star()
    {
        star1.SetActive(true);
    }
     public void click_2start()
    {
          star1.SetActive(true);
          star2.SetActive(true);
    }     
     public void click_3start()
    {
          star1.SetActive(true);
          star2.SetActive(true);
          star3.SetActive(true);
    }
     public void click_4star()
            {
            star1.SetActive(true);
          star2.SetActive(true);
          star3.SetActive(true);
          star4.SetActive(true);
            }
     public void click_5star()
            {
            star1.SetActive(true);
          star2.SetActive(true);
          star3.SetActive(true);
          star4.SetActive(true);
           star5.SetActive(true);
           // Setting "rate" to 1 is what stops set_rate from showing the panel again.
           PlayerPrefs.SetInt("rate",1);
           ConstantSdk.sdkControl.RateGame();
           pannel_rate.SetActive(false);

            }
}
