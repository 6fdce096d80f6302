// Stand-in for the CnControls touch-input library: its buttons read the engine stand-in's Input,
// which the host presses and releases.
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        public static bool GetButtonDown(string buttonName) => Input.GetButtonDown(buttonName);
        public static bool GetButtonUp(string buttonName) => Input.GetButtonUp(buttonName);
    }
}
