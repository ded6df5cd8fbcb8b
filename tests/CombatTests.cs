/*
 * Runs the shooting, enemy-chase, enemy-aim, parking and ground-crash scripts through scripted
 * frames and checks what they switch on or off, count and log. Each test builds objects with the
 * SceneTest helpers Box and Child, fills script fields through Engine.Fill, moves time with
 * Engine.Frame or Engine.Run, and then asserts. Static counters such as firearea.counter and
 * sphereray.countertank4 are read first and judged by how much they rose, so values left by
 * earlier tests do not matter.
 */
using UnityEngine;
using Xunit;

public class CombatTests : SceneTest
{
    /// <summary>An enemy as its prefab holds it: three green bars, a red bar and a marker.</summary>
    static GameObject Enemy(Vector3 position)
    {
        GameObject enemy = Box("enemy", position);
        enemy.tag = "enemy";
        enemy.AddComponent<Animation>();
        enemy.AddComponent<CharterScript>();
        // The order of this array sets the child indexes read later: 0 is lifegreen1, 3 is lifered
        // and 4 is round. Reordering it breaks those checks.
        foreach (string part in new[] { "lifegreen1", "lifegreen2", "lifegreen3", "lifered", "round" }) Child(enemy, part);
        return enemy;
    }

    [Fact]
    public void PlayerRaysKillEnemiesOnEachSideAndEachRedBarGoesLater()
    {
        int before = firearea.counter;
        new GameObject("player").AddComponent<playerscript>();
        // The player stays at the origin, and one enemy stands 3 units away on each of +z, -z, -x
        // and +x, so a kill is needed in all four directions.
        GameObject[] enemies = { Enemy(new Vector3(0, 0, 3)), Enemy(new Vector3(0, 0, -3)), Enemy(new Vector3(-3, 0, 0)), Enemy(new Vector3(3, 0, 0)) };
        // This box is tagged enemy but stands 5 units out; the count rising by exactly 4 shows
        // that it stays out of reach.
        Box("far", new Vector3(0, 0, 5)).tag = "enemy";
        Engine.Frame();
        Assert.Equal(before + 4, firearea.counter);
        foreach (GameObject enemy in enemies)
        {
            Assert.False(enemy.GetComponent<BoxCollider>().enabled);
            Assert.True(enemy.GetComponent<Animation>().IsPlaying("death"));
            Assert.False(enemy.GetComponent<CharterScript>().enabled);
            // After one frame the first green bar and the marker are hidden while the red bar
            // still shows; only the later Engine.Run(2) hides the red bar.
            Assert.False(enemy.transform.GetChild(0).gameObject.activeSelf);
            Assert.False(enemy.transform.GetChild(4).gameObject.activeSelf);
            Assert.True(enemy.transform.GetChild(3).gameObject.activeSelf);
        }
        Engine.Run(2);
        foreach (GameObject enemy in enemies) Assert.False(enemy.transform.GetChild(3).gameObject.activeSelf);
        // An untagged box on the +z line, in front of the dead enemy there, must not raise the
        // counter again.
        Box("rock", new Vector3(0, 0, 2));
        Engine.Frame();
        Assert.Equal(before + 4, firearea.counter);
    }

    [Fact]
    public void ShotFrontHitShowsSmokeAndRaisesItsCounterOnce()
    {
        new GameObject("shot").AddComponent<sphereray>();
        GameObject ground = Box("ground", new Vector3(0, 0, 1.5f));
        ground.tag = "ground";
        Engine.Frame();
        Assert.False(sphereray.chunksstop);
        ground.SetActive(false);
        GameObject tank = Box("tank4", new Vector3(0, 0, 1.5f));
        tank.tag = "tank";
        GameObject smoke = Child(tank, "smoke");
        smoke.SetActive(false);
        // countertank4 is static and read first; the tank stays in place for two frames, yet the
        // counter must rise by only one.
        int counter4 = sphereray.countertank4;
        Engine.Frame();
        Engine.Frame();
        Assert.True(sphereray.chunksstop);
        Assert.True(smoke.activeSelf);
        Assert.Equal(1, sphereray.enemy3);
        Assert.Equal(counter4 + 1, sphereray.countertank4);
        Assert.Contains("counter 3 1", Engine.log);
        tank.SetActive(false);
        Box("tank3", new Vector3(0, 0, 1.5f));
        // chunksstop is static and still true from the last hit, so it is cleared by hand before
        // the next shot.
        sphereray.chunksstop = false;
        Engine.Frame();
        Assert.Equal(1, sphereray.enemy2);
        Assert.Equal(counter4 + 1, sphereray.countertank4);
    }

    [Fact]
    public void ShotBackHitRaisesTheCounterOfWhatWasHit()
    {
        new GameObject("shot").AddComponent<sphereray>();
        int counter5 = sphereray.countertank5;
        Box("tank5", new Vector3(0, 0, -1.5f));
        Engine.Frame();
        Assert.True(sphereray.chunksstop);
        Assert.Equal(counter5 + 1, sphereray.countertank5);
    }

    static void ChaseAndFire<T>(string suffix) where T : MonoBehaviour, new()
    {
        Engine.Reset();
        GameObject enemy = new GameObject("enemy");
        CharterScript1 driver = enemy.AddComponent<CharterScript1>();
        driver.enabled = false;
        // Through dynamic, one method body reads the same-named fields player, col2, col3 and
        // distance on each of the ten types.
        dynamic follow = Engine.Fill(enemy.AddComponent<T>());
        // The enemy is at the origin, so the player at (3, 4, 0) is sqrt(9 + 16) = 5 away, which
        // is the distance checked after the frame.
        follow.player.position = new Vector3(3, 4, 0);
        GameObject col2 = follow.col2, col3 = follow.col3;
        // The suffix ties the names to the variant: enemyfollow gets COL2 and COL3, enemyfollow1
        // gets COL21 and COL31, and so on.
        col2.name = "COL2" + suffix;
        col3.name = "COL3" + suffix;
        col3.SetActive(false);
        Child(enemy, "body");
        GameObject weapon = Child(enemy, "weapon");
        attackdistance range = weapon.AddComponent<attackdistance>();
        weapon.AddComponent<WeaponController>();
        weapon.AddComponent<AILook>();
        WeaponLauncher launcher = weapon.AddComponent<WeaponLauncher>();
        Child(weapon, "a");
        Child(weapon, "b");
        GameObject gun = Child(weapon, "gun");
        Engine.Frame();
        Assert.Equal(5f, (float)follow.distance);
        // With ammo 0 and then 1, the gun must show at the second trigger only when ammo is above
        // zero. The second pass repeats the whole cycle from the state the first pass left.
        foreach (int ammo in new[] { 0, 1 })
        {
            launcher.Ammo = ammo;
            enemy.SendMessage("OnTriggerEnter", col2.AddComponent<BoxCollider>());
            Assert.True((bool)typeof(T).GetField("distancechk").GetValue(null));
            Assert.False(col2.activeSelf);
            Assert.True(col3.activeSelf);
            Assert.False(gun.activeSelf);
            Assert.False(range.enabled);
            Assert.False(launcher.enabled);
            Assert.True(driver.enabled);
            enemy.SendMessage("OnTriggerEnter", col3.AddComponent<BoxCollider>());
            Assert.False((bool)typeof(T).GetField("distancechk").GetValue(null));
            Assert.True(col2.activeSelf);
            Assert.Equal(ammo > 0, gun.activeSelf);
            Assert.True(launcher.enabled);
            Assert.False(range.enabled);
            Assert.False(driver.enabled);
        }
    }

    [Fact]
    public void EnemiesChaseAtTheirFirstTriggerAndFireAgainAtTheSecondWhileTheyHaveAmmo()
    {
        ChaseAndFire<enemyfollow>("");
        ChaseAndFire<enemyfollow1>("1");
        ChaseAndFire<enemyfollow2>("2");
        ChaseAndFire<enemyfollow3>("3");
        ChaseAndFire<enemyfollow4>("4");
        ChaseAndFire<enemyfollow5>("5");
        ChaseAndFire<enemyfollow6>("6");
        ChaseAndFire<enemyfollow7>("7");
        ChaseAndFire<enemyfollow8>("8");
        ChaseAndFire<enemyfollow9>("9");
    }

    [Fact]
    public void EnemyLooksAtTheChosenVehicle()
    {
        // bus is static, and 2 picks p2 here. With the enemy at the origin and p2 at x -10, facing
        // p2 turns forward to nearly (-1, 0, 0).
        excavatorselectionscript.bus = 2;
        enemylook look = Engine.Fill(new GameObject("enemy").AddComponent<enemylook>());
        look.p1.position = new Vector3(10, 0, 0);
        look.p2.position = new Vector3(-10, 0, 0);
        look.p3.position = new Vector3(0, 0, 10);
        Engine.Frame();
        Assert.Same(look.p2, look.ourplayer);
        Assert.True(look.transform.TransformDirection(Vector3.forward).x < -0.99f);
    }

    [Fact]
    public void CarOverParkingSnapsOntoItsMarkOnce()
    {
        GameObject car = new GameObject("car");
        car.transform.position = new Vector3(0, 5, 0);
        Rigidbody body = car.AddComponent<Rigidbody>();
        Detection detection = Engine.Fill(car.AddComponent<Detection>());
        detection.parking.SetActive(false);
        // The mark is at (0.3, 0, 0.4), turned 90 degrees about y. The car must take the mark's x,
        // z and rotation but keep its own height of 5, and the two-decimal ToString text keeps
        // float noise out of the check.
        detection.parkingRef.transform.position = new Vector3(0.3f, 0, 0.4f);
        detection.parkingRef.transform.rotation = Quaternion.Euler(0, 90, 0);
        Box("Parking", new Vector3());
        Engine.Frame();
        Assert.True(body.isKinematic);
        Assert.Equal("(0.30, 5.00, 0.40)", car.transform.position.ToString());
        Assert.Equal(detection.parkingRef.transform.rotation, car.transform.rotation);
        Assert.True(detection.parking.activeSelf);
        // Moving the mark after the snap must leave the car where it is, so the snap happens only
        // once.
        detection.parkingRef.transform.position = new Vector3(-0.3f, 0, 0);
        Engine.Frame();
        Assert.Equal("(0.30, 5.00, 0.40)", car.transform.position.ToString());
    }

    [Fact]
    public void GroundContactFailsTheLevelHalfASecondLater()
    {
        GameDialogs dialogs = Dialogs(MainCamera());
        GameObject wood = new GameObject("wood");
        wood.AddComponent<woodcol>();
        GameObject ground = Box("ground", new Vector3(0, -2, 0));
        Engine.Frame();
        wood.SendMessage("OnCollisionEnter", new Collision(ground.GetComponent<Collider>()));
        Engine.Run(0.5f);
        Assert.False(dialogs.failed.activeSelf);
        // An untagged contact left the dialog shut after 0.5 s. Once the ground is tagged, a
        // contact must fail the level later than 0.48 s but within one more frame step.
        ground.tag = "ground";
        wood.SendMessage("OnCollisionEnter", new Collision(ground.GetComponent<Collider>()));
        Engine.Run(0.48f);
        Assert.False(dialogs.failed.activeSelf);
        Engine.Run(Engine.FrameTime);
        Assert.True(dialogs.failed.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(TimeController.isGamePaused);
    }
}
