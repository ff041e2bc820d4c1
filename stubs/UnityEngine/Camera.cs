// Stand-in for UnityEngine.Camera: keeps the camera's settings and maps points between the world
// and the screen with plain perspective or orthographic maths. It draws nothing.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public float[] layerCullDistances { get; set; } = new float[32];

        // The camera on the object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        // Pixel rectangle of the viewport on the screen.
        Rect PixelRect
        {
            get
            {
                Rect r = rect;
                return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height);
            }
        }

        // Half the view's height at distance z in front of the camera.
        float HalfHeight(float z)
        {
            return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
        }

        // Screen x, y in pixels; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Rect p = PixelRect;
            float aspect = p.height > 0f ? p.width / p.height : 1f;
            float half = HalfHeight(local.z);
            if (half == 0f)
                return new Vector3(p.x + p.width * 0.5f, p.y + p.height * 0.5f, local.z);
            float nx = local.x / (half * aspect), ny = local.y / half;
            return new Vector3(p.x + (nx + 1f) * 0.5f * p.width, p.y + (ny + 1f) * 0.5f * p.height, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Rect p = PixelRect;
            float aspect = p.height > 0f ? p.width / p.height : 1f;
            float nx = p.width > 0f ? (position.x - p.x) / p.width * 2f - 1f : 0f;
            float ny = p.height > 0f ? (position.y - p.y) / p.height * 2f - 1f : 0f;
            float half = HalfHeight(position.z);
            Vector3 local = new Vector3(nx * half * aspect, ny * half, position.z);
            return transform.position + transform.rotation * local;
        }
    }
}
