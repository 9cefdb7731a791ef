/// <summary>
/// Adds nothing to camRot beyond this component name.
/// </summary>
public class CameraRotation : camRot {
}
