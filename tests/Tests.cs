/*
 * xUnit checks that drive the scene through Program.Play and compare the positions it prints. Each
 * test first calls Load, which rebuilds the scene through LoadScene (clearing Scene.objects and
 * resetting the time) and then moves the player. Later Play calls in the same test continue from
 * whatever state the earlier calls left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
    private static void Load(float playerX)
    {
        Program.LoadScene();
        GameObject.FindWithTag("Player").transform.position = new Vector2(playerX, -3);
    }

    [Fact]
    public void PlayerMovesAtItsSpeedInsideTheScreen()
    {
        Load(0);
        // Ten frames of 0.02 s cover 0.2 s, so the expected 1.40 means 7 units per second.
        Assert.Contains("Player(1.40,-3.00)", Program.Play("10 1 0"));
        // Adding 0.99 on each axis, about 1.40 divided by √2, means diagonal input keeps the same
        // speed.
        Assert.Contains("Player(2.39,-2.01)", Program.Play("10 1 1"));
        Assert.Contains("Player(6.75,4.75)", Program.Play("100 1 1"));
        // Both runs are long enough to reach the edges, so ±6.75 and ±4.75 are the limits the
        // player is held to.
        Assert.Contains("Player(-6.75,-4.75)", Program.Play("200 -1 -1"));
    }

    [Fact]
    public void SpaceFiresUpEveryFifthOfASecond()
    {
        Load(-6);
        string[] shots = Program.Play("21 0 0 space").Split(' ').Where(o => o.StartsWith("Untagged(-6.00,")).ToArray();
        Assert.Equal(new[] { "Untagged(-6.00,1.00)", "Untagged(-6.00,-1.00)", "Untagged(-6.00,-3.00)" }, shots);
    }

    [Fact]
    public void EnemyFiresAtThePlayerEveryFourFifthsOfASecond()
    {
        Load(4.5f);
        Assert.Equal("t=0.90 Player(4.50,-3.00) Enemy(0.00,3.00) Untagged(2.64,-0.52) Untagged(0.24,2.68)", Program.Play("45 0 0"));
        Load(0);
        Assert.Equal("t=4.00 Enemy(0.00,3.00)", Program.Play("200 0 0"));
    }

    [Fact]
    public void BulletHitsOnlyItsTargetAndVanishes()
    {
        Load(0);
        Assert.Equal("t=0.04 Player(0.00,-3.00) Enemy(0.00,3.00) Untagged(0.00,2.90)", Program.Play("2 0 0"));
        Assert.Equal("t=1.16 Player(0.00,-3.00) Enemy(0.00,3.00) Untagged(0.00,1.30)", Program.Play("56 0 0"));
    }

    [Fact]
    public void EnemyDiesAfterFiveHitsAndPlayerAfterTwo()
    {
        Load(0);
        Assert.Contains("Enemy", Program.Play("68 0 0 space"));
        Assert.DoesNotContain("Enemy", Program.Play("1 0 0 space"));
        Assert.Contains("Player", Program.Play("29 0 0"));
        Assert.DoesNotContain("Player", Program.Play("1 0 0"));
    }

    [Fact]
    public void BulletOffTheScreenIsDestroyed()
    {
        Load(-6);
        Program.Play("1 0 0 space");
        Assert.Contains("Untagged(-6.00,4.80)", Program.Play("39 0 0"));
        Assert.DoesNotContain("Untagged(-6.00,", Program.Play("2 0 0"));
    }
}
