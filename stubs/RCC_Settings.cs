// Stand-in for the vehicle controller's settings: the two steering flags that the scripts set.
public class RCC_Settings
{
	public static RCC_Settings Instance = new RCC_Settings();
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}
