/*
 * Tests enemy patrols, the boss turning and the boss dying by stepping the stub engine with
 * Level.Run and then checking transforms, health, triggers and flags. Each test gets a new Level,
 * but Engine's lists are static and never cleared, so behaviours registered by earlier instances
 * keep receiving frames.
 */
using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class LevelTests
{
    Level level = new Level();

    [Fact]
    public void EnemiesPatrolAndTurn()
    {
        var walker = level.walker.transform;
        // Run(0.6f) steps 36 frames and Run(0.4f) steps 24 more, one second in all.
        level.Run(0.6f);
        Equal(1f, walker.localScale.x);
        level.Run(0.4f);
        Equal(-1f, walker.localScale.x);
        Equal(1f, level.walker1.transform.localScale.x);
        InRange(walker.position.x, -0.3f, 0.3f);
        Equal(walker.position.x, level.walker1.transform.position.x);
        InRange(level.flyer.transform.position.y, -2f, 1.5f);
    }

    [Fact]
    public void BossTurnsOnlyWhenThePlayerCrosses()
    {
        var player = level.boss.player.transform;
        player.position = new Vector3(-3, 0, 0);
        // Each Run(0.5f) is 30 frames.
        level.Run(0.5f);
        Equal(180f, level.boss.transform.eulerAngles.y);
        player.position = new Vector3(4, 0, 0);
        level.Run(0.5f);
        Equal(360f, level.boss.transform.eulerAngles.y);
    }

    [Fact]
    public void BossDiesAndItsRoomGoesTwoSecondsLater()
    {
        var boss = level.boss;
        var room = boss.transform.parent.gameObject;
        // The expected 150 after 50 damage assumes the health starts at 200, so the later hit of
        // 150 reaches zero.
        boss.TakeDamage(50);
        level.Run(0.1f);
        Equal(150f, boss.healthBar.value);
        boss.TakeDamage(150);
        Equal(new[] { "die" }, boss.anim.triggers);
        True(boss.healthBar.gameObject.destroyed && boss.goal.activeSelf);
        // The killing hit comes with no frames after it, so the room must go between 1.9 s (114
        // frames) and 2.1 s (126 frames) later.
        level.Run(1.9f);
        False(boss.gameObject.destroyed || room.destroyed);
        level.Run(0.2f);
        True(room.destroyed);
    }
}
