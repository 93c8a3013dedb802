/*
 * Orthographic camera controller for panning and zooming within a bounded area by touch or mouse.
 * Each Update honours the NoPan timer, then steps any PanCameraTo move and runs the startup
 * zoom-out. Unless the player is paused, it then routes input to HandleTouch or HandleMouse.
 * PanCamera converts a screen-position change since lastPanPosition into a world move and pushes
 * the view back inside bounds. ZoomCamera changes size in ten small steps and undoes a step the
 * bounds cannot hold. Every input path must refresh lastPanPosition, or the next pan jumps.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
        /// <summary>
        /// The touch rate multiplies the pinch distance change in pixels, and the mouse rate
        /// multiplies the scroll axis after it is scaled by 4.
        /// </summary>
        private static readonly float ZoomSpeedTouch = 0.01f;   
        private static readonly float ZoomSpeedMouse = 0.5f;        

        private Camera cam;
        public bool canClick = true;
        public bool nightMode = false;
        public bool maxZoomFinished = false;

        private Vector3 lastPanPosition;
        private int panFingerId;

        private bool wasZoomingLastFrame; // Touch mode only
        private Vector2[] lastZoomPositions; // Touch mode only     

        /// <summary>
        /// World-space rectangle that PanCamera keeps the visible area inside, with its vertical
        /// check shifted by deltaY.
        /// </summary>
        public Bounds bounds;
        private Vector3 targetPanPosition;
        private bool panToTargetPosition;

        /// <summary>
        /// Seconds left of the automatic zoom-out. While this is positive, ZoomCamera also lowers
        /// the maximum size when a step fails.
        /// </summary>
        public float zoomOutTime = 3;
        /// <summary>
        /// Stays true until the startup zoom-out ends. While it is true, user pans and zooms are
        /// ignored.
        /// </summary>
        public bool firstTimeZoomOut = true;
        /// <summary>
        /// Shifts the vertical edges checked against bounds by deltaY*(size-3)/5. For example,
        /// deltaY 2 at size 8 moves them up by 2, and at size 3 it has no effect.
        /// </summary>
        public float deltaY = 0;
        public bool map = false;
        public bool setBoundsAfter = false;
        private float noPanTimer = 0;
        /// <summary>
        /// Minimum and maximum orthographicSize. The maximum can be lowered by ZoomCamera during
        /// the startup zoom-out.
        /// </summary>
        float[] ZoomBounds = {4f, 8f};
        /// <summary>
        /// Skips all of Update, including queued pans, the zoom-out and input, for t seconds.
        /// </summary>
        public void NoPan(float t = 0.33f) {
          noPanTimer = t;
        }
        public void SetZoomBounds(float min, float max) {
          ZoomBounds[0] = min;
          ZoomBounds[1] = max;
        }
        void Awake()
        {
                cam = GetComponent<Camera>();
                // Starts at size 6, inside the default range of 4 to 8, so the startup zoom-out
                // has room to widen.
                cam.orthographicSize = 6;
                zoomOutTime = 3;
                firstTimeZoomOut = true;
                nightMode = false;
                canClick = true;
                maxZoomFinished = false;
        }
     
        /// <summary>
        /// Only queues the target, and Update moves there over the following frames. A new touch,
        /// click or scroll cancels the move.
        /// </summary>
        public void PanCameraTo(Vector3 vTo) 
        {
                targetPanPosition = vTo;
                panToTargetPosition = true;
        }
        void Update()
        {
                if (noPanTimer > 0) {
                  noPanTimer -= Time.deltaTime;
                  return;
                }
                if (panToTargetPosition) 
                {
                        // Moves at 50 units per second toward the target, on the camera's own plane,
                        // lands on it when a step would reach it, and re-applies the bounds clamp
                        // each frame.
                        targetPanPosition.z = transform.position.z;
                        Vector3 dir = Vector3.Normalize(targetPanPosition - transform.position) * Time.deltaTime * 50f;
                        if (Vector3.Distance (targetPanPosition, transform.position) <= dir.magnitude) 
                        {
                                dir = targetPanPosition - transform.position;
                                panToTargetPosition = false;
                        }
                        dir.z = 0;
                        transform.position +=  dir;
                        PanCamera (lastPanPosition);       
                }

                if (zoomOutTime > 0) 
                {
                        zoomOutTime = zoomOutTime - Time.deltaTime;
                        
                        // The zoom-out ends early once the maximum size is reached, but ZoomCamera
                        // still runs this frame. With offset -1.5 and speed deltaTime, the size
                        // grows by 1.5 per second, so going from 6 to 8 takes about 1.3 seconds.
                        if (zoomOutTime < 0 || cam.orthographicSize == ZoomBounds[1])
                        {
                                zoomOutTime = 0;       
                                firstTimeZoomOut = false;
                        }
                        ZoomCamera(-1.5f, Time.deltaTime);
                }


                if (!Player.player.pause) {
                  if (Input.touchSupported && Application.platform!=RuntimePlatform.WebGLPlayer) {
                    HandleTouch();
                  }
                  else {
                     HandleMouse();
                  }
                } else {
                  // While paused, following the mouse keeps lastPanPosition current, so the first
                  // pan after unpausing does not jump.
                  lastPanPosition = Input.mousePosition;
                }
                // Night mode pans by holding near a screen edge; the edge pan rate scales with screen
                // width relative to 2048 pixels.
                if (nightMode && Input.GetMouseButton(0)) {
                  var newPanPosition = Input.mousePosition;
                  lastPanPosition = newPanPosition;
                  var edgePanRate = UnityEngine.Camera.main.pixelWidth / 2048f * 7;
                  if (newPanPosition.x < UnityEngine.Camera.main.pixelWidth * 0.1f) {
                    // Passing a point shifted right makes lastPanPosition minus newPanPosition
                    // point left, so the camera drifts left. At a width of 2048 pixels that is 21
                    // pixels per frame horizontally, and 9.1 pixels vertically for the top and
                    // bottom edges.
                    PanCamera(lastPanPosition - Vector3.left * 3 * edgePanRate);
                  }
                  if (newPanPosition.x > UnityEngine.Camera.main.pixelWidth * 0.9f) {
                    PanCamera(lastPanPosition - Vector3.right * 3 * edgePanRate);
                  }
                  if (newPanPosition.y < UnityEngine.Camera.main.pixelHeight * 0.3f) {
                    PanCamera(lastPanPosition - Vector3.down * 1.3f * edgePanRate);
                  }
                  if (newPanPosition.y > UnityEngine.Camera.main.pixelHeight * 0.9f) {
                    PanCamera(lastPanPosition - Vector3.up * 1.3f * edgePanRate);
                  }
                }
        }
     
        private void HandleTouch()
        {
                // If there is no tutorial, clicking is off, or map mode is on, the first finger is
                // only tracked, so a later pan starts from where it is.
                if (Player.player.tutorial == Tutorial.none || !canClick || map) 
                {
                         if (Input.touchCount > 0) {
                                 Touch touch = Input.GetTouch(0);
                                 
                                        lastPanPosition = touch.position;
                                        panFingerId = touch.fingerId;
                         }
                                 
                         return;  
                }

                switch (Input.touchCount)
                {

                case 1: // Panning
                        {
                                Touch touch = Input.GetTouch(0);
                                // Enter panning mode directly after zooming
                                if (wasZoomingLastFrame)
                                {
                                        panToTargetPosition = false;
                                        lastPanPosition = touch.position;
                                        panFingerId = touch.fingerId;
                                }
                                wasZoomingLastFrame = false;
                                // A new touch cancels any queued pan. It stops the startup
                                // zoom-out only after firstTimeZoomOut has cleared.
                                if (touch.phase == TouchPhase.Began)
                                {      
                                
                                       if (!firstTimeZoomOut) 
                                       {
                                        zoomOutTime = 0;        
                                       }
                                        panToTargetPosition = false;
                                        lastPanPosition = touch.position;
                                        panFingerId = touch.fingerId;
                                } else 
                                if (touch.fingerId == panFingerId && touch.phase == TouchPhase.Moved) {
                                        // Panning is allowed only below the maximum size. In night
                                        // mode a drag just updates lastPanPosition, and Update's
                                        // edge panning does the moving.
                                        if (UnityEngine.Camera.main.orthographicSize < ZoomBounds[1] || map) 
                                        {
                                          if (!firstTimeZoomOut) {
                                                        if (!nightMode) {
                                                          PanCamera(touch.position);
                                                        } else {
                                                          lastPanPosition = touch.position;
                                                        }
                                                 zoomOutTime = 0;
                                               } 
                                        }
                                }
                        }                                       
                break;
                case 2: // Zooming      
                        {               
                                Vector2[] newPositions = new Vector2[] {Input.GetTouch(0).position, Input.GetTouch(1).position};
                                if (!wasZoomingLastFrame) {
                                        lastZoomPositions = newPositions;
                                        wasZoomingLastFrame = true;
                                } else {
                                        // Zoom based on the distance between the new positions compared to the 
                                        // distance between the previous positions.
                                        float newDistance = Vector2.Distance(newPositions[0], newPositions[1]);
                                        float oldDistance = Vector2.Distance(lastZoomPositions[0], lastZoomPositions[1]);
                                        // Spreading the fingers gives a positive offset, which
                                        // shrinks the size. For example, a 100-pixel spread times
                                        // 0.01 reduces the size by 1 before clamping.
                                        float offset = newDistance - oldDistance; 
                                        if (!firstTimeZoomOut) {
                                                zoomOutTime = 0;  
                                        }
                                        if (!firstTimeZoomOut) 
                                        ZoomCamera (offset, ZoomSpeedTouch); 
                                        lastZoomPositions = newPositions;
                                }
                        }
                break;
                default: 
                        // Any other touch count resets the pinch, so the next two-finger gesture
                        // starts fresh.
                        wasZoomingLastFrame = false;
                break;
                }
        }
     
        private void HandleMouse()
        {
                if (noPanTimer > 0f) {
                  return;
                }
                if (Player.player.tutorial == Tutorial.none || !canClick || map) 
                {
                         if (Input.GetMouseButton(0))
                         {
                                        lastPanPosition = Input.mousePosition;
                         }
                         
                         return;  
                }

                if (!map) 
                {
                  if (Input.GetMouseButton(0))
                  {
                    // Holding the button in the bottom 12% of the screen skips both panning and
                    // scroll zoom for that frame.
                    if (Input.mousePosition.y < UnityEngine.Camera.main.pixelHeight*0.12f) 
                    {
                      return;
                    }
                  }
                } 
                // On mouse down, capture it's position.
                // Otherwise, if the mouse is still down, pan the camera.
                if(Input.GetMouseButtonDown(0))
                {
                        lastPanPosition = Input.mousePosition;
                        panToTargetPosition = false;
                }
                else if(Input.GetMouseButton(0) && (UnityEngine.Camera.main.orthographicSize < ZoomBounds[1] || map))
                {
                                if (!firstTimeZoomOut) 
                                {
                                        if (!nightMode) {
                                          PanCamera(Input.mousePosition);
                                        }
                                        zoomOutTime = 0;
                                    } 
                }
     
                // Check for scrolling to zoom the camera
                float scroll = Input.GetAxis("Mouse ScrollWheel");
                // A positive scroll zooms in. For example, a 0.1 scroll becomes offset 0.4 at
                // speed 0.5, which reduces the size by 0.2.
                if (scroll != 0)
                {
                        if (!firstTimeZoomOut) 
                        {
                        zoomOutTime = 0;
                        }
                        panToTargetPosition = false;
                        if (!firstTimeZoomOut) 
                        ZoomCamera (scroll*4, ZoomSpeedMouse);      
                }
        }
     
        /// <summary>
        /// Moves by the viewport fraction dragged times three times the size. For example, a
        /// quarter-screen drag at size 6 moves 4.5 units, opposite to the drag. It returns false
        /// only when checkZoom is set and the view overhangs both sides of an axis. In that case it
        /// skips the clamp and leaves lastPanPosition unchanged.
        /// </summary>
        private bool PanCamera(Vector3 newPanPosition, bool checkZoom = false)
        {
                // Determine how much to move the camera
                Vector3 offset = cam.ScreenToViewportPoint(lastPanPosition - newPanPosition);
                Vector3 move = new Vector3(offset.x * cam.orthographicSize * 3, offset.y * cam.orthographicSize * 3, 0);
     
                // Perform the movement
                transform.Translate(move, Space.Self);
                
                // Ensure the camera remains within bounds.
                Vector3 pos = transform.position;
                // The corners are read after the translation, so the clamp measures the view at
                // its new position.
                Vector3 bl = cam.ScreenToWorldPoint(new Vector3(0, 0));
                Vector3 tr = cam.ScreenToWorldPoint(new Vector3(cam.pixelWidth, cam.pixelHeight));
                if (checkZoom)
                {
                  if (bl.x < bounds.min.x)
                  {
                    if (tr.x > bounds.max.x) 
                    {
                      return false;
                    }
                  }

                  if (bl.y < bounds.min.y)
                  {
                    if (tr.y > bounds.max.y) 
                    {
                      return false;
                    }
                  }

                }

                bl.y+=deltaY*(cam.orthographicSize-3)/5;
                tr.y+=deltaY*(cam.orthographicSize-3)/5;
                if (bl.x < bounds.min.x)
                {
                        pos.x += bounds.min.x - bl.x;    
                }
                if (tr.x > bounds.max.x)
                {
                        pos.x -= tr.x - bounds.max.x;
                }
                
     
                if (bl.y < bounds.min.y)
                {
                        pos.y += bounds.min.y - bl.y;    
                }
                if (tr.y > bounds.max.y)
                {
                        pos.y -= tr.y - bounds.max.y;
                }


                transform.position = pos;
     
                // Storing the new point makes the next call measure only further movement.
                lastPanPosition = newPanPosition;
                return true;
        }
        /// <summary>
        /// Does nothing in map mode, and zooming in sets maxZoomFinished. The change is split into
        /// ten clamped steps, each followed by a zero-move PanCamera that checks fit and clamps the
        /// position. The first step that no longer fits is undone. During the startup zoom-out,
        /// that last fitting size becomes the new maximum, and the startup phase and any queued pan
        /// are ended.
        /// </summary>
        private void ZoomCamera(float offset, float speed)
        {
                if (map) {
                  return;
                }
                if (offset > 0) 
                {
                  maxZoomFinished = true;
                }
                float sizeStep = -(offset * speed)/10f;
                for (int i = 0; i < 10; i++)
                {
                float oldSize = cam.orthographicSize;
                cam.orthographicSize = Mathf.Clamp(cam.orthographicSize+sizeStep,  ZoomBounds[0], ZoomBounds[1]);
                if (!PanCamera(lastPanPosition, true)) 
                {
                        cam.orthographicSize = oldSize;
                        if (zoomOutTime > 0) {
                          ZoomBounds[1] = oldSize;
                        }
                        firstTimeZoomOut = false;
                        zoomOutTime = 0;
                        panToTargetPosition = false;
                        break;
                }
              }
        } 
}
