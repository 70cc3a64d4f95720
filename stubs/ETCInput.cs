// Stand-in for the touch-joystick package's ETCInput: its axes are the host's input axes.
public static class ETCInput
{
	public static float GetAxis(string axisName) => UnityEngine.Input.GetAxis(axisName);
}
