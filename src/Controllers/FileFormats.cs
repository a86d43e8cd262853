/*
 * Gives names to five file-type choices, from ANY to HEX.
 */
namespace CalroNor.Controllers
{
    public enum FileFormats
    {
        ANY,
        GPL,
        JASC,
        Bitmap,
        HEX
    }
}
