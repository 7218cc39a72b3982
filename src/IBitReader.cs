/*
 * Declares a uint size and an object-typed item view, both implemented explicitly by CallBridge.
 */
namespace s6rwFhbVOOKNHFaP5ew
{
    internal interface IBitReader
    {
        uint he();
        object Z9E();
    }
}
