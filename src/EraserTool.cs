/*
 * Serializable eraser settings for width and hardness, both set to 1 by the constructor.
 */
using System;

[Serializable]
public class EraserTool
{
    public float width;
    public float hardness;

    public EraserTool()
    {
        width = 1;
        hardness = 1;
    }
}
