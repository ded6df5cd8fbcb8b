/*
 * Checks the small scene scripts: missile-trail copies, the death animation, path gizmo lines, the
 * click hit test, the material copier, and props that move, spin or play a looping sound. Most
 * tests add the scripts, run one or more frames, and compare positions, rotations, active states
 * or clones found by name. Turned states expected rotations as Euler angles in degrees and
 * compares them with world rotations one component at a time. The last test also sets
 * Time.timeScale to 0 to see which props keep moving.
 */
using UnityEngine;
using Xunit;

public class PropsTests : SceneTest
{
    static void Turned(GameObject go, float x, float y, float z)
    {
        // Each component must match to four places, so the same turn with all signs flipped,
        // though it is an equal rotation, fails here.
        Quaternion expected = Quaternion.Euler(x, y, z), actual = go.transform.rotation;
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
        Assert.Equal(expected.w, actual.w, 4);
    }

    [Fact]
    public void MissileTrailCopiesEachFrameWhileItsFlagIsSetAndEachCopyGoesSoon()
    {
        GameObject launcher = new GameObject("launcher");
        launcher.transform.position = new Vector3(1, 2, 3);
        launcher.AddComponent<MissileTrail>().Missile = new GameObject("Missile");
        new GameObject("launcher1").AddComponent<MissileTrail1>().Missile = new GameObject("Missile1");
        Engine.Frame();
        Assert.Null(GameObject.Find("Missile(Clone)"));
        MissileTrail.chunkchk = true;
        Engine.Frame();
        // Only MissileTrail's own static flag lets it copy: the next frame gives a copy at the
        // launcher, while MissileTrail1 makes none.
        Assert.Equal(launcher.transform.position, GameObject.Find("Missile(Clone)").transform.position);
        Assert.Null(GameObject.Find("Missile1(Clone)"));
        MissileTrail.chunkchk = false;
        MissileTrail1.chunkchk = true;
        // 0.1 s after its flag is cleared, MissileTrail's copy must be gone, while MissileTrail1
        // now copies.
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("Missile(Clone)"));
        Assert.NotNull(GameObject.Find("Missile1(Clone)"));
    }

    [Fact]
    public void DeathPlaysTheEnemysDeathAnimation()
    {
        death show = Engine.Fill(new GameObject("death").AddComponent<death>());
        Animation animation = show.enemy.AddComponent<Animation>();
        Engine.Frame();
        Assert.True(animation.IsPlaying("death"));
    }

    [Fact]
    public void PathDrawsLinesBetweenConsecutivePoints()
    {
        GameObject path = new GameObject("path");
        path.AddComponent<PathShow>();
        // Three points give two lines, each running from one child to the next in child order.
        Vector3[] points = { new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(2, 0, 5) };
        foreach (Vector3 point in points) Child(path, "point").transform.position = point;
        path.SendMessage("OnDrawGizmos");
        Assert.Equal(2, Engine.lines.Count);
        Assert.Equal(new[] { points[0], points[1] }, Engine.lines[0]);
        Assert.Equal(new[] { points[1], points[2] }, Engine.lines[1]);
    }

    [Fact]
    public void HitCheckerTellsWhetherTheClickIsOnTheButton()
    {
        Camera cam = MainCamera();
        new GameObject("buttons").AddComponent<Mybutton>();
        // Both boxes sit 10 units along z, with the other box 3 units off to the side.
        GameObject button = Box("button", new Vector3(0, 0, 10)), other = Box("other", new Vector3(3, 0, 10));
        Engine.Click(button);
        Assert.True(Mybutton.HitChecker(button));
        Assert.False(Mybutton.HitChecker(other));
        Assert.True(Mybutton.HitChecker(button, cam));
        Assert.False(Mybutton.HitChecker(other, cam));
        // After a click at the zero vector, the button must not count as hit by either form.
        Engine.Click(new Vector3());
        Assert.False(Mybutton.HitChecker(button));
        Assert.False(Mybutton.HitChecker(button, cam));
    }

    [Fact]
    public void ShiftCopiesTheElevenMaterials()
    {
        shift copier = Engine.Fill(new GameObject("shift").AddComponent<shift>());
        Material[] originals = new Material[11];
        for (int i = 0; i < 11; i++) originals[i] = new Material("m" + i);
        copier.t.AddComponent<Renderer>().materials = originals;
        Engine.Frame();
        Assert.Equal(11, copier.materials.Length);
        Assert.Equal("m10", copier.materials[10].name);
        // The copies keep the original names but must be new objects.
        Assert.NotSame(originals[10], copier.materials[10]);
    }

    [Fact]
    public void PropsMoveSpinAndSound()
    {
        GameObject up = new GameObject("DelItSelf"), jet = new GameObject("jet"), excavator = new GameObject("excavator");
        GameObject target = new GameObject("target"), tyre = new GameObject("tyre"), tyre2 = new GameObject("tyre2");
        GameObject gun = new GameObject("gun"), marker = new GameObject("marker");
        up.AddComponent<DelItSelf>();
        jet.AddComponent<jetRotate>();
        excavator.AddComponent<rotationexcavator>();
        target.AddComponent<targetrotate>();
        tyre.AddComponent<tyrerotate>();
        tyre2.AddComponent<tyrerotate2>();
        gun.AddComponent<gunfrontrotate>();
        marker.transform.position = new Vector3(0, 1, 0);
        Engine.Fill(marker.AddComponent<targetflow>()).target.position = new Vector3(3, 7, 4);
        AudioSource sound = marker.AddComponent<AudioSource>();
        marker.AddComponent<LoopingSound>();
        Engine.Frame();
        // After one frame, DelItSelf has risen 0.1, jet and target have turned 0.5 degrees, the
        // tyres 20 degrees, and the excavator 18 times the frame time in degrees.
        Assert.Equal(0.1f, up.transform.localPosition.y, 5);
        Turned(jet, 0, 0.5f, 0);
        Turned(excavator, 0, 18 * Engine.FrameTime, 0);
        Turned(target, 0, 0.5f, 0);
        Turned(tyre, 0, 20, 0);
        Turned(tyre2, 20, 0, 0);
        Turned(gun, 0, 0, 0);
        // The marker takes the target's x and z but keeps its own height of 1.
        Assert.Equal(new Vector3(3, 1, 4), marker.transform.position);
        Assert.True(sound.isPlaying);
        // At timeScale 0, once gunfront is set, the gun turns 50 degrees about z, while target and
        // excavator must hold their first-frame angles.
        gunfrontrotate.gunfront = true;
        Time.timeScale = 0;
        Engine.Frame();
        Turned(gun, 0, 0, 50);
        Turned(target, 0, 0.5f, 0);
        Turned(excavator, 0, 18 * Engine.FrameTime, 0);
        Time.timeScale = 1;
        // With time running again, 0.1 s later the clip position must read 0.1.
        Engine.Run(0.1f);
        Assert.Equal(0.1f, sound.time, 4);
    }
}
