// Stand-in for UnityEngine.Material: a shader and the property values set on it, kept by name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; set; }

        public void SetFloat(string propertyName, float value) { m_Floats[propertyName] = value; }

        // Unity keeps an int property as a float.
        public void SetInt(string propertyName, int value) { m_Floats[propertyName] = value; }

        public void SetColor(string propertyName, Color value) { m_Colors[propertyName] = value; }

        public void SetTexture(string propertyName, Texture value) { m_Textures[propertyName] = value; }
    }
}
