/*
 * Declares reusable delegate shapes in the System namespace, so any file importing System sees
 * them.
 */
namespace System
{
    public delegate bool BoolTypedDelegate<T>(T data);

    public delegate bool BoolNoParamsDelegate();

    /// <summary>
    /// Returns T from a Y argument, the reverse of Func&lt;Y, T&gt;'s order.
    /// </summary>
    public delegate T TypedSingleParamDelegate<T, Y>(Y data);

    public delegate T TypedNoParamsDelegate<T>();

    public delegate void VoidTypedDelegate<T>(T data);

    public delegate void VoidNoParamsDelegate();    
}
