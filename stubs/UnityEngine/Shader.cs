// Stand-in for UnityEngine.Shader: a shader known by name. Nothing is drawn, so every shader that
// is asked for is found and supported.
namespace UnityEngine
{
    public class Shader : Object
    {
        public bool isSupported { get { return true; } }

        public static Shader Find(string name)
        {
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }
}
