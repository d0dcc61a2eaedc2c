// Stand-in for the car physics package's controller (RCC_CarControllerV3): no physics, a behaviour
// the game enables on the player's car when a level starts.
public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour
{
}
