// The host's part, which Unity's editor plays in the real game: each scene's objects are built in code
// and wired as the scripts' fields, names and tags require, with short plain values of the example's own.
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code and wires them into the scripts' fields. Program and the
/// tests reach the result through buttons, text and Find.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Clickable buttons of the current scene, by name. shown is the object whose activeSelf
    /// Program.Click checks, with null meaning clickable at any time, and click is the action it
    /// runs. The table is refilled by every scene build.
    /// </summary>
    public static Dictionary<string, (GameObject shown, Action click)> buttons = new Dictionary<string, (GameObject, Action)>();
    /// <summary>
    /// Dialogue text the host prints after each step. Text() sets it, so the last Text() call of a
    /// build wins, and it is set to null before each build.
    /// </summary>
    public static TextMeshProUGUI text;

    // Registers every scene and asset, then starts in the named scene.
    public static void Start(string name)
    {
        // Reset comes first because it empties the scene and resource tables that the
        // registrations below fill. It also clears the log and the input.
        Engine.Reset();
        Add("giriş", Giriş);
        Add("oda sahnesi", Oda);
        Add("New Scene", Hub);
        Add("SampleScene", Red);
        Add("hastahane", Hospital);
        Add("son", Son);
        // Sound assets are plain named clips; AudioSource.PlayOneShot logs "sound " plus this
        // name, which the tests look for.
        foreach (string clip in new[] { "diyalog", "yağmur", "yürüme sesi efekti" })
            Resources.Add(clip, new AudioClip { name = clip });
        // Thrown prefabs are 0.5-by-0.5 triggers tagged kalpp, each with a Rigidbody2D and its
        // script. The GameObject constructor enters each one in the scene list, and Resources.Add
        // takes it out again, so it gets no frames or physics until Instantiate copies it as
        // "kalp(Clone)" or "şırınga(Clone)".
        var kalp = Box("kalp", 0, 0, true, "kalpp", 0.5f, 0.5f);
        kalp.AddComponent<Rigidbody2D>();
        kalp.AddComponent<kalpsettings>();
        Resources.Add("kalp", kalp);
        var şırınga = Box("şırınga", 0, 0, true, "kalpp", 0.5f, 0.5f);
        şırınga.AddComponent<Rigidbody2D>();
        şırınga.AddComponent<şırınga>();
        Resources.Add("şırınga", şırınga);
        // Opens the named scene at once, so its objects exist before the first Step; a name not
        // registered above throws KeyNotFoundException from the scene table.
        Engine.Open(name);
    }

    /// <summary>
    /// Wraps each builder so that opening a scene first forgets the previous scene's buttons and
    /// text; without this, a click could still reach a dropped scene's objects.
    /// </summary>
    static void Add(string name, Action build)
    {
        SceneManager.Add(name, () =>
        {
            buttons.Clear();
            text = null;
            build();
        });
    }

    static void Giriş()
    {
        // The player's Animator is discarded here; this scene wires only the movement script.
        var player = Player(out _);
        var movement = player.AddComponent<girişmovement>();
        movement.rb = player.GetComponent<Rigidbody2D>();
        movement.speed = 250;
        // A solid wall 3 units tall at x=3. With the player's 1-wide box, the two touch once the
        // player passes x=2, since the centres must be less than (1+1)/2 apart.
        Box("duvar", 3, 0, false, h: 3);
    }

    static void Oda()
    {
        var audio = Make("AudioManager");
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioManager>();
        var player = Player(out Animator anim);
        var camera = Camera(player);
        var devamet = Make("devam");
        // The door, Dia and efekton zones are triggers at x=9, 2 and 6. The player enters Dia once
        // its x passes 1.
        var kapı = Box("kapı", 9, 0, true);
        Box("Dia", 2, 0, true, "Dia");
        Box("efekton", 6, 0, true, "efekton");
        var fighting = player.AddComponent<PlayerFighting>();
        fighting.rb = player.GetComponent<Rigidbody2D>();
        // Find works here because Player has already made the hidden sword piece "kılıç"; Find
        // ignores active state, so the hidden piece is still found.
        fighting.kılınc = Find("kılıç");
        fighting.anim = anim;
        var pm = player.AddComponent<PlayerMovement>();
        pm.silü = Make("silüet", 7, 2);
        // The tests read this door Animator for the "aç" flag.
        pm.animK = kapı.AddComponent<Animator>();
        pm.animC = camera;
        pm.şimşek = Make("şimşek").AddComponent<Image>();
        pm.butonresimi = Make("E");
        pm.anim = anim;
        pm.pyf = fighting;
        pm.devamtext = devamet.AddComponent<TextMeshProUGUI>();
        // Text() also sets Scenes.text, and dial.textdisplay below takes that same component.
        pm.dialogueText = Text();
        pm.speed = 250;
        var dial = Make("dialog").AddComponent<dialog>();
        dial.sentences = Sentences(19);
        dial.textdisplay = text;
        dial.typingSpeed = 0.02f;
        dial.devamet = devamet;
        dial.pm = pm;
        dial.kapı1 = kapı;
        dial.kapı2 = Box("kapı2", 9, 2, true);
        dial.kapı3 = Box("kapı3", 9, -2, true);
        dial.ışık = Make("kapı ışığı");
        pm.dial = dial;
        // The "devam" button is clickable only while devamet is active; clicking it calls
        // dial.nextSenteces.
        buttons["devam"] = (devamet, dial.nextSenteces);
    }

    static void Hub()
    {
        var player = Player(out Animator anim);
        Camera(player);
        var ışık = Make("ışık");
        var silüet = Make("silüet", 3, 1);
        var tetik1 = Box("tetik1", 2, 0, true);
        var red = Box("kırmızıkapı", 5, 0, true);
        var white = Box("beyazkapı", 0, 3, true);
        var doors = Make("DoorManager").AddComponent<DoorManager>();
        doors.buttonE_kırmızı = Make("E kırmızı");
        doors.buttonE_beyaz = Make("E beyaz");
        // A chained assignment sets all four door flags to true.
        doors.kırmızıkapı = doors.kilit_kırmızıkapı = doors.beyazkapı = doors.kilit_beyazkapı = true;
        doors.kırmızı_kapı_anim = red.AddComponent<Animator>();
        doors.beyaz_kapı_anim = white.AddComponent<Animator>();
        var pm = player.AddComponent<player2movement>();
        var efekt = Make("YıldırımEfekti").AddComponent<YıldırımEfekti>();
        var di = Make("dialog2").AddComponent<dialog2>();
        doors.pm = pm;
        pm.di = di;
        pm.kapılar = doors;
        pm.ani = efekt;
        pm.ışık = ışık;
        pm.anim = anim;
        pm.speed = 250;
        efekt.pm = pm;
        efekt.texts = di;
        efekt.sp = silüet;
        efekt.tetik = tetik1;
        di.sentences = Sentences(18);
        di.textdisplay = Text();
        di.typingSpeed = 0.02f;
        // Hidden when built, so the button below can't be clicked until this object is shown.
        di.devamet = Hidden("devam");
        di.saas = efekt;
        di.doors = doors;
        di.kapı1 = red;
        di.kapı2 = Box("mavikapı", -3, 0, true);
        di.kapı3 = white;
        di.ışık = ışık;
        di.silüet = silüet;
        di.pm = pm;
        buttons["devam"] = (di.devamet, di.nextSenteces);
        // gösterge has no shown object, so Program.Click accepts it at any time.
        buttons["gösterge"] = (null, doors.gösterge);
    }

    static void Red()
    {
        // Arena builds the shared fight layout; only the trigger and boss names differ between
        // this scene and the hospital.
        var arena = Arena("tetik2", "isebella");
        var pm = arena.player.AddComponent<Playermovement3>();
        var efekt = Make("Yıldırımefekti2").AddComponent<Yıldırımefekti2>();
        var di = Make("dialog3").AddComponent<dialog3>();
        var bella = arena.boss.AddComponent<isebella>();
        pm.di = di;
        pm.sq = arena.square.transform;
        pm.sp = arena.player.GetComponent<SpriteRenderer>();
        pm.spawner = arena.spawner.transform;
        pm.ani = efekt;
        pm.ışık = arena.ışık;
        pm.anim = arena.anim;
        pm.speed = 250;
        efekt.pm3 = pm;
        efekt.texts = di;
        // Both trigger fields point at the one trigger object.
        efekt.tetik = efekt.tetik2 = arena.trigger;
        efekt.isabella = arena.boss;
        di.sentences = Sentences(6);
        di.textdisplay = arena.text;
        di.typingSpeed = 0.02f;
        di.devamet = arena.devamet;
        di.yıldırımefekti2 = efekt;
        di.ışık = arena.ışık;
        di.textbackground = arena.background;
        di.enemy = arena.enemy;
        di.em = arena.em;
        bella.em = arena.em;
        bella.ışık = arena.ışık;
        bella.cam = arena.camera;
        bella.yy = efekt;
        buttons["devam"] = (di.devamet, di.nextSenteces);
        // Calls efekt3off with the arena's light; with no shown object, the button is clickable at
        // any time.
        buttons["efekt3off"] = (null, () => efekt.efekt3off(arena.ışık));
    }

    static void Hospital()
    {
        // Same wiring as Red with the hospital's own script types. The effect here gets no second
        // trigger and no boss reference.
        var arena = Arena("tetik", "baba");
        var pm = arena.player.AddComponent<Playermmovement>();
        var efekt = Make("yıldırımmanager2").AddComponent<yıldırımmanager2>();
        var di = Make("Dialog4").AddComponent<Dialog4>();
        var baba = arena.boss.AddComponent<baba>();
        pm.di = di;
        pm.sq = arena.square.transform;
        pm.sp = arena.player.GetComponent<SpriteRenderer>();
        pm.spawner = arena.spawner.transform;
        pm.ani = efekt;
        pm.ışık = arena.ışık;
        pm.anim = arena.anim;
        pm.speed = 250;
        efekt.pm3 = pm;
        efekt.texts = di;
        efekt.tetik = arena.trigger;
        di.sentences = Sentences(6);
        di.textdisplay = arena.text;
        di.typingSpeed = 0.02f;
        di.devamet = arena.devamet;
        di.yıldırımefekti2 = efekt;
        di.ışık = arena.ışık;
        di.textbackground = arena.background;
        di.enemy = arena.enemy;
        di.em = arena.em;
        baba.em = arena.em;
        baba.ışık = arena.ışık;
        baba.cam = arena.camera;
        baba.yy = efekt;
        buttons["devam"] = (di.devamet, di.nextSenteces);
        buttons["efekt3off"] = (null, () => efekt.efekt3off(arena.ışık));
    }

    static void Son()
    {
        var spawner = Make("spawner");
        var player = Player(out Animator anim);
        var camera = Camera(player);
        var ışık = Make("ışık");
        var square = Box("square", -3, 0, true);
        // The silhouette is a solid 1-by-1 box at x=9 that gets its own Rigidbody2D through s.rb
        // below.
        var silüet = Box("silüet", 9, 0, false);
        var pm = player.AddComponent<sonmovement>();
        player.AddComponent<sağçıkış>();
        var di = Make("sondialog").AddComponent<sondialog>();
        var yy = Make("sonyıldırım").AddComponent<sonyıldırım>();
        var s = silüet.AddComponent<silüetmovement>();
        var secim = Make("Secimmanager").AddComponent<Secimmanager>();
        pm.di = di;
        pm.sp = player.GetComponent<SpriteRenderer>();
        pm.spawner = spawner.transform;
        pm.sq = square.transform;
        pm.ani = yy;
        pm.ışık = ışık;
        pm.anim = anim;
        pm.speed = 250;
        di.sentences = Sentences(6);
        di.textdisplay = Text();
        di.typingSpeed = 0.02f;
        di.devamet = Hidden("devam");
        di.pm = pm;
        // The two choice boxes are solid and 3 wide, at y=3 and y=-3.
        di.sol = Box("sol", 6, 3, false, w: 3);
        di.sağ = Box("sağ", 6, -3, false, w: 3);
        di.ışık = ışık;
        yy.pmY = pm;
        yy.texts = di;
        yy.sp = Make("sp");
        yy.tetik = Box("tetik", 2, 0, true);
        s.player = player.transform;
        s.mana = Make("mana").AddComponent<Slider>();
        s.manaİ = 3;
        s.MoveSpeed = 2;
        s.rb = silüet.AddComponent<Rigidbody2D>();
        s.agroRange = 4;
        s.ışık = ışık;
        s.cam = camera;
        s.yy = yy;
        s.ind = di;
        // The silhouette's fist shows while its Animator's "fight" flag is on.
        Weapon(silüet, silüet.AddComponent<Animator>(), "fight", "yumruk", "EnemyDamageSize");
        secim.playerm = pm;
        secim.player = anim;
        secim.siyahlık = Make("siyahlık");
        secim.s = s;
        buttons["devam"] = (di.devamet, di.nextSenteces);
        // The choice buttons have no shown object, so they stay clickable at any moment.
        buttons["intihar"] = (null, secim.intihar);
        buttons["savaş"] = (null, secim.savaşıcak);
    }

    // What the two fight scenes share: the player, the enemy with its fist, the boss and the triggers.
    class Parts
    {
        /// <summary>
        /// Filled by Arena for the two fight-scene builders.
        /// </summary>
        public GameObject player, spawner, ışık, devamet, background, trigger, square, enemy, boss;
        public Animator anim, camera;
        public TextMeshProUGUI text;
        public EnemySettings em;
    }

    static Parts Arena(string trigger, string boss)
    {
        // devam starts hidden, like the dialogue button in the hub.
        var arena = new Parts { spawner = Make("spawner"), ışık = Make("ışık"), devamet = Hidden("devam") };
        arena.player = Player(out arena.anim);
        arena.camera = Camera(arena.player);
        arena.text = Text();
        arena.background = Make("yazı arkası");
        arena.trigger = Box(trigger, 2, 0, true);
        // The square at x=-3, the enemy at x=6 and the boss at x=9 are all solid 1-by-1 boxes.
        arena.square = Box("square", -3, 0, false);
        arena.enemy = Box("düşman", 6, 0, false);
        arena.em = arena.enemy.AddComponent<EnemySettings>();
        arena.em.rb = arena.enemy.AddComponent<Rigidbody2D>();
        // This is the enemy's BoxCollider2D from Box. GetComponent returns the first one, and the
        // fist's collider lives on a separate object, so the two can't be mixed up.
        arena.em.bx2D = arena.enemy.GetComponent<BoxCollider2D>();
        arena.em.SP = arena.enemy.AddComponent<SpriteRenderer>();
        arena.em.anim = arena.enemy.AddComponent<Animator>();
        arena.em.agroRange = 4;
        arena.em.camera = arena.camera;
        arena.em.mana = Make("mana").AddComponent<Slider>();
        arena.em.player = arena.player.transform;
        arena.em.ışık = arena.ışık;
        // The enemy's fist shows while the enemy Animator's "kavga" flag is on.
        Weapon(arena.enemy, arena.em.anim, "kavga", "yumruk", "EnemyDamageSize");
        arena.boss = Box(boss, 9, 0, false);
        // The boss gets its Animator here, before the scene builder adds its script.
        arena.boss.AddComponent<Animator>();
        return arena;
    }

    static GameObject Player(out Animator anim)
    {
        // Program finds the player through the "Player" tag with FindGameObjectWithTag. The player
        // is a solid 1-by-1 box at the origin.
        var player = Box("oyuncu", 0, 0, false, "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        anim = player.AddComponent<Animator>();
        // The sword piece "kılıç", tagged Damagesize, shows while the player's "atack" flag is on.
        Weapon(player, anim, "atack", "kılıç", "Damagesize");
        return player;
    }

    static Animator Camera(GameObject player)
    {
        // The camera is tagged MainCamera, and CameraFollow gets the player's transform. Scripts
        // store the returned Animator as camera or cam, and the tests read its "shake" and "cam"
        // flags.
        var camera = Make("kamera", 0, 0, "MainCamera");
        camera.AddComponent<CameraFollow>().player = player.transform;
        return camera.AddComponent<Animator>();
    }

    static void Weapon(GameObject owner, Animator anim, string flag, string name, string tag)
    {
        var clip = owner.AddComponent<Clip>();
        clip.anim = anim;
        clip.flag = flag;
        // The piece is a separate top-level object. While shown, its 2-by-1 trigger sits over the
        // owner's box, so that pair also raises OnTriggerEnter2D on the owner's scripts.
        clip.piece = Hidden(name);
        clip.piece.tag = tag;
        var box = clip.piece.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(2, 1);
    }

    static TextMeshProUGUI Text()
    {
        // Sets the static text as well as returning it; every call makes a new "diyalog yazısı"
        // object.
        return text = Make("diyalog yazısı").AddComponent<TextMeshProUGUI>();
    }

    static string[] Sentences(int count)
    {
        // Gives "Söz 0" up to "Söz N-1"; for example, count 6 gives six lines ending with "Söz 5".
        return Enumerable.Range(0, count).Select(i => "Söz " + i).ToArray();
    }

    static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        // The GameObject constructor adds a Transform and enters the object in Engine.objects.
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static GameObject Hidden(string name)
    {
        var go = Make(name);
        // Hiding an object right after it is made logs "<name> hidden".
        go.SetActive(false);
        return go;
    }

    static GameObject Box(string name, float x, float y, bool trigger, string tag = "Untagged", float w = 1, float h = 1)
    {
        // Physics counts two boxes as overlapping when their centres are closer than half the
        // summed sizes on both axes. For example, boxes 1 and 3 wide touch when their x values
        // differ by less than 2.
        var go = Make(name, x, y, tag);
        var box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = trigger;
        box.size = new Vector2(w, h);
        return go;
    }

    public static GameObject Find(string name)
    {
        // Returns the first match by name among the current scene's objects, hidden ones included.
        // It gives null once an object is destroyed, and for prefabs kept in Resources.
        return Engine.objects.FirstOrDefault(o => o.name == name);
    }
}

// Stands in for the animation clips: the piece (a sword or a fist, 2 wide) is out at its owner while the flag is on.
public class Clip : MonoBehaviour
{
    /// <summary>
    /// anim is the owner's Animator, flag is the bool it watches and piece is the weapon object.
    /// </summary>
    public Animator anim;
    public string flag;
    public GameObject piece;

    void Update()
    {
        // The piece's active state follows the flag every frame; SetActive logs only when the
        // state changes.
        piece.SetActive(anim.GetBool(flag));
        // The position is copied after this frame's physics, so the piece's overlaps are checked
        // at the next Step.
        piece.transform.position = transform.position;
    }

    void OnDestroy()
    {
        // Runs inside Engine.Step's pass over dying objects, which works from a snapshot, so the
        // piece itself is destroyed at the following Step.
        Destroy(piece);
    }
}
