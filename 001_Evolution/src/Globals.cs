/// <summary>
/// Общее состояние экрана: камера движется или стоит.
/// </summary>
public static class Globals
{
    public class CameraState
    {
        public readonly string name;

        public CameraState(string inName)
        {
            name = inName;
        }
    }

    public class CameraStateMachine
    {
        public CameraState current;

        /// <summary>
        /// Replaces the current state with no checks, so any state, even null, is accepted.
        /// </summary>
        public void TransitionTo(CameraState inState)
        {
            current = inState;
        }
    }

    public static readonly CameraState movingCameraState = new CameraState("moving");
    public static readonly CameraState loitersCameraState = new CameraState("loiters");
    /// <summary>
    /// Starts in the loiters state. Two states with the same name are still different objects, so
    /// state checks should use these shared instances.
    /// </summary>
    public static readonly CameraStateMachine cameraState = new CameraStateMachine { current = loitersCameraState };
}
