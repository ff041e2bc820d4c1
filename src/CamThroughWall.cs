/*
 * Keeps the follow camera from being hidden behind geometry on detectLayer. GetThroughWallPosition
 * is called each frame with the desired position and casts a ray from the look point above the
 * target toward it. On a hit it blends toward a point at the hit distance; without one it returns
 * the desired position unchanged.
 */
using UnityEngine;

public class CamThroughWall : MonoBehaviour
{
    public Transform		_target;
	public LayerMask        detectLayer;

    public float			maxRayDistance = 20f;
    public float			wallPosTimeSpeed = 5f;
	public float            minDistanceToPlayer = 2.0f;
	public float			targetHeightRatio = 0.5f;
    public float			heightTarget = 5.0f;
    public bool				isWall = false;

    private Vector3			cameraDirToPlayer;
    private RaycastHit		hitInfo;
    private Ray             ray = new Ray();
    private Vector3			wallPos;
    private float			time = 1.0f;
    private float			cameraPosTimeSpeed = 1f;
    private int				nFrameCount = 15;

	public Vector3 GetThroughWallPosition(Vector3 originPosition)
	{
		time += Time.deltaTime;
		playerToCameraRay(originPosition);
		
		if (isWall) {
			return Vector3.Lerp(originPosition, wallPos, time);
		}
		else {
			return originPosition;
		}
	}
	
	private void playerToCameraRay(Vector3 originPosition)
	{
		// While the view is clear the ray is cast only every 15th frame, but once a wall is found
		// it is cast every frame.
		if (Time.frameCount % nFrameCount == 0 || isWall) {
			maxRayDistance = Vector3.Distance(originPosition, _target.position + Vector3.up * targetHeightRatio * heightTarget);
			
			cameraDirToPlayer = (originPosition - (_target.position + Vector3.up * targetHeightRatio * heightTarget)).normalized;
			ray.origin = _target.position + Vector3.up * targetHeightRatio * heightTarget;
			ray.direction = cameraDirToPlayer;
			
			if (Physics.Raycast(ray, out hitInfo, maxRayDistance, detectLayer)) {
				float rayLength = Vector3.Distance(hitInfo.point, ray.origin);
				wallPos = ray.origin + rayLength * cameraDirToPlayer;
				
				// Closer than minDistanceToPlayer, the height comes from that minimum distance
				// along the ray, while x and z come from the hit point.
				if (rayLength < minDistanceToPlayer) {
					wallPos = ray.origin + minDistanceToPlayer * cameraDirToPlayer;
					wallPos.x = hitInfo.point.x;
					wallPos.z = hitInfo.point.z;
				}
				
				// time restarts only when the wall state changes, so the blend toward wallPos
				// takes one second from the moment a wall is first seen.
				if (!isWall) {
					isWall = true;
					time = 0;
				}
				
				float cameraMoveLength = Vector3.Distance(wallPos, transform.position);
				float moveTime = cameraMoveLength / wallPosTimeSpeed;
				cameraPosTimeSpeed = 1f / moveTime;
			}
			else if (isWall) {
				isWall = false;
				time = 0;
			}
		}
	}
}
