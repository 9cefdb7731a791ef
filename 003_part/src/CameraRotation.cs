public class CameraRotation : camRot {
}
