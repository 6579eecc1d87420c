/*
 * Plays whole scenes as a player would, through Scenes.Start, Program.Hold and Program.Click, then
 * checks positions, Animator flags, shown objects, the dialogue text and lines in Engine.log. Time
 * passes only through Hold in frames of 0.02 s, so every wait maps to a frame count, and the
 * distances and timings asserted follow from it. Engine state is static and is reset by each
 * Scenes.Start. Some tests clear the log first, so that an assertion sees only lines logged after
 * that point.
 */
using System;
using UnityEngine;
using Xunit;

// Each test starts a scene through the example's builders and plays it as a player would.
public class GameTests
{
    /// <summary>
    /// Gives null once the object is destroyed, since destroyed objects leave the scene list.
    /// </summary>
    static GameObject Find(string name) => Scenes.Find(name);
    static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
    static float X(string name) => Find(name).transform.position.x;
    /// <summary>
    /// Lines stay in the log from Scenes.Start until a test clears it.
    /// </summary>
    static bool Logged(string line) => Engine.log.Contains(line);
    /// <summary>
    /// Seconds are rounded to whole frames: 0.22 s is 11 frames and 0.1 s is 5.
    /// </summary>
    static void Wait(float seconds, params KeyCode[] keys) => Program.Hold(seconds, keys);

    /// <summary>
    /// Each click must succeed, so devam has to be shown; 10 frames pass between clicks.
    /// </summary>
    static void Continue(int times)
    {
        for (int i = 0; i < times; i++)
        {
            Assert.True(Program.Click("devam"));
            Wait(0.2f);
        }
    }

    /// <summary>
    /// Mouse0 is held for 5 frames, so GetMouseButtonDown is true only on the first of them; 30
    /// frames without input follow.
    /// </summary>
    static void Hit(int times)
    {
        for (int i = 0; i < times; i++)
        {
            Wait(0.1f, KeyCode.Mouse0);
            Wait(0.6f);
        }
    }

    static void WaitUntil(Func<bool> done)
    {
        // Gives up after 3000 frames, which is 60 simulated seconds, then fails on the final
        // check.
        for (int i = 0; i < 3000 && !done(); i++) Wait(0.02f);
        Assert.True(done());
    }

    // Into the fight scene's trigger, through its dialogue until the enemy shows, then up to the enemy.
    static void Fight(string scene)
    {
        Scenes.Start(scene);
        // At 0.1 per frame, 11 frames of D bring the player to x=1.1. That is past x=1, where its
        // 1-wide box first overlaps the trigger at x=2.
        Wait(0.22f, KeyCode.D);
        Wait(0.6f);
        // Four sentences leave the enemy hidden; the fifth shows it and hides the text.
        Continue(4);
        Assert.False(Find("düşman").activeSelf);
        Continue(1);
        Assert.True(Find("düşman").activeSelf);
        Assert.False(Scenes.text.enabled);
        Wait(0.5f);
        // For half a second after it shows, the enemy stays at x=6, where Arena put it.
        Assert.Equal(6, X("düşman"));
        Wait(0.4f, KeyCode.D);
        Wait(1f);
    }

    static void HubStory()
    {
        Scenes.Start("New Scene");
        Wait(0.22f, KeyCode.D);
        Wait(0.6f);
        var pm = Get<player2movement>("oyuncu");
        Assert.True(Logged("ışık shown"));
        Assert.True(Find("silüet").activeSelf);
        Assert.Equal("Söz 0", Scenes.text.text);
        Assert.False(pm.yürü);
        // 12+1+5 clicks cover all 18 sentences that Hub gives dialog2.
        Continue(12);
        Assert.False(Find("kırmızıkapı").activeSelf);
        Continue(1);
        Assert.True(Find("kırmızıkapı").activeSelf && Find("mavikapı").activeSelf);
        Continue(5);
        Wait(0.6f);
        Assert.False(Find("silüet").activeSelf);
        // Walking is allowed again once the sentences are done and the silhouette is hidden.
        Assert.True(pm.yürü);
    }

    [Fact]
    public void WalkingMovesTurnsAnimatesAndSounds()
    {
        Scenes.Start("oda sahnesi");
        var player = Find("oyuncu");
        Wait(0.1f, KeyCode.D);
        // Five frames of D move the player 0.5, which is 0.1 per frame; facing right shows as a
        // negative x scale.
        Assert.Equal(0.5f, player.transform.position.x, 3);
        Assert.True(player.transform.localScale.x < 0);
        Assert.True(Get<Animator>("oyuncu").GetBool("walk"));
        Assert.True(Logged("sound yürüme sesi efekti"));
        Wait(0.1f);
        Assert.Equal(0.5f, player.transform.position.x, 3);
        Assert.False(Get<Animator>("oyuncu").GetBool("walk"));
        Assert.True(Logged("sound stopped"));
        Wait(0.02f, KeyCode.A);
        Assert.True(player.transform.localScale.x > 0);
    }

    [Fact]
    public void CameraFollowsThePlayer()
    {
        Scenes.Start("oda sahnesi");
        Wait(0.1f, KeyCode.D, KeyCode.W);
        Assert.Equal(Find("oyuncu").transform.position, Find("kamera").transform.position);
        // W moves the player up at the same rate as D moves it right: 0.5 in 5 frames.
        Assert.Equal(0.5f, Find("kamera").transform.position.y, 3);
    }

    [Fact]
    public void RoomDialogueTypesThenLightningShowsTheDoors()
    {
        Scenes.Start("oda sahnesi");
        Wait(0.22f, KeyCode.D);
        // After 11 frames, only the first letter is typed and devam is still hidden.
        Assert.Equal("S", Scenes.text.text);
        Assert.False(Find("devam").activeSelf);
        Assert.True(Logged("sound diyalog"));
        Wait(0.2f);
        Assert.Equal("Söz 0", Scenes.text.text);
        Assert.True(Find("devam").activeSelf);
        Wait(0.1f, KeyCode.D);
        // Still at 1.1 after 5 frames of D, because the player can't walk while the first sentence
        // is up; after three more sentences, 5 frames reach 1.6.
        Assert.Equal(1.1f, X("oyuncu"), 3);
        Continue(3);
        Wait(0.1f, KeyCode.D);
        Assert.Equal(1.6f, X("oyuncu"), 3);
        // 3+16 clicks make 19, all of Sentences(19); the door is hidden at that point.
        Continue(16);
        Assert.False(Find("kapı").activeSelf);
        Wait(0.8f, KeyCode.D);
        Wait(1f);
        Assert.True(Logged("şimşek Image on"));
        Assert.True(Find("silüet").activeSelf);
        Assert.True(Find("kapı").activeSelf && Find("kapı2").activeSelf && Find("kapı3").activeSelf);
        Assert.True(Logged("kapı ışığı shown"));
    }

    [Fact]
    public void RoomDoorOpensWithEAndLoadsTheHub()
    {
        Scenes.Start("oda sahnesi");
        Wait(0.3f, KeyCode.D);
        Wait(0.2f);
        Continue(19);
        Wait(0.8f, KeyCode.D);
        Wait(1f);
        Wait(0.02f, KeyCode.E);
        // E does nothing away from the door; its prompt shows only after walking closer.
        Assert.False(Get<Animator>("kapı").GetBool("aç"));
        Assert.False(Find("E").activeSelf);
        Wait(0.6f, KeyCode.D);
        Assert.True(Find("E").activeSelf);
        Wait(0.02f, KeyCode.E);
        Assert.True(Get<Animator>("kapı").GetBool("aç"));
        Assert.True(Get<Animator>("kamera").GetBool("cam"));
        Wait(0.9f);
        // The scene is unchanged 45 frames after E and has changed within the next 10; LoadScene
        // takes effect at the end of a Step.
        Assert.Equal("oda sahnesi", Engine.scene);
        Wait(0.2f);
        Assert.Equal("New Scene", Engine.scene);
    }

    [Fact]
    public void HubDialogueShowsTheDoorsThatLoadTheFights()
    {
        HubStory();
        Wait(0.6f, KeyCode.D);
        Assert.Equal("SampleScene", Engine.scene);
        HubStory();
        // After a fresh hub run, walking left instead of right loads hastahane.
        Wait(0.7f, KeyCode.A);
        Assert.Equal("hastahane", Engine.scene);
    }

    [Fact]
    public void DoorManagerOpensTheRedDoorAndEndsTheHubStory()
    {
        Scenes.Start("New Scene");
        // One frame runs Awake and Start on every script before the checks.
        Wait(0.02f);
        Assert.True(Find("E kırmızı").activeSelf);
        Assert.False(Find("E beyaz").activeSelf);
        Wait(0.02f, KeyCode.E);
        Assert.True(Get<Animator>("kırmızıkapı").GetBool("aç"));
        Assert.False(Get<Animator>("beyazkapı").GetBool("aç"));
        Assert.Equal(1, Get<player2movement>("oyuncu").level);
        Wait(0.3f, KeyCode.D);
        Wait(0.6f);
        Assert.False(Find("ışık").activeSelf);
        Assert.Equal("", Scenes.text.text);
        // gösterge is clickable at any time and shows the white door's prompt.
        Assert.True(Program.Click("gösterge"));
        Assert.True(Find("E beyaz").activeSelf);
    }

    [Fact]
    public void RedDoorFightEnemyThenIsabella()
    {
        Fight("SampleScene");
        var em = Get<EnemySettings>("düşman");
        Assert.InRange(X("düşman"), X("oyuncu") - 1, X("oyuncu") + 1);
        Wait(7f);
        Assert.True(em.manaİ < 3);
        Wait(0.4f, KeyCode.W);
        Assert.True(Find("düşman").transform.position.y < 0.5f);
        Wait(0.4f, KeyCode.S);
        // The log is cleared so that the shake line must come from this hit.
        Engine.log.Clear();
        Hit(1);
        Assert.Equal(9, em.enemyCan);
        Assert.True(Logged("kamera shake = true"));
        Hit(4);
        // These are the enemy's tints after 5 and after 8 hits.
        Assert.Equal(new Color32(255, 170, 170, 200), em.SP.color);
        Hit(3);
        Assert.Equal(new Color32(255, 95, 95, 150), em.SP.color);
        Hit(2);
        Wait(0.5f);
        // After 10 hits and half a second, the enemy has left the scene list.
        Assert.Null(Find("düşman"));
        Wait(3f);
        // A heart thrown within three seconds moves left between two readings half a second apart.
        float x = X("kalp(Clone)");
        Wait(0.5f);
        Assert.True(X("kalp(Clone)") < x);
        Wait(1f, KeyCode.D);
        Hit(3);
        // Three hits on the boss send the player back to the hub.
        Assert.Equal("New Scene", Engine.scene);
    }

    [Theory]
    [InlineData("SampleScene", "kalp(Clone)")]
    [InlineData("hastahane", "şırınga(Clone)")]
    public void PlayerHealthFallsToRespawnAndTheSquarePushes(string scene, string thrown)
    {
        Fight(scene);
        // Each fight scene has its own movement type holding can.
        Func<int> can = scene == "SampleScene" ? () => Get<Playermovement3>("oyuncu").can : () => Get<Playermmovement>("oyuncu").can;
        var sp = Get<SpriteRenderer>("oyuncu");
        Assert.Equal(9, can());
        Hit(10);
        Wait(0.5f);
        Engine.log.Clear();
        // Mouse0 is held for 250 frames; GetMouseButtonDown is true only on the first.
        Wait(5f, KeyCode.Mouse0);
        Assert.True(Logged(thrown + " destroyed") && Logged("kamera shake = true"));
        Assert.Equal(9, can());
        Wait(0.4f);
        Assert.False(Get<Animator>("kamera").GetBool("shake"));
        WaitUntil(() => can() == 6);
        Wait(0.02f);
        Assert.Equal(new Color32(255, 190, 190, 210), sp.color);
        WaitUntil(() => !sp.enabled);
        Wait(1.1f);
        Assert.True(sp.enabled);
        // After the sprite blinks back on, can is 10 and the player is back at x=0.
        Assert.Equal(10, can());
        Assert.Equal(0, X("oyuncu"));
        Wait(0.42f, KeyCode.A);
        Wait(0.02f);
        // 21 frames of A cover 2.1 units, which would stop at x=-2.1, so passing -2.3 shows the
        // push from the square at x=-3.
        Assert.True(X("oyuncu") < -2.3f);
    }

    [Fact]
    public void HospitalFightEndsWithBabaInAFlash()
    {
        Fight("hastahane");
        Hit(10);
        Wait(1f);
        // After the hospital enemy falls, the syringe is thrown in place of the heart.
        Assert.NotNull(Find("şırınga(Clone)"));
        Wait(1f, KeyCode.D);
        Engine.log.Clear();
        Hit(3);
        // The boss is destroyed and the light flashes, while the scene stays the same.
        Assert.Null(Find("baba"));
        Assert.True(Logged("ışık shown"));
        Assert.Equal("hastahane", Engine.scene);
    }

    [Fact]
    public void EndingChoicesAndTheFightWithTheSilhouette()
    {
        Scenes.Start("son");
        var pm = Get<sonmovement>("oyuncu");
        Wait(0.22f, KeyCode.D);
        Wait(0.6f);
        Assert.True(Logged("ışık shown"));
        Assert.Equal("Söz 0", Scenes.text.text);
        Assert.False(pm.yürü);
        // intihar is clickable while the first sentence is up.
        Assert.True(Program.Click("intihar"));
        Assert.True(Get<Animator>("oyuncu").GetBool("öldüm"));
        Assert.True(Find("siyahlık").activeSelf);
        Continue(6);
        Assert.True(Program.Click("savaş"));
        Assert.True(Get<Animator>("silüet").GetBool("fight"));
        Assert.True(pm.yürü);
        Wait(1f, KeyCode.D);
        Wait(1f);
        Hit(10);
        Wait(1f);
        // Ten hits remove the silhouette and show both choice boxes.
        Assert.Null(Find("silüet"));
        Assert.True(Find("sol").activeSelf && Find("sağ").activeSelf);
        Assert.True(Program.Click("savaş"));
        Wait(0.5f, KeyCode.S);
        Assert.Equal("oda sahnesi", Engine.scene);
    }

    [Fact]
    public void EntranceWallLeadsToTheRoom()
    {
        Scenes.Start("giriş");
        // 15 frames of D leave the player at x=1.5, short of the wall's contact point past x=2; 10
        // more frames reach the wall.
        Wait(0.3f, KeyCode.D);
        Assert.Equal("giriş", Engine.scene);
        Wait(0.2f, KeyCode.D);
        Assert.Equal("oda sahnesi", Engine.scene);
    }

    [Fact]
    public void PlayerFightingShootsOnlyWhenAllowedAndTakesHits()
    {
        Scenes.Start("oda sahnesi");
        var fighting = Get<PlayerFighting>("oyuncu");
        Wait(0.02f, KeyCode.Mouse0);
        Assert.True(Logged("log ateş etti"));
        Wait(0.3f, KeyCode.D);
        Engine.log.Clear();
        // At x=1.5 the player stands in the Dia zone, and a click no longer logs a shot.
        Wait(0.02f, KeyCode.Mouse0);
        Assert.False(Logged("log ateş etti"));
        // A bare trigger tagged as an enemy fist is placed on the player; the overlap raises
        // OnTriggerEnter2D at the next Step.
        var fist = new GameObject("yumruk") { tag = "EnemyDamageSize" };
        fist.AddComponent<BoxCollider2D>().isTrigger = true;
        fist.transform.position = Find("oyuncu").transform.position;
        Wait(0.02f);
        Assert.Equal(2, fighting.can);
        Assert.True(Logged("log Karakter öldü"));
    }

    [Theory]
    [InlineData("SampleScene")]
    [InlineData("hastahane")]
    public void Efekt3offFlashesTypesAndFreesThePlayer(string scene)
    {
        Scenes.Start(scene);
        Wait(0.22f, KeyCode.D);
        Wait(0.6f);
        Wait(0.1f, KeyCode.D);
        Assert.Equal(1.1f, X("oyuncu"), 3);
        Engine.log.Clear();
        // efekt3off is clicked while the player stands held at x=1.1 in the trigger.
        Assert.True(Program.Click("efekt3off"));
        Wait(0.6f);
        Assert.True(Logged("ışık shown"));
        // The text holds the first sentence twice.
        Assert.Equal("Söz 0Söz 0", Scenes.text.text);
        Wait(0.1f, KeyCode.D);
        // Five more frames of D reach 1.6, so the player is free again.
        Assert.Equal(1.6f, X("oyuncu"), 3);
    }
}
