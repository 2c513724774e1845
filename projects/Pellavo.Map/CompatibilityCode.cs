/*
 * Declares internal enumeration and disposal interfaces; generic enumerables return generic
 * enumerators that also carry the untyped MoveNext, Current, Reset and Dispose.
 */
namespace Pellavo.Map
{
    internal interface IDisposableCompat
    {
        void Dispose();
    }

    internal interface IEnumerableCompat<T> : IEnumerableCompatBase
    {
        new IEnumeratorCompat<T> GetEnumerator();
    }

    internal interface IEnumeratorCompat<T> : IEnumeratorCompatBase, IDisposableCompat
    {
        /// <summary>
        /// Hides the untyped Current, so implementers must supply both properties.
        /// </summary>
        new T Current { get; }
    }

    internal interface IEnumerableCompatBase
    {
        IEnumeratorCompatBase GetEnumerator();
    }

    internal interface IEnumeratorCompatBase
    {
        bool MoveNext();

        object Current { get; }

        void Reset();
    }
}
