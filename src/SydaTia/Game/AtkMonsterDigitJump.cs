/*
 * Places a digit label at a UI position and shows the given number as its text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SydaTia.Game
{
    public class AtkMonsterDigitJump : MonoBehaviour
    {
        public void SetJumpInfo(Vector2 pos, int jumpSum)
        {
            transform.localPosition = pos;
            GetComponent<Text>().text = jumpSum.ToString();
        }
    }
}
