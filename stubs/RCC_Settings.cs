// Stand-in for Realistic Car Controller's settings asset: only the two steering flags that
// ChangeControl sets.
public class RCC_Settings {
	public static RCC_Settings Instance = new RCC_Settings ();
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
