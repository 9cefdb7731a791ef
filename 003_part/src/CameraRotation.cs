public class CameraRotation : camRot { }
