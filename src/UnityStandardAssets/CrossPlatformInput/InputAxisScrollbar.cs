/*
 * Maps a control's 0 to 1 value onto the named cross-platform axis as -1 to 1. For example, 0.75
 * becomes 0.5.
 */
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis;

        private void Update()
        {
        }

        public void HandleInput(float value)
        {
            CrossPlatformInputManager.SetAxis(axis, ( value*2) - 1);
        }
    }
}
