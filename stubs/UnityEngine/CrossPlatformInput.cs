// Stand-in for Unity Standard Assets' cross-platform input manager: a table of named virtual
// axes that on-screen controls write and scripts read back.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        internal static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();

        public static void RegisterVirtualAxis(VirtualAxis axis) { axes[axis.name] = axis; }

        // Setting an axis nobody registered makes it, so that readers find the value.
        public static void SetAxis(string name, float value)
        {
            VirtualAxis axis;
            if (!axes.TryGetValue(name, out axis)) RegisterVirtualAxis(axis = new VirtualAxis(name));
            axis.Update(value);
        }

        public static float GetAxisRaw(string name)
        {
            VirtualAxis axis;
            return axes.TryGetValue(name, out axis) ? axis.GetValueRaw : 0f;
        }

        public class VirtualAxis
        {
            public string name { get; private set; }
            public float GetValueRaw { get; private set; }
            public VirtualAxis(string name) { this.name = name; }
            public void Update(float value) { GetValueRaw = value; }
            public void Remove()
            {
                VirtualAxis current;
                if (axes.TryGetValue(name, out current) && current == this) axes.Remove(name);
            }
        }
    }
}
