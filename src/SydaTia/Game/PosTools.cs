using Qarth;
using UnityEngine;

namespace SydaTia.Game
{
    public class PosTools : TSingleton<PosTools>
    {
        public Camera WorldCam;

        // The UI's origin is the centre of the screen.
        public Vector3 GetUIPosBy3DPosInWorldCam(Vector3 worldPos)
        {
            Vector3 screenPos = WorldCam.WorldToScreenPoint(worldPos);
            return new Vector3(screenPos.x - Screen.width / 2f, screenPos.y - Screen.height / 2f, 0);
        }
    }
}
