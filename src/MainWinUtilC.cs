using UnityEngine;

public class MainWinUtilC
{
    private static int DEFAULT_H_REDUCE = 110;

    private static int DEFAULT_W_REDUCE = 86;

    //返回宽高比不变的情况下 最大的宽高缩放
    public static float calWinScale(int originalW, int originalH, bool ignoreDefaultReduce, float resW, float resH)
    {
        float resWidth = resW - (!ignoreDefaultReduce ? DEFAULT_W_REDUCE : 0);
        float resHeight = resH - (!ignoreDefaultReduce ? DEFAULT_H_REDUCE : 0);
        // Fit to height first, then shrink to width if too wide. 1136x640 into 1920x1080: 1.6875
        // gives width 1917, which fits.
        float m = ((float)resHeight) / (float)originalH;
        float n = m * originalW;
        float scaleY = resHeight;
        float m2;
        if (n > resWidth)
        {
            m2 = resWidth / n;
            n = resWidth;
            scaleY = scaleY * m2;
        }
        float result = scaleY / (float)originalH;
        return result;
    }
}
