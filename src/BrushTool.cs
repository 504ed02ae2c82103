/*
 * Serializable brush settings for width, hardness and spacing, which the constructor sets to 10, 1
 * and 10.
 */
using System;

[Serializable]
public class BrushTool
{
    //default brushvalues
    public float width;
    public float hardness;
    public float spacing;

    public BrushTool()
    {
        width = 10;
        hardness = 1;
        spacing = 10;
    }
}
