using UnityEngine;

/// <summary>
/// Slides a cell door sideways to its open position and back to where it started, one step a
/// frame.
/// </summary>
public class DoorSlidingController_Tutorial : MonoBehaviour
{
    public float openDistance = 2f; // How far the door slides along x to open.
    public float slideSpeed = 0.1f; // World units per frame, like returnSpeed in GameLogic.

    Vector2 closedPosition;
    Vector2 target;

    void Start()
    {
        closedPosition = transform.position;
        target = closedPosition;
    }

    void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position, target, slideSpeed);
    }

    public void OpenDoor()
    {
        target = closedPosition + new Vector2(openDistance, 0);
    }

    public void CloseDoor()
    {
        target = closedPosition;
    }
}
