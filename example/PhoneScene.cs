/*
 * Builds the phone scene's objects in code, each with placeholder sprites, clips and components,
 * and keeps them in one list. Start and Frame then send the event functions to every active object
 * in that list. Type turns a typed line into one call or key press, runs one frame and clears the
 * key, so a pressed key lasts exactly one frame. Only objects made with Add are in the list, so
 * only they can be found, typed at or sent events.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the phone scene: builds its objects as the scene file would, with
/// blank placeholder art, runs the event functions and passes typed commands to the handlers that
/// the buttons call.
/// </summary>
public class PhoneScene {
    /// <summary>
    /// These names serve both as sound clip names and, in the same order, as sprite names for
    /// img_songs, so rhyme i and picture i share an index.
    /// </summary>
    public static readonly string[] Rhymes = {
        "baa_baa_black_sheep", "crooked_man", "five_little_ducks", "grand_old_duke", "hickory_dickory_dock",
        "if_you_are_happy", "incy_wincy_spider", "jack_and_jill", "london_bridget", "where_has_my_dog_gone",
        "old_macdonald", "porridge_hot", "ride_a_cock_horse_to_course", "ring_a_ring_of_roses",
        "round_and_round_the_garden", "row_row_your_boat", "im_a_little_teapot", "this_old_man",
        "three_blind_mice", "tom_the_pipers_son", "wheels_on_the_bus", "yankee_doodle" };

    /// <summary>
    /// The animal pictures; the first nine have voices of the same name.
    /// </summary>
    public static readonly string[] Animals = { "bo", "cho", "cu", "de", "ech", "ga", "meo", "soc", "vit", "heo" };

    /// <summary>
    /// Sets how many image buttons, game panels and music buttons Midi_Game gets.
    /// </summary>
    public const int Games = 4;
    /// <summary>
    /// Sets how many clips each song button holds; they are named song{id}_1 up to song{id}_3.
    /// </summary>
    public const int SongClips = 3;

    /// <summary>
    /// Holds every object made with Add, in creation order; Find, Send and Call search only this
    /// list.
    /// </summary>
    public readonly List<GameObject> objects = new List<GameObject>();

    public PhoneScene()
    {
        // Set before any component runs, since AndroidJavaObject answers getPackageName with this
        // value.
        Application.identifier = "baby.phone";

        List<string> sounds = new List<string>();
        // Adds three sounds per pass; for example, i = 1 adds "1", "music1" and Animals[0], so
        // only the first nine animals get a voice.
        for (int i = 1; i <= 9; i++)
        {
            sounds.Add(i.ToString());
            sounds.Add("music" + i);
            sounds.Add(Animals[i - 1]);
        }
        sounds.AddRange(new[] { "call", "messenger", "menu1" });
        sounds.AddRange(Rhymes);
        AudioControl audio = Add("AudioControl").AddComponent<AudioControl>();
        // Each sound gets its own object named after its clip, made with new rather than Add, so
        // these objects get no event functions and cannot be typed at. AudioControl finds a sound
        // by clip name, and the first match wins.
        audio.sounds = sounds.ConvertAll(s => Sound(new GameObject(s), s)).ToArray();
        // SetParent keeps world scale; the parent's scale is 1, so each local scale stays 1.
        Array.ForEach(audio.sounds, s => s.transform.SetParent(audio.transform));

        GameObject numberScreen = Add("img_numbersceen");
        numberScreen.AddComponent<Img_Number>().img_ani = numberScreen.AddComponent<Animator>();

        Game_Manager game = Add("Game_Manager").AddComponent<Game_Manager>();
        game.img_numbersceen = numberScreen;
        game.pn_phone = Add("pn_phone");
        game.pn_music = Add("pn_music");
        game.pn_call = Add("pn_call");
        game.pn_messenger = Add("pn_messenger");
        game.pn_moregame = Add("pn_moregame");
        game.txt_song = Add("txt_song").AddComponent<Text>();
        game.img_song = Add("img_song").AddComponent<Image>();
        game.img_songs = Array.ConvertAll(Rhymes, Art);
        game.img_left = Add("img_left").AddComponent<Image>();
        game.img_center = Add("img_center").AddComponent<Image>();
        game.img_right = Add("img_right").AddComponent<Image>();
        // The order is number, note, animal.
        game.btn_sp = Array.ConvertAll(new[] { "mode_number", "mode_note", "mode_animal" }, Art);
        game.text_btn = Many("text_btn", 9);
        game.animal_btn = Many("animal_btn", 9);
        game.note_btn = Many("note_btn", 9);
        game.btn_number = Many("btn_number", 9);
        // The number buttons start with their animators disabled.
        Array.ForEach(game.btn_number, b => b.AddComponent<Animator>().enabled = false);
        game.img_call = Add("img_call").AddComponent<Image>();
        game.img_messenger = Add("img_messenger").AddComponent<Image>();
        game.messenger = Add("messenger").AddComponent<Image>();
        game.messenger.gameObject.AddComponent<Animator>();
        game.img_animal = Array.ConvertAll(Animals, Art);
        // These start hidden, and Send skips them until something calls SetActive(true).
        game.pannel_rate = Add("pannel_rate", false);
        game.star1 = Add("star1", false);
        game.star2 = Add("star2", false);
        game.star3 = Add("star3", false);
        game.star4 = Add("star4", false);
        game.star5 = Add("star5", false);

        Midi_Game midi = Add("Midi_Game").AddComponent<Midi_Game>();
        midi.pn_minigame = Add("pn_minigame", false);
        midi.img_button = Many("img_button", Games);
        midi.pn_game = Many("pn_game", Games);
        midi.btn_mussic = Many("btn_mussic", Games);
        midi.partical1 = Add("partical1");
        midi.partical2 = Add("partical2");
        midi.img_pin = Array.ConvertAll(Many("img_pin", 5), p => p.AddComponent<Image>());
        midi.popup_hetpin = Add("popup_hetpin", false);
        // Send checks only each object's own activeSelf, so txt_hetpin still gets the event
        // functions while its hidden parent does not.
        Add("txt_hetpin").AddComponent<Text>().transform.SetParent(midi.popup_hetpin.transform);

        Instrument<Guitar_music>("guitar", "guitar_parent");
        Instrument<harp>("harp", "harp_parent");
        // The rock instrument fills a field of the same name, harp_parent, on Music_Rock.
        Instrument<Music_Rock>("rock", "harp_parent");

        // Builds song1 to song4, each with its own AudioSource. Set reaches fields that Music_Song
        // may keep private.
        for (int id = 1; id <= 4; id++)
        {
            GameObject button = Add("song" + id);
            button.AddComponent<Image>();
            button.AddComponent<AudioSource>();
            Music_Song song = button.AddComponent<Music_Song>();
            Set(song, "id", id);
            AudioClip[] clips = new AudioClip[SongClips];
            for (int n = 0; n < clips.Length; n++)
            {
                clips[n] = new AudioClip { name = "song" + id + "_" + (n + 1) };
            }
            Set(song, "music_song", clips);
            Set(song, "tap_on", Art("tap_on"));
            Set(song, "tap_off", Art("tap_off"));
            // Adds the particle object as a separate top-level object, not as a child of the
            // button.
            song.partical = Add("song" + id + "_partical");
        }

        Add("more_game").AddComponent<more_game>();

        DemoScript demo = Add("DemoScript").AddComponent<DemoScript>();
        demo.btn_mg1 = MoreGameButton("btn_mg1");
        demo.btn_mg2 = MoreGameButton("btn_mg2");
        demo.btn_mg3 = MoreGameButton("btn_mg3");
    }

    /// <summary>
    /// Returns the first object added with that name, or null; with duplicate names, later objects
    /// are never found.
    /// </summary>
    public GameObject Find(string name)
    {
        return objects.Find(o => o.name == name);
    }

    /// <summary>
    /// Awake on every object, then OnEnable, then Start, as Unity does when the scene loads.
    /// </summary>
    public void Start()
    {
        // Each message reaches all active objects before the next message starts, so every Awake
        // runs before any OnEnable.
        Send("Awake");
        Send("OnEnable");
        Send("Start");
    }

    /// <summary>
    /// One frame: Update on every active object.
    /// </summary>
    public void Frame()
    {
        Send("Update");
    }

    /// <summary>
    /// Runs one typed line, "OBJECT METHOD [ARG]" or "key KEYCODE", then one frame. Answers an
    /// error for an unknown object, method or key, else null.
    /// </summary>
    public string Type(string line)
    {
        // Splits into at most three words, and the third keeps the rest of the line; "obj SetName
        // a b" gives the argument "a b".
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        // A line with fewer than two words does nothing but still advances one frame.
        string error = words.Length < 2 ? null : words[0] == "key" ? Press(words[1]) : Call(words);
        Frame();
        Input.keyDown = KeyCode.None;
        return error;
    }

    string Press(string key)
    {
        KeyCode code;
        // Key names must match an enum member's name, as in "Escape".
        if (!Enum.TryParse(key, out code))
        {
            return "Unknown key " + key;
        }
        Input.keyDown = code;
        return null;
    }

    string Call(string[] words)
    {
        GameObject target = Find(words[0]);
        if (target == null)
        {
            return "Unknown object " + words[0];
        }
        // Searches only MonoBehaviour components, in the order they were added, and only public
        // methods. The first method whose name and parameter count match is invoked; a third word
        // therefore selects only one-parameter methods.
        foreach (Component component in target.GetComponents<MonoBehaviour>())
        {
            foreach (MethodInfo method in component.GetType().GetMethods())
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.Name == words[1] && parameters.Length == words.Length - 2)
                {
                    // ChangeType converts the text to the parameter's type; text that does not
                    // convert throws here, rather than returning an error message.
                    object[] args = parameters.Length == 0 ? null
                        : new[] { Convert.ChangeType(words[2], parameters[0].ParameterType) };
                    method.Invoke(component, args);
                    return null;
                }
            }
        }
        return "Unknown method " + words[1] + " on " + words[0];
    }

    void Send(string message)
    {
        // Loops over a copy, so objects a handler adds during this pass are not reached until the
        // next message.
        foreach (GameObject o in objects.ToArray())
        {
            // Checked at each send, so an object that a handler hides during Awake misses OnEnable
            // and Start.
            if (o.activeSelf)
            {
                o.SendMessage(message);
            }
        }
    }

    GameObject Add(string name, bool active = true)
    {
        GameObject o = new GameObject(name);
        // A new object is already active, so only false has an effect; it logs the hide.
        o.SetActive(active);
        objects.Add(o);
        return o;
    }

    GameObject[] Many(string name, int count)
    {
        GameObject[] many = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Numbers the names from 1, so Many("pin", 3) gives pin1, pin2 and pin3.
            many[i] = Add(name + (i + 1));
        }
        return many;
    }

    static Sprite Art(string name)
    {
        // Returns a sprite with a name but no texture.
        return new Sprite { name = name };
    }

    static AudioSource Sound(GameObject o, string clip)
    {
        AudioSource source = o.AddComponent<AudioSource>();
        // AudioControl looks up this clip name, so it must be unique among the sounds.
        source.clip = new AudioClip { name = clip };
        return source;
    }

    static void Set(object component, string field, object value)
    {
        // GetField returns null when the type has no such field, so a wrong name throws
        // NullReferenceException here.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
    }

    /// <summary>
    /// An instrument with its sound, its animation and the effect it spawns under a parent that the
    /// canvas scales.
    /// </summary>
    void Instrument<T>(string name, string parentField) where T : MonoBehaviour
    {
        // Builds the instrument, its animator and a sound named after it, plus a separate effects
        // parent at scale 2. The effect object is made with new, not Add, so it stays out of the
        // scene list.
        GameObject o = Add(name);
        o.AddComponent<Animator>();
        Sound(o, name);
        T instrument = o.AddComponent<T>();
        GameObject parent = Add(name + "_effects");
        parent.transform.localScale = new Vector3(2, 2, 2);
        Set(instrument, "effect", new GameObject("effect_" + name));
        Set(instrument, parentField, parent);
    }

    /// <summary>
    /// Gives the object a Button and returns its Image, which is what DemoScript stores.
    /// </summary>
    Image MoreGameButton(string name)
    {
        GameObject o = Add(name);
        o.AddComponent<Button>();
        return o.AddComponent<Image>();
    }
}
