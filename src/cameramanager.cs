/*
 * Each frame, moves the camera toward the target's x and y while keeping its own depth.
 */
using UnityEngine;

public class cameramanager : MonoBehaviour
{
    public Transform target; 
    public float camSpeed;
    private void Update()
    {
       transform.position = Vector3.Slerp(transform.position, new Vector3(target.position.x, target.position.y, transform.position.z), camSpeed);
    }


}
