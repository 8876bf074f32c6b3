using UnityEngine;
using DG.Tweening;

/// <summary>
/// Orbits the camera around this transform. The root's rotation sets the aim, and its first child
/// sits at -zoomDistance on local Z. It also spins planetRoot, which slows while pressed.
/// </summary>
public class PlanetOrbit : MonoBehaviour
{
    ///<summary>the camera root</summary>
    public Transform cameraRoot;

    ///<summary>the camera transform</summary>
    public Transform cameraTrans { get; private set; }
    
    /// <summary> Object press  </summary>
    public UIEventTrigger trigger { get; private set; }

    public bool isDrag;

    [Tooltip("Ignore fingers with StartedOverGui?")]
    public bool
        IgnoreGuiFingers = true;

    [Tooltip("Allows you to force rotation with a specific amount of fingers (0 = any)")]
    public int RequiredFingerCount;

    [Tooltip("If you want the mouse wheel to simulate pinching then set the strength of it here")]
    [Range(-1.0f, 1.0f)] public float WheelSensitivity;

    ///<summary>Current distance angle of camera</summary>
    public float zoomDistance = 12.0f;

    ///<summary>Minimum distance for zooming in</summary>
    public float zoomMin = 10.0f;

    ///<summary>Max distance for zooming out</summary>
    public float zoomMax = 15.0f;

    ///<summary>Zoom time</summary>
    public float zoomTime = 2.0f;

    ///<summary>Zoom ease</summary>
    public Ease zoomEase = Ease.OutQuad;

    ///<summary>Current rotation of camera</summary>
    public Vector3 camRot;

    ///<summary>Allow player rotation camera?</summary>
    public bool canRotateCam = true;

    ///<summary>Rotation speed for horizontal/vertical dragging</summary>
    public float xSpeed = 30, ySpeed = 120;

    ///<summary>Smoothness of camera rotation</summary>
    public float camSmooth = 2;

    ///<summary>Y-axis angle min/max</summary>
    public float yMinLimit = -20, yMaxLimit = 80;

    ///<summary>the planet root</summary>
    public Transform planetRoot;

    ///<summary>Allow planet rotate?</summary>
    public bool planetRotate = true;

    ///<summary>Speed of planet's current rotation</summary>
    public float planetSpeed = 1;

    ///<summary>Max speed planet can rotate</summary>
    public float maxPlanetSpeed = 3;

    ///<summary>Time to change planet's speed</summary>
    public float rotateDamp = 1;

    public bool lockControl;

    void Start()
    {
        // cameraRoot is always this transform, replacing any Inspector value. The camera must be
        // child 0.
        cameraRoot = transform;
        if (cameraRoot != null)
        {
            camRot = cameraRoot.eulerAngles;

            //update camera transform
            cameraTrans = cameraRoot.GetChild(0);
            // Clamped before first placement so an Inspector value outside the range never shows.
            zoomDistance = Mathf.Clamp(zoomDistance, zoomMin, zoomMax);

            //update camera zoom
            cameraTrans.localPosition = new Vector3(0, 0, -zoomDistance);
        }

        trigger = GetComponent<UIEventTrigger>();
        if (trigger != null)
        {
            EventDelegate.Set(trigger.onPress, OnPressPlanet);
            EventDelegate.Set(trigger.onRelease, OnReleasePlanet);
            EventDelegate.Set(trigger.onDrag, OnDragPlanet);
        }
    }

    void LateUpdate()
    {
        // The planet keeps spinning even without a camera root or while controls are locked.
        RotatePlanet();

        //camera root not found
        if (!cameraRoot)
        {
            return;
        }

        //if player allows rotate camera
        if (canRotateCam)
        {
            // Eases toward camRot each frame. With camSmooth 2 at 60 fps, each step covers about
            // 3% of the remaining angle.
            cameraRoot.rotation = Quaternion.Slerp(cameraRoot.rotation, Quaternion.Euler(camRot), Time.deltaTime * camSmooth);
        }

        // The lock blocks wheel and pinch input, but the easing above still runs.
        if (lockControl)
        {
            return;
        }

        float wheel = Input.GetAxis("Mouse ScrollWheel");
        if (wheel != 0.0f)
        {
            // A wheel value of 0.1 moves the camera 0.5 units, always kept within
            // zoomMin..zoomMax.
            float newDistance = Mathf.Clamp(zoomDistance - (wheel * 5.0f), zoomMin, zoomMax);
            Zoom(newDistance, zoomTime);
        }

        // Get the fingers we want to use
        var fingers = Lean.Touch.LeanTouch.GetFingers(IgnoreGuiFingers, RequiredFingerCount);

        // Calculate the scale of all the supplied fingers
        if (fingers != null && fingers.Count >= RequiredFingerCount && UICamera.isOverUI == false)
        {
            // A ratio of 1 leaves the distance unchanged, and that case is skipped below.
            var pinchDistance = zoomDistance * Lean.Touch.LeanGesture.GetPinchRatio(fingers, WheelSensitivity);

            // Make sure it's different
            if (pinchDistance != zoomDistance)
            {
                // Assign
                float newDistance = Mathf.Clamp(pinchDistance, zoomMin, zoomMax);
                Zoom(newDistance, zoomTime);
            }
        }
    }

    void OnPressPlanet()
    {
        isDrag = true;
    }

    void OnReleasePlanet()
    {
        isDrag = false;
    }

    void OnDragPlanet()
    {
        if (lockControl)
        {
            return;
        }

        //root camera not assign
        if (cameraRoot == null)
        {
            return;
        }

        //not allow rotete camera
        if (canRotateCam == false)
        {
            return;
        }
        
        // Get the fingers we want to use
        var fingers = Lean.Touch.LeanTouch.GetFingers(IgnoreGuiFingers, 0);

        // We want at least one finger
        if (fingers == null || fingers.Count != 1)
        {
            // Only single-finger drags orbit the camera.
            return;
        }

        //current rotation
        float rX = camRot.x;
        float rY = camRot.y;

        //calculate new rotate
        rY += (Input.GetAxis("Mouse X") * xSpeed * zoomDistance * 0.02f);
        // A Mouse Y of 1 gives 120 * 0.02 = 2.4 degrees, then pitch is held within
        // yMinLimit..yMaxLimit.
        rX -= (Input.GetAxis("Mouse Y") * ySpeed * 0.02f);
        rX = ClampAngle(rX, yMinLimit, yMaxLimit);

        camRot = new Vector3(rX, rY, 0);
    }

    /// <summary>
    /// Start rotate camera
    /// </summary>
    public void StartRotateCam()
    {
        canRotateCam = true;
    }

    /// <summary>
    /// Pause rotate camera
    /// </summary>
    public void StopRotateCam()
    {
        canRotateCam = false;
    }

    /// <summary>
    ///  Look at target and zoom t distance
    /// </summary>
    public void LookAtAndZoom(Transform target, float distance, float duration, System.Action onFinish = null)
    {
        if (lockControl)
        {
            return;
        }

        //Zoom
        Zoom(distance, duration);

        //Look at
        LookAt(target, duration, onFinish);
    }

    /// <summary>
    ///  Look at target
    /// </summary>
    public void LookAt(Transform target, float duration, System.Action onFinish = null)
    {
        if (target == null)
        {
            return;
        }
        //calculate target rotation 
        Vector3 vectorAim = target.position - transform.position;
        // Root forward points away from the target, so the camera at local -Z lands on the
        // target's side.
        var lookKameraAt = Quaternion.LookRotation(-vectorAim).eulerAngles;

        // eulerAngles returns x in 0..360. Pitches above the horizon, such as 350, become -10 so
        // they fit yMinLimit.
        if (!(lookKameraAt.x >= 0 && lookKameraAt.x <= 90))
        {
            lookKameraAt.x -= 360;
        }
        RotateCamera(lookKameraAt.x, lookKameraAt.y, duration, onFinish);
    }

    /// <summary>
    ///  Start rotate camera around planet
    /// </summary>
    /// <param name="rX">Rotation on X axis</param>
    /// <param name="rY">Rotation on Y axis</param>
    /// <param name="duration">time</param>
    /// <param name="onFinish">callback</param>
    public void RotateCamera(float rX, float rY, float duration, System.Action onFinish = null)
    {
        camRot = new Vector3(rX, rY, 0);
        // The spin stays off until StartRotatePlanet is called.
        StopRotatePlanet();

        // Cancels an earlier look tween, whose completion callback then never runs.
        cameraRoot.DOKill();
        // Keeps the Slerp and drag input from fighting the tween until it completes.
        StopRotateCam();

        if (duration > 0)
        {
            cameraRoot.DORotate(camRot, duration).OnComplete(() =>
            {
                StartRotateCam();
                if (onFinish != null)
                    onFinish();
            });
        }
        else
        {
            StartRotateCam();
            cameraRoot.rotation = Quaternion.Euler(camRot);

            if (onFinish != null)
                onFinish();
        }
    }

    /// <summary>
    ///  Zoom with distance
    /// </summary>
    public void Zoom(float newDistance, float duration, TweenCallback onFinish = null)
    {
        zoomDistance = newDistance;
        // Only the latest zoom target applies, and a killed tween's onFinish is skipped.
        cameraTrans.DOKill();

        //zoom
        if (duration > 0)
        {
            var tween = cameraTrans.DOLocalMoveZ(-zoomDistance, duration).SetEase(zoomEase);
            if (onFinish != null)
            {
                tween.OnComplete(onFinish);
            }
        }
        else
        {
            cameraTrans.localPosition = new Vector3(0, 0, -zoomDistance);

            if (onFinish != null)
            {
                onFinish();
            }
        }
    }

    // ClampAngle
    public static float ClampAngle(float angle, float min, float max)
    {
        // Wraps by at most one turn before clamping, so 400 becomes 40.
        if (angle < -360)
        {
            angle += 360;
        }
        if (angle > 360)
        {
            angle -= 360;
        }
        return Mathf.Clamp(angle, min, max);
    }

    /// <summary>
    ///  Rotate planet on Y axis
    /// </summary>
    private void RotatePlanet()
    {
        if (planetRotate)
        {
            // Eases toward 0 while pressed and back to maxPlanetSpeed on release. With defaults,
            // going from 3 to 0 takes 3 seconds.
            planetSpeed = Mathf.MoveTowards(planetSpeed, isDrag == true ? 0 : maxPlanetSpeed, Time.deltaTime * rotateDamp);
            if (planetRoot != null)
            {
                // planetSpeed is in degrees per second around the planet's local Y.
                planetRoot.Rotate(new Vector3(0, Time.deltaTime * planetSpeed, 0));
            }
        }
    }

    /// <summary>
    ///  Pause rotate planet
    /// </summary>
    [ContextMenu("StopRotate")]
    public void StopRotatePlanet()
    {
        // Zeroing the speed makes a restart ramp up from rest.
        planetRotate = false;
        planetSpeed = 0;
    }
    /// <summary>
    ///  Start rotate planet
    /// </summary>
    public void StartRotatePlanet()
    {
        planetRotate = true;
    }
}
