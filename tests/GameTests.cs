/*
 * Runs each game rule against a freshly built scene and checks the state that rule leaves behind.
 * The constructor rebuilds the static scene before every test, so no test depends on another. Axis
 * values in Input are not cleared by BuildScene, so each test sets the axes it reads.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Example;

// The stand-in's scene is static, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so BuildScene clears and repopulates the shared
    /// scene before every test.
    /// </summary>
    public GameTests() => BuildScene();

    static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void RunSetsVelocityAndFacing()
    {
        // A nonzero starting y shows that running changes only x; Jump is set to 0 so no jump adds
        // to y.
        Get<Rigidbody2D>("Player").velocity = new Vector2(0, 3);
        Input.SetAxis("Jump", 0);
        // Axis 0 expects flipX to stay true, so facing keeps the last direction while the player
        // stands still. The x velocity is 5 times the axis because BuildScene sets playerSpeed to
        // 5.
        foreach (var (axis, flipX) in new[] { (1, false), (-1, true), (0, true) })
        {
            Input.SetAxis("Horizontal", axis);
            Frame();
            Assert.Equal(new Vector2(5 * axis, 3), Get<Rigidbody2D>("Player").velocity);
            Assert.Equal(flipX, Get<SpriteRenderer>("Player").flipX);
        }
    }

    [Fact]
    public void JumpOnlyWhileGrounded()
    {
        Input.SetAxis("Jump", 1);
        Frame();
        // Before any ground contact, Jump gives no lift.
        Assert.Equal(0, Get<Rigidbody2D>("Player").velocity.y);
        Touch("Feet", "Ground");
        Frame();
        Assert.Equal(6, Get<Rigidbody2D>("Player").velocity.y);
        // The asserted rise follows frame time: 300 × 0.02 gives 6 in the first frame, then 3 for
        // each 0.01 s frame, so 6 + 4 × 3 = 18. The check uses 3 decimal places to allow for float
        // error.
        for (int i = 0; i < 4; i++) Frame(0.01f);
        Assert.Equal(18, Get<Rigidbody2D>("Player").velocity.y, 3);
    }

    [Fact]
    public void FeetOnGroundMakeThePlayerGrounded()
    {
        var controller = Get<PlayerControllerScript>("Player");
        Touch("Feet", "Ground");
        Assert.True(controller.ground);
        Touch("Feet", "Ground", "OnTriggerExit2D");
        Assert.False(controller.ground);
        Touch("Feet", "Ground", "OnTriggerStay2D");
        Assert.True(controller.ground);
    }

    [Fact]
    public void FeetStompTheEnemy()
    {
        Touch("Feet", "Enemy");
        Assert.Null(GameObject.Find("Enemy"));
    }

    [Fact]
    public void EnemyPatrolsAndTurnsAtBlocks()
    {
        // The y of -1 must survive each frame, so patrol sets only x: 2 times the direction, with
        // localScale.x equal to the direction.
        Get<Rigidbody2D>("Enemy").velocity = new Vector2(0, -1);
        foreach (var direction in new[] { 1, -1, 1 })
        {
            Frame();
            Assert.Equal(new Vector2(2 * direction, -1), Get<Rigidbody2D>("Enemy").velocity);
            Assert.Equal(direction, GameObject.Find("Enemy").transform.localScale.x);
            Touch("Enemy", "EnemyBlock");
        }
    }

    [Theory]
    [InlineData("Enemy")]
    [InlineData("DeathBox")]
    public void HazardCostsALifeAndResetsThePlayer(string hazard)
    {
        // Touching the ground first must not cost a life, so only contact with the player brings
        // lives from 3 to 2.
        Touch(hazard, "Ground");
        GameObject.Find("Player").transform.position = new Vector2(6, 4);
        Touch(hazard, "Player");
        Assert.Equal("Lives: 2", Get<Text>("LifeText").text);
        // (0, 1) is where BuildScene places the player, so moving it to (6, 4) first makes the
        // reset visible.
        Assert.Equal(new Vector2(0, 1), (Vector2)GameObject.Find("Player").transform.position);
    }

    [Fact]
    public void LifePickupAddsALifeAndScoreItemNothing()
    {
        Touch("Player", "ScoreItem");
        Assert.Equal("Lives: 3", Get<Text>("LifeText").text);
        Touch("Player", "Life");
        Assert.Equal("Lives: 4", Get<Text>("LifeText").text);
        Assert.Null(GameObject.Find("Life"));
    }

    [Fact]
    public void FinishDeclaresTheWin()
    {
        var output = new StringWriter();
        // Debug.Log writes through Console, so capturing Console output catches the win message.
        Console.SetOut(output);
        Touch("Player", "Finish");
        Assert.Equal("You Won!", output.ToString().Trim());
    }
}
