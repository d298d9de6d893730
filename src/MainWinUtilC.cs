/*
 * Computes a uniform scale that fits a design size inside a screen, optionally after subtracting
 * fixed margins.
 */
using UnityEngine;

public class MainWinUtilC
{
    private static int DEFAULT_H_REDUCE = 110;

    private static int DEFAULT_W_REDUCE = 86;

    //返回宽高比不变的情况下 最大的宽高缩放
    public static float calWinScale(int originalW, int originalH, bool ignoreDefaultReduce, float resW, float resH)
    {
        // Returns min(resW/W, resH/H) after the margins. For 1136x640 on 1024x768, height gives
        // 1.2, but the width of 1363 overflows, so the result is 0.9014.
        float resWidth = resW - (!ignoreDefaultReduce ? DEFAULT_W_REDUCE : 0);
        float resHeight = resH - (!ignoreDefaultReduce ? DEFAULT_H_REDUCE : 0);
        float heightScale = resHeight / originalH;
        float scaledWidth = heightScale * originalW;
        float scaledHeight = resHeight;
        float widthShrink;
        if (scaledWidth > resWidth)
        {
            widthShrink = resWidth / scaledWidth;
            scaledWidth = resWidth;
            scaledHeight = scaledHeight * widthShrink;
        }
        return scaledHeight / originalH;
    }
}
