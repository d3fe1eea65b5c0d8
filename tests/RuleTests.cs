/*
 * Tests the edge cases the jobs depend on, using the same harness and text commands. Static state
 * such as saved prefs, network reachability or the respawn point is set before a scene opens, so
 * the scripts read it on load. Each theory row starts from Play's fresh reset. The inputs are
 * boundaries: zero, a non-number, a saved value already above the result, a repeated press, a
 * point left of the current one.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules the jobs rest on, related cases grouped.
public class RuleTests : Play
{
    [Theory]
    [InlineData(0f, 0f)]
    [InlineData(0.5f, 1f)]
    public void MenuAudioIsMutedOnlyByASavedVolumeOfZero(float saved, float volume)
    {
        PlayerPrefs.SetFloat("musicvolume", saved);
        Open("Main menu");
        // Only a saved 0 mutes the menu source. A saved 0.5 still leaves it at 1.
        Assert.Equal(volume, Get<AudioSource>("menu").volume);
    }

    [Fact]
    public void RatePromptWaitsForTheNetwork()
    {
        Application.internetReachability = NetworkReachability.NotReachable;
        Open("Main menu");
        Open("Main menu");
        // Three offline openings show nothing, and the first online one after them does.
        Open("Main menu");
        Assert.False(Active("ratepanel"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Open("Main menu");
        Assert.True(Active("ratepanel"));
    }

    [Fact]
    public void RemindMeLaterPutsThePromptOffForThreeOpenings()
    {
        // Marks the prompt as seen once before, with a count of 1, so it is not the first run.
        PlayerPrefs.SetString("firsttimerater", "no");
        PlayerPrefs.SetString("counterrater", "1");
        Open("Main menu");
        // "Remind me later" hides the panel, then it stays hidden for two openings and returns on
        // the third.
        Run("click rater ButtonRemindMeLater");
        Assert.False(Active("ratepanel"));
        Open("Main menu");
        Open("Main menu");
        Assert.False(Active("ratepanel"));
        Open("Main menu");
        Assert.True(Active("ratepanel"));
    }

    [Fact]
    public void ANonNumericRateCountShowsNothing()
    {
        PlayerPrefs.SetString("firsttimerater", "no");
        // A count that is not a number leaves the panel hidden, and the opening does not fail.
        PlayerPrefs.SetString("counterrater", "soon");
        Open("Main menu");
        Assert.False(Active("ratepanel"));
    }

    [Fact]
    public void OnlyTheFirstLevelIsOpenWithoutProgress()
    {
        Open("levelmenu");
        Assert.True(Get<Button>("button1").interactable);
        Assert.False(Get<Button>("button2").interactable);
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    [InlineData(3, 3)]
    public void FinishCountsTheStarsCollected(int pickups, int stars)
    {
        // A stale 9 is saved first, so a finish with no pickups must overwrite it with 0.
        PlayerPrefs.SetInt("star", 9);
        Open("level1");
        for (int k = 1; k <= pickups; k++)
        {
            Run("touch pickup" + k);
        }
        Run("touch finish");
        Assert.Equal(stars, PlayerPrefs.GetInt("star"));
        for (int k = 1; k <= 3; k++)
        {
            // winstar k is active exactly when k is at most the number of stars earned.
            Assert.Equal(k <= stars, Active("winstar" + k));
        }
    }

    [Theory]
    [InlineData("level1", 0, 2)]
    [InlineData("level5", 9, 9)]
    [InlineData("level15", 3, 3)]
    public void LevelReachedOnlyRisesAndNotPastFifteen(string level, int saved, int reached)
    {
        // Rows: finishing level 1 from 0 saves 2. A saved 9 is not lowered by finishing level 5.
        // Finishing level 15 leaves a saved 3 as it is.
        PlayerPrefs.SetInt("levelreached", saved);
        Open(level);
        Run("touch finish");
        Assert.Equal(reached, PlayerPrefs.GetInt("levelreached"));
    }

    [Fact]
    public void ACheckpointFurtherLeftKeepsTheLastOne()
    {
        // The respawn point is preset to x = 25, right of this checkpoint at 20, so touching it
        // changes nothing and shows no text.
        checkpoint.reachedcheckpoint = new Vector3(25f, 1f, 0f);
        Open("level1");
        Run("touch checkpoint");
        Assert.Equal(25f, checkpoint.reachedcheckpoint.x);
        Assert.False(Active("checkpointtext"));
    }

    [Fact]
    public void JumpButtonWorksOnceFromTheGround()
    {
        Open("level1");
        Rigidbody body = Get<Rigidbody>("ball");
        Run("click ball jumpbtn");
        Assert.Equal(0f, body.velocity.y);
        // After touching ground two presses still give 10, not more, so only one jump counts.
        Run("touch ground", "click ball jumpbtn", "click ball jumpbtn");
        Assert.Equal(10f, body.velocity.y);
    }

    [Fact]
    public void ResumeDoesNothingUnlessPaused()
    {
        Open("level1");
        // The panel is shown directly, without the escape key, so time is still at 1 from Play.
        // Resume then leaves the panel shown.
        Find("pausepanel").SetActive(true);
        Run("click manager resume");
        Assert.True(Active("pausepanel"));
    }
}
