/*
 * Checks the game's jobs end to end. Each test opens a scene through Open, which always passes
 * through the main menu first. It then drives the scene with text commands ("click", "touch",
 * "move", "key", "axis", "pointer", "wait") sent in order to Program.Run, and reads objects back
 * by name through Find, Get and Active. "wait" advances game time, so timed effects are checked
 * just before and just after their threshold, for example at 1.9 and 2.1 seconds. PlayerPrefs,
 * Time.timeScale, checkpoint.reachedcheckpoint and Advertisement are static, so their values carry
 * across scene loads within one test.
 */
using System;
using System.IO;
using System.Linq;
using CnControls;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// One test a job of the game, each run through the example's scenes and commands.
public class JobTests : Play
{
    [Fact]
    public void StartOpensTheMainMenu()
    {
        StringWriter output = new StringWriter();
        // Output and input are swapped before Main runs, so Main reads "show" then "quit" from the
        // string and its printout is captured for the assertion.
        Console.SetOut(output);
        Console.SetIn(new StringReader("show\nquit\n"));
        Program.Main();
        PlayerPrefs.path = null;
        Assert.Contains("scene Main menu (0)", output.ToString());
    }

    [Fact]
    public void PlayOpensTheLevelMenu()
    {
        Open("Main menu");
        // The scene name is checked only after a 0.02 second wait, not straight after the click.
        Run("click menu play", "wait 0.02");
        Assert.Equal("levelmenu", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsSetTheMusicVolume()
    {
        Open("Main menu");
        // The source is fetched once, so the later checks are on this same object after each
        // click.
        AudioSource music = Get<AudioSource>("music");
        Run("click menu settings");
        Assert.True(Active("settingspanel"));
        // With no saved prefs, both the slider and the saved music volume start at 1.
        Assert.Equal(1f, Get<Slider>("musicslider").value);
        Assert.Equal(1f, PlayerPrefs.GetFloat("musicvolume"));
        // A volume of 0 stops playback, and 0.5 restarts it at that volume.
        Run("click menu Getvolume 0");
        Assert.False(music.isPlaying);
        Run("click menu Getvolume 0.5");
        Assert.True(music.isPlaying);
        Assert.Equal(0.5f, music.volume);
        Run("click menu turnoffsettings");
        Assert.False(Active("settingspanel"));
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        bool quit = false;
        // The handler is attached before the click, so the flag records the quit.
        Application.quitting += () => quit = true;
        Open("Main menu");
        Run("click menu Quit");
        Assert.True(quit);
    }

    [Fact]
    public void OneMusicPlayerLivesThroughScenes()
    {
        Open("Main menu");
        AudioSource music = Get<AudioSource>("music");
        Run("click menu Getvolume 0.5");
        Load("level1");
        Assert.False(music.isPlaying);
        Load("Main menu");
        // After returning to the menu there must be exactly one Musicmanager, not a second one
        // built by the scene.
        Assert.Single(Engine.objects, o => o.GetComponent<Musicmanager>() != null);
        Assert.Same(music, Get<AudioSource>("music"));
        Assert.True(music.isPlaying);
        Assert.Equal(0.5f, music.volume);
    }

    [Fact]
    public void RatePromptShowsOnTheThirdOpening()
    {
        // Play clears PlayerPrefs, so this is the first opening. The panel stays hidden on
        // openings one and two and appears on the third.
        Open("Main menu");
        Open("Main menu");
        Assert.False(Active("ratepanel"));
        Open("Main menu");
        Assert.True(Active("ratepanel"));
        Run("click rater ButtonRatenow");
        Assert.False(Active("ratepanel"));
        Assert.EndsWith("id=com.example.ballgame", Application.openedURL);
        // After "rate now" the counter is saved as the string "100000".
        Assert.Equal("100000", PlayerPrefs.GetString("counterrater"));
    }

    [Fact]
    public void LevelButtonsFollowProgress()
    {
        // With levelreached 3, buttons up to 3 are enabled and button 4 is not.
        PlayerPrefs.SetInt("levelreached", 3);
        Open("levelmenu");
        Assert.True(Get<Button>("button3").interactable);
        Assert.False(Get<Button>("button4").interactable);
        // Time is stopped first, so the check at 269 shows that choosing a level sets it back to
        // 1.
        Time.timeScale = 0f;
        Run("click levels level2", "wait 0.02");
        Assert.Equal("level 2", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        // The level menu is reloaded because the previous step left it for level 2.
        Load("levelmenu");
        Run("click levels backtomainmenu", "wait 0.02");
        Assert.Equal("Main menu", Application.loadedLevelName);
    }

    [Fact]
    public void LevelMenuLightsSavedStars()
    {
        PlayerPrefs.SetInt("star", 2);
        PlayerPrefs.SetInt("level2stars", 1);
        PlayerPrefs.SetInt("level15star", 3);
        Open("levelmenu");
        string[] lit = Engine.objects.Where(o => o.name.Contains("star") && o.activeSelf).Select(o => o.name).ToArray();
        // The lit stars show which key each level reads. Level 1 reads "star" (2 gives two stars),
        // level 2 reads "level2stars" (1 gives one) and level 15 reads "level15star" (3 gives
        // three). Assert.Equal compares in order, so this also fixes the order of the stars in
        // Engine.objects.
        Assert.Equal(new[] { "l1star1", "l1star2", "l2star1", "l15star1", "l15star2", "l15star3" }, lit);
    }

    [Fact]
    public void ButtonsAndAxisTurnTheBall()
    {
        Open("level1");
        Rigidbody body = Get<Rigidbody>("ball");
        Run("click ball OnRightButtonDown true", "wait 0.02");
        Assert.Equal(-0.12f, body.angularVelocity.z, 4);
        // Releasing right and pressing left brings the angular z velocity back to 0 within one
        // 0.02 second wait.
        Run("click ball OnRightButtonDown false", "click ball OnLeftButtonDown true", "wait 0.02");
        Assert.Equal(0f, body.angularVelocity.z, 4);
        // A Horizontal axis of 1 gives the same -0.12 as the right button.
        Run("click ball OnLeftButtonDown false", "axis Horizontal 1", "wait 0.02");
        Assert.Equal(-0.12f, body.angularVelocity.z, 4);
        // The distance slider takes the ball's x, 7. The lives text shows the starting health of
        // 2, the same value the fall test counts down from.
        Run("move ball 7 1 0", "wait 0.02");
        Assert.Equal(7f, Get<Slider>("distance").value);
        Assert.Equal("LIVES - 2", Get<Text>("lives").text);
    }

    [Fact]
    public void BallJumpsOnlyFromTheGround()
    {
        Open("level1");
        Rigidbody body = Get<Rigidbody>("ball");
        // In the air, space does nothing even after 0.04 seconds.
        Run("key space", "wait 0.04");
        Assert.Equal(0f, body.velocity.y);
        // The key command comes before "touch ground", yet the jump to 10 happens only once the
        // ball is grounded.
        Run("key space", "wait 0.02", "touch ground", "wait 0.02");
        Assert.Equal(10f, body.velocity.y);
    }

    [Fact]
    public void FallsCostLivesUntilGameOver()
    {
        Open("level1");
        player ball = Get<player>("ball");
        // The ad count is read before play, because a game over shows one ad only if one was
        // ready.
        int shown = Advertisement.shown;
        bool ready = Advertisement.IsReady();
        // The checkpoint makes x = 20 the respawn point. Each move to y = -11 is a fall, and two
        // falls take health from 2 to 0, each respawning at 20.
        Run("touch checkpoint", "move ball 25 -11 0", "wait 0.02", "move ball 25 -11 0", "wait 0.02");
        Assert.Equal(0, ball.currenthealth);
        Assert.Equal(20f, ball.transform.position.x);
        Assert.False(Active("gameoverpanel"));
        // A third fall at health 0 ends the game.
        Run("move ball 25 -11 0", "wait 0.02");
        Assert.True(Active("gameoverpanel"));
        Assert.False(Get<AudioSource>("loopsound").isPlaying);
        Assert.True(Get<AudioSource>("gameoversound").isPlaying);
        Assert.Equal(ready ? shown + 1 : shown, Advertisement.shown);
        Assert.True(Advertisement.IsReady());
        Assert.Equal(0f, Time.timeScale);
        // Game over puts the respawn point back to the level start of -1.78 that Play set, and
        // moves the ball there.
        Assert.Equal(-1.78f, checkpoint.reachedcheckpoint.x);
        Assert.Equal(-1.78f, ball.transform.position.x);
    }

    [Fact]
    public void CheckpointBecomesTheRespawnPoint()
    {
        Open("level1");
        Run("touch checkpoint");
        // The checkpoint's x is 20, to the right of the level start at -1.78, so it replaces that
        // start.
        Assert.Equal(20f, checkpoint.reachedcheckpoint.x);
        Assert.True(Get<AudioSource>("checkpoint").isPlaying);
        // The text is still shown at 3.9 seconds and gone by 4.1, so it hides between the two.
        Run("wait 3.9");
        Assert.True(Active("checkpointtext"));
        Run("wait 0.2");
        Assert.False(Active("checkpointtext"));
    }

    [Fact]
    public void CutterCostsALifeAsAFallDoes()
    {
        Open("level1");
        // Moving the ball to x = 30 does not set a respawn point: after the hit, health is 1 and
        // the ball returns to the level start.
        Run("move ball 30 1 0", "touch cutter");
        Assert.Equal(1, Get<player>("ball").currenthealth);
        Assert.Equal(-1.78f, Find("ball").transform.position.x);
        // Two more hits take health from 1 below 0 and give the same game over as falling.
        Run("touch cutter", "touch cutter");
        Assert.True(Active("gameoverpanel"));
        Assert.False(Get<AudioSource>("loopsound").isPlaying);
        Assert.True(Get<AudioSource>("gameoversound").isPlaying);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void JumpPadKicksTheBallUp()
    {
        Open("level1");
        Run("touch jumppad");
        // The pad gives the same upward speed of 10 as a ground jump.
        Assert.Equal(10f, Get<Rigidbody>("ball").velocity.y);
    }

    [Fact]
    public void LoosePlatformDropsAfterContact()
    {
        Open("level1");
        Rigidbody platform = Get<Rigidbody>("platform");
        // The platform stays kinematic until between 1.9 and 2.1 seconds after contact, then
        // falls.
        Run("touch platform", "wait 1.9");
        Assert.True(platform.isKinematic);
        Run("wait 0.2");
        Assert.False(platform.isKinematic);
        // By 4.1 seconds after contact it is kinematic again.
        Run("wait 2");
        Assert.True(platform.isKinematic);
    }

    [Fact]
    public void LaserTurnsOnAndOff()
    {
        Open("level1");
        // Counted from scene start, the laser is off at 2.9 seconds, on at 3.1 and off again at
        // 4.1.
        Run("wait 2.9");
        Assert.False(Active("laser"));
        Run("wait 0.2");
        Assert.True(Active("laser"));
        Run("wait 1");
        Assert.False(Active("laser"));
    }

    [Fact]
    public void PickupFillsTheNextHudStar()
    {
        Open("level1");
        // Pickup 3 is touched first yet lights hudstar1, so the HUD fills in order of collection,
        // not by pickup number.
        Run("touch pickup3");
        Assert.True(Active("hudstar1"));
        Assert.False(Active("hudstar2"));
        Assert.True(Get<AudioSource>("One shot audio").isPlaying);
        Assert.False(Active("pickup3"));
        // The spawned effect exists at once and is removed by 3.1 seconds.
        Assert.NotNull(Find("coineffect(Clone)"));
        Run("wait 3.1");
        Assert.Null(Find("coineffect(Clone)"));
    }

    [Fact]
    public void FinishShowsAndSavesTheStars()
    {
        Open("level 2");
        // Three touches of two pickups give two stars, so the repeated touch of pickup1 adds
        // nothing.
        Run("touch pickup1", "touch pickup1", "touch pickup2", "touch finish");
        Assert.True(Active("winpanel"));
        Assert.True(Active("winstar2"));
        Assert.False(Active("winstar3"));
        Assert.True(Get<AudioSource>("finish").isPlaying);
        Assert.False(Get<AudioSource>("loopsound").isPlaying);
        Assert.Equal(2, PlayerPrefs.GetInt("level2stars"));
        // Finishing level 2 raises levelreached to 3, opening the next level.
        Assert.Equal(3, PlayerPrefs.GetInt("levelreached"));
        // Time keeps running at 1.9 seconds after the finish and is stopped by 2.1.
        Run("wait 1.9");
        Assert.Equal(1f, Time.timeScale);
        Run("wait 0.2");
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void PauseMenuButtons()
    {
        Open("level1");
        // The wait lets the escape key take effect before the pause panel and the stopped time are
        // checked.
        Run("key escape", "wait 0.02");
        Assert.True(Active("pausepanel"));
        Assert.Equal(0f, Time.timeScale);
        Run("click manager resume");
        Assert.False(Active("pausepanel"));
        Assert.Equal(1f, Time.timeScale);
        // Restart reloads the level and also resets the respawn point that the checkpoint had just
        // set.
        Run("touch checkpoint", "click manager restart", "wait 0.02");
        Assert.Equal("level1", Application.loadedLevelName);
        Assert.Equal(-1.78f, checkpoint.reachedcheckpoint.x);
        Run("click manager exit", "wait 0.02");
        Assert.Equal("levelmenu", Application.loadedLevelName);
        // Each button below leaves the level, so level 1 is reloaded before the next one is tried.
        Load("level1");
        Run("click manager levelmenu", "wait 0.02");
        Assert.Equal("levelmenu", Application.loadedLevelName);
        Load("level1");
        // Leaving for the main menu from a paused game sets time back to 1.
        Run("key escape", "wait 0.02", "click manager mainmenu", "wait 0.02");
        Assert.Equal("Main menu", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CameraFollowsTheBall()
    {
        Open("level1");
        Run("move ball 10 2 0", "wait 0.02");
        Transform camera = Find("camera").transform;
        // The camera sits at the ball's position plus (0, 1.5, -10): a ball at (10, 2, 0) gives
        // (10, 3.5, -10).
        Assert.Equal("(10.00, 3.50, -10.00)", camera.position.ToString());
        // With the stub's LookAt aimed at the ball, d = (0, -1.5, 10), so pitch = -atan2(-1.5, 10)
        // ≈ 0.1489 rad ≈ 8.53°.
        Assert.Equal(8.53f, camera.rotation.eulerAngles.x, 2);
        Assert.Equal(Time.time * 1.2f, RenderSettings.skybox.GetFloat("_Rotation"), 4);
    }

    [Fact]
    public void MenuSkyAndBallTurn()
    {
        Open("Main menu");
        Transform ball = Find("menuball").transform;
        float before = ball.rotation.eulerAngles.z;
        Run("wait 1");
        // Over one second the menu ball turns -150° about z. The stub keeps angles unwrapped, so
        // the difference can be read directly.
        Assert.Equal(-150f, ball.rotation.eulerAngles.z - before, 2);
        Assert.Equal(Time.time * 0.3f, RenderSettings.skybox.GetFloat("_Rotation"), 4);
    }

    [Fact]
    public void TutorialShowsReadyTwoSecondsLater()
    {
        Open("level1");
        Run("click tut Tutorialpanel");
        // The click sets the panel animator's "tut" flag and hides "names" in the same step.
        Assert.True(Get<Animator>("tutpanel").GetBool("tut"));
        Assert.False(Active("names"));
        // "ready" appears between 1.9 and 2.1 seconds after the click, with its own animator flag
        // set.
        Run("wait 1.9");
        Assert.False(Active("ready"));
        Run("wait 0.2");
        Assert.True(Active("ready"));
        Assert.True(Get<Animator>("ready").GetBool("ready"));
    }

    [Fact]
    public void IconPreviewAddsOneImagePerSprite()
    {
        Open("Main menu");
        Sprite[] icons = Get<IconPreview>("icons").icons;
        for (int i = 0; i < icons.Length; i++)
        {
            // Each sprite gets an Image named "icon" plus its index, parented under "icons" and
            // holding that sprite.
            Assert.Same(Find("icons").transform, Find("icon" + i).transform.parent);
            Assert.Same(icons[i], Get<Image>("icon" + i).sprite);
        }
        // There is no icon at index Length, so exactly one image is made per sprite.
        Assert.Null(Find("icon" + icons.Length));
    }

    [Fact]
    public void DpadPressesTheAxesUnderTheFinger()
    {
        Open("level1");
        VirtualAxis left = Get<DpadAxis>("dpadleft").VirtualAxis;
        VirtualAxis right = Get<DpadAxis>("dpadright").VirtualAxis;
        // Point (130, 100) lies inside both the left and right rects, so one finger presses both
        // axes.
        Run("pointer dpad down 130 100 1");
        Assert.Equal(-1f, left.Value);
        Assert.Equal(1f, right.Value);
        // Lifting a different pointer id (2) leaves the press of finger 1 in place.
        Run("pointer dpad up 130 100 2");
        Assert.Equal(-1f, left.Value);
        // Lifting finger 1 releases every axis it pressed.
        Run("pointer dpad up 130 100 1");
        Assert.Equal(0f, left.Value);
        Assert.Equal(0f, right.Value);
        // Point (200, 100) lies only inside the right rect.
        Run("pointer dpad down 200 100 3");
        Assert.Equal(0f, left.Value);
        Assert.Equal(1f, right.Value);
    }
}
