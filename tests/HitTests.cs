/*
 * Builds a fresh Scene for each case, fires at named parts and checks the shot text, Points, the
 * static shot counters, root health, hoMove's pause, collider state and the failed panel. Points
 * and the counters are static, so the constructor clears them, while each Scene writes its own
 * level.
 */
using UnityEngine;
using Xunit;

public class HitTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one.
    /// </summary>
    public HitTests()
    {
        PlayerPrefs.SetInt("Points", 0);
        GamePlayController.headShots = GamePlayController.bodyShots = GamePlayController.legShots = 0;
    }

    /// <summary>
    /// True only while all three part colliders are enabled.
    /// </summary>
    static bool CollidersOn(Scene scene)
    {
        return scene.parts["head"].GetComponent<BoxCollider>().enabled
            && scene.parts["body"].GetComponent<BoxCollider>().enabled
            && scene.parts["leg"].GetComponent<BoxCollider>().enabled;
    }

    /// <summary>
    /// Health is checked against the Status start of 100: the body row expects 90, ten below and
    /// equal to the bullet's Damage, while the head and leg rows expect 70.
    /// </summary>
    [Theory]
    [InlineData("head", "Bravo!! Head Shot", 60, 1, 0, 0, 70)]
    [InlineData("body", "Body Shot", 40, 0, 1, 0, 90)]
    [InlineData("leg", "Leg Shot", 70, 0, 0, 1, 70)]
    public void AShotOnAnEnemyScoresCountsAndDamages(string part, string text, int points, int head, int body, int leg, int health)
    {
        Scene scene = new Scene(3, "Enemy");
        Assert.True(scene.Fire(part));
        Assert.Equal(text, scene.shotText.text);
        Assert.Equal(points, PlayerPrefs.GetInt("Points"));
        Assert.Equal(new[] { head, body, leg },
            new[] { GamePlayController.headShots, GamePlayController.bodyShots, GamePlayController.legShots });
        Assert.Equal(health, scene.root.GetComponent<Status>().Health);
        Assert.True(scene.root.GetComponent<hoMove>().paused);
        Assert.False(scene.failedPanel.activeSelf);
    }

    [Fact]
    public void BodyShotOnLevelOneFailsTheMission()
    {
        Scene scene = new Scene(1, "Enemy");
        scene.Fire("body");
        Assert.True(scene.failedPanel.activeSelf);
        // A failing shot is expected to score nothing and leave health at 100.
        Assert.Equal(0, PlayerPrefs.GetInt("Points"));
        Assert.Equal(100, scene.root.GetComponent<Status>().Health);
    }

    [Fact]
    public void OnLevelsOneAndTwoHeadAndBodyFailWhileALegStillScores()
    {
        foreach (int level in new[] { 1, 2 })
            foreach (string part in new[] { "head", "body" })
            {
                Scene scene = new Scene(level, "Enemy");
                scene.Fire(part);
                Assert.True(scene.failedPanel.activeSelf, part + " on level " + level);
            }
        Scene legScene = new Scene(2, "Enemy");
        legScene.Fire("leg");
        Assert.False(legScene.failedPanel.activeSelf);
        // Points is reset only in the constructor, so 70 here also means the four failed shots
        // before it added nothing.
        Assert.Equal(70, PlayerPrefs.GetInt("Points"));
    }

    [Fact]
    public void AnyPartOfARootNotTaggedEnemyFails()
    {
        foreach (string part in new[] { "head", "body", "leg" })
        {
            Scene scene = new Scene(5, "Civilian");
            scene.Fire(part);
            Assert.True(scene.failedPanel.activeSelf, part);
        }
        Assert.Equal(0, PlayerPrefs.GetInt("Points"));
    }

    [Fact]
    public void HeadAndBodyHitsTurnTheCollidersOffOnLevelThreeAndBelowOnly()
    {
        foreach (string part in new[] { "head", "body" })
        {
            Scene low = new Scene(3, "Enemy");
            low.Fire(part);
            Assert.False(CollidersOn(low), part + " on level 3");
            // With the colliders off, the follow-up leg shot is reported as a miss.
            Assert.False(low.Fire("leg"));

            Scene high = new Scene(4, "Enemy");
            high.Fire(part);
            Assert.True(CollidersOn(high), part + " on level 4");
            // Level 4 keeps the colliders on and expects the model, not root, to play bodyshot
            // once.
            Assert.Equal("bodyshot", high.model.GetComponent<Animation>().playing);
            Assert.Equal(WrapMode.Once, high.model.GetComponent<Animation>().wrapMode);
        }
    }

    [Fact]
    public void LegHitTurnsTheCollidersOffOnEveryLevel()
    {
        Scene scene = new Scene(5, "Enemy");
        scene.Fire("leg");
        Assert.False(CollidersOn(scene));
    }
}
