/*
 * xUnit tests for single camera, input and physics scripts. Each test builds objects with
 * Scenes.make, sets touches, axes, keys or accelerometer readings on Host, advances frames with
 * Host.Step, and then checks transforms, flags, clips or log lines. xUnit makes a new instance of
 * the class for every test, so Host.Reset in the constructor runs before each test.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ComponentTests
{
    public ComponentTests() { Host.Reset(); }

    static Touch touch(float x, float y, TouchPhase phase, float dx = 0f)
    {
        return new Touch { position = new Vector2(x, y), phase = phase, deltaPosition = new Vector2(dx, 0f) };
    }

    static float distance(Component c, Transform target) { return Vector3.Distance(c.transform.position, target.position); }

    [Fact]
    public void orbit_camera_swipe_turns_and_drifts()
    {
        Transform target = Scenes.make("target").transform;
        CameraRotation cam = Scenes.make<CameraRotation>("camera");
        cam.target = target;
        Host.SetTouches(touch(500f, 500f, TouchPhase.Began));
        Host.Step();
        Host.SetTouches(touch(590f, 500f, TouchPhase.Moved));
        Host.Step();
        // A 90-pixel swipe to the right, from x 500 to 590, must set right and turn the yaw to 1
        // degree.
        Assert.True(cam.right && !cam.left);
        Assert.Equal(1f, cam.transform.localEulerAngles.y, 3);
        // With no touch the yaw keeps turning: it reaches 2.2 after one step at a radius of 12.5.
        // The next Moved touch goes 400 pixels along y only and still adds the same 1.2, giving
        // 3.4.
        Host.SetTouches();
        Host.Step();
        Assert.Equal(2.2f, cam.transform.localEulerAngles.y, 3);
        Assert.Equal(12.5f, distance(cam, target), 3);
        Host.SetTouches(touch(590f, 100f, TouchPhase.Moved));
        Host.Step();
        Assert.Equal(3.4f, cam.transform.localEulerAngles.y, 3);
    }

    [Fact]
    public void pinch_and_scroll_stay_within_the_distance_bounds()
    {
        Transform target = Scenes.make("target").transform;
        camRot cam = Scenes.make<camRot>("camera");
        SmoothLookAt look = Scenes.make<SmoothLookAt>("look");
        cam.target = look.target = target;
        // Two still touches 200 pixels apart, with deltas of -10 and +10 along x, form a pinch
        // that must put both scripts 10 units from the target.
        Host.SetTouches(touch(100f, 500f, TouchPhase.Stationary, -10f), touch(300f, 500f, TouchPhase.Stationary, 10f));
        Host.Step();
        Assert.Equal(10f, distance(cam, target), 3);
        Assert.Equal(10f, distance(look, target), 3);
        Host.SetTouches();
        // A scroll of -2 moves camRot from 10 to 12 in one step, and SmoothLookAt must reach 15
        // two steps later.
        Host.SetAxis("Mouse ScrollWheel", -2f);
        Host.Step();
        Assert.Equal(12f, distance(cam, target), 3);
        Host.Step(2);
        Assert.Equal(15f, distance(look, target), 3);
    }

    [Fact]
    public void smooth_look_swipe_turns_both_ways_then_drifts()
    {
        SmoothLookAt look = Scenes.make<SmoothLookAt>("look");
        look.target = Scenes.make("target").transform;
        Host.Step();
        Assert.Equal(360f - 0.08f, look.transform.eulerAngles.y, 3);
        Host.SetTouches(touch(500f, 500f, TouchPhase.Began));
        Host.Step();
        Host.SetTouches(touch(410f, 590f, TouchPhase.Moved));
        Host.Step();
        Assert.True(look.left && look.upperRight);
        // A swipe 90 pixels left and 90 up sets left and upperRight. The yaw must be 360 less
        // 0.16, 1 and 0.01, about 358.83, and the pitch -1, which reads as 359.
        Assert.Equal(360f - 0.16f - 1f - 0.01f, look.transform.eulerAngles.y, 3);
        Assert.Equal(359f, look.transform.eulerAngles.x, 3);
        Host.SetTouches(touch(410f, 320f, TouchPhase.Moved));
        Host.Step();
        Assert.True(look.upperLeft);
        Assert.Equal(1f, look.transform.eulerAngles.x, 3);
    }

    [Theory]
    [InlineData(-370f, -10f, -10f)]
    [InlineData(100f, 80f, 80f)]
    [InlineData(350f, -10f, 80f)]
    [InlineData(370f, 10f, 10f)]
    public void ClampAngle_wraps_then_clamps(float angle, float orbit, float smooth)
    {
        Assert.Equal(orbit, camRot.ClampAngle(angle, -40f, 80f), 3);
        Assert.Equal(smooth, SmoothLookAt.ClampAngle(angle, -40f, 80f), 3);
    }

    [Fact]
    public void calibration_maps_the_start_reading_to_the_reference_axis()
    {
        Host.SetAcceleration(new Vector3(0f, -1f, 0f));
        camRot cam = Scenes.make<camRot>("camera");
        SmoothLookAt look = Scenes.make<SmoothLookAt>("look");
        Host.Step();
        // Fed the start reading again, camRot must return +1 along x only and SmoothLookAt -2
        // along z only, checked by the magnitude equalling that one component.
        Vector3 orbit = cam.getAccelerometer(new Vector3(0f, -1f, 0f));
        Vector3 smooth = look.getAccelerometer(new Vector3(0f, -2f, 0f));
        Assert.Equal(1f, orbit.x, 3);
        Assert.Equal(0f, orbit.magnitude - orbit.x, 3);
        Assert.Equal(-2f, smooth.z, 3);
        Assert.Equal(0f, smooth.magnitude + smooth.z, 3);
    }

    [Fact]
    public void free_camera_moves_by_its_axes_and_Shift_doubles()
    {
        FreeCamera cam = Scenes.make<FreeCamera>("camera");
        Host.SetAxis("Vertical", 1f);
        Host.SetAxis("Horizontal", -0.5f);
        Host.Step(60);
        // Sixty steps must move the camera 10 along z for a Vertical of 1 and -5 along x for a
        // Horizontal of -0.5. With LeftShift held, the next sixty steps must add 20.
        Assert.Equal(10f, cam.transform.position.z, 3);
        Assert.Equal(-5f, cam.transform.position.x, 3);
        Host.HoldKey(KeyCode.LeftShift);
        Host.Step(60);
        Assert.Equal(30f, cam.transform.position.z, 3);
    }

    [Fact]
    public void mouse_lock_locks_the_cursor_and_looks_by_its_sensitivity()
    {
        MouseLock look = Scenes.make<MouseLock>("camera");
        look.sensitivityX = 0.5f;
        Host.SetAxis("Mouse X", 4f);
        Host.SetAxis("Mouse Y", -2f);
        Host.Step(2);
        Assert.True(Screen.lockCursor);
        // Two steps of Mouse X 4 at a sensitivityX of 0.5 give a yaw of 4. The pitch of 1.2 comes
        // from the script's own Y sensitivity.
        Assert.Equal(4f, look.transform.localEulerAngles.y, 3);
        Assert.Equal(1.2f, look.transform.localEulerAngles.x, 3);
    }

    [Fact]
    public void calibrated_input_is_the_reading_less_the_stored_one()
    {
        Scenes.make<AccelerometerCalibrator>("calibrator");
        Host.SetAcceleration(new Vector3(0.1f, -0.9f, 0.2f));
        Host.Step();
        // ToString rounds each part to two decimals, so float error cannot fail the match. After
        // Calliberate, the reading (0.3, -1, 0.2) less the stored (0.1, -0.9, 0.2) must give (0.2,
        // -0.1, 0).
        Assert.Equal(new Vector3(0.1f, -0.9f, 0.2f).ToString(), AccelerometerCalibrator.CalliberatedInput.ToString());
        AccelerometerCalibrator.Calliberate();
        Host.SetAcceleration(new Vector3(0.3f, -1f, 0.2f));
        Host.Step();
        Assert.Equal(new Vector3(0.2f, -0.1f, 0f).ToString(), AccelerometerCalibrator.CalliberatedInput.ToString());
    }

    [Theory]
    [InlineData(0.7f, 0.7f)]
    [InlineData(0.2f, 0.5f)]
    public void hit_sound_plays_one_clip_with_pitch_following_time(float scale, float pitch)
    {
        AS_SoundOnHit hit = Scenes.make<AS_SoundOnHit>("hit_sound");
        hit.Sounds = new[] { Scenes.clip("a"), Scenes.clip("b") };
        Time.timeScale = scale;
        Host.Step();
        AudioSource source = hit.GetComponent<AudioSource>();
        Assert.Single(source.played);
        Assert.Contains(source.played[0], hit.Sounds);
        // Pitch must follow a time scale of 0.7 but be 0.5 at 0.2. Time.timeScale is static, so it
        // is put back to 1 before the next check, and an Instantiate copy must play its own clip
        // without the original playing again.
        Assert.Equal(pitch, source.pitch);
        Time.timeScale = 1f;
        Host.Step();
        Assert.Equal(1f, source.pitch);
        GameObject copy = (GameObject)Object.Instantiate(hit.gameObject, Vector3.zero, Quaternion.identity);
        Host.Step();
        Assert.Single(copy.GetComponent<AudioSource>().played);
        Assert.Single(source.played);
    }

    [Fact]
    public void velocity_is_kept_to_one_and_off_makes_the_body_kinematic_for_a_while()
    {
        velocityMinimizer v = Scenes.make<Rigidbody>("body").gameObject.AddComponent<velocityMinimizer>();
        v.rigidbody.velocity = new Vector3(0f, 0f, 6f);
        Host.Step(6);
        // Six steps must cut a speed of 6 along z to exactly 1, leaving the body at 0.1.
        Assert.Equal(1f, v.rigidbody.velocity.z);
        Assert.Equal(0.1f, v.transform.position.z, 3);
        // off is not public, so it is found by reflection with the Instance and NonPublic flags.
        typeof(velocityMinimizer).GetMethod("off", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
        Assert.True(v.rigidbody.isKinematic);
        // The body must still be kinematic after run(0.25f) and released within a further
        // run(0.1f).
        MenuTests.run(0.25f);
        Assert.True(v.rigidbody.isKinematic);
        MenuTests.run(0.1f);
        Assert.False(v.rigidbody.isKinematic);
    }

    [Fact]
    public void lerp_by_frame_time_is_printed_each_frame()
    {
        testeeee t = Scenes.make<testeeee>("lerp");
        Host.Step(3);
        // After three steps x must be 10 + 10 × 5 / 60, about 10.833, and three log lines must
        // start with 10.83.
        Assert.Equal(10f + 10f * 5f / 60f, t.transform.position.x, 4);
        Assert.Equal(3, Host.log.FindAll(line => line.StartsWith("10.83")).Count);
    }
}
