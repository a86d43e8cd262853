/*
 * Names the preset formats that IView1 and IView2 report through GetPresetFormat.
 */
namespace CalroNor
{
    public enum PresetFormat
    {
        Rectangle,
        Hexagon,
        Undefined
    }
}
