/*
 * Shared callback signatures taking no arguments, one int, two ints, an int array, or a string.
 */
namespace VelteVia
{
    public delegate void DoodleAction();

    public delegate void IntDelegate(int value);

    public delegate void DoubleIntDelegate(int valueOne, int valueTwo);

    public delegate void ArrayIntDelegate(int[] arrryInt);

    public delegate void StringDelegate(string strValue);
}
