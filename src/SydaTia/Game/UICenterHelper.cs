using UnityEngine;
using UnityEngine.UI;

namespace SydaTia.Game
{
    public class UICenterHelper
    {
        public static void CenterImageWithText(Image img, Text text, float offset)
        {
            float textWidth = text.preferredWidth;
            float imgWidth = img.preferredWidth;

            float totalWidth = textWidth + imgWidth + offset;
            float startX = -totalWidth / 2;

            // Copy the whole vector so that y and z stay as they are.
            Vector3 imgPos = img.transform.localPosition;
            imgPos.x = startX + imgWidth / 2;
            img.transform.localPosition = imgPos;

            Vector3 textPos = text.transform.localPosition;
            // The first element is placed by its centre but this one by its left edge, so the pair
            // is centred only if this element's pivot sits at its left side. With an image 40
            // wide, text 100 wide and an offset of 10: total 150, start -75, image at -55, text at
            // -25.
            textPos.x = startX + imgWidth + offset;
            text.transform.localPosition = textPos;
        }

        public static void CenterTextWithText(Text textOne, Text textTwo, float offset)
        {
            float textWidthOne = textOne.preferredWidth;
            float textWidthTwo = textTwo.preferredWidth;

            float totalWidth = textWidthOne + textWidthTwo + offset;
            float startX = -totalWidth / 2;

            Vector3 textPosOne = textOne.transform.localPosition;
            textPosOne.x = startX + textWidthOne / 2;
            textOne.transform.localPosition = textPosOne;

            Vector3 textPosTwo = textTwo.transform.localPosition;
            textPosTwo.x = startX + textWidthOne + offset;
            textTwo.transform.localPosition = textPosTwo;
        }
    }
}
