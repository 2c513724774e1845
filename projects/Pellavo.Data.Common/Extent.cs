/*
 * Declares internal item enumeration contracts: an enumerable hands out an enumerator that steps
 * with MoveNext, returns the current item and resets, and the generic enumerator adds Dispose and
 * a typed GetCurrent.
 */
#pragma warning disable 1591
using Pellavo.Data;

internal interface IItemEnumerator
{
    bool MoveNext();
    object GetCurrent();
    void Reset();
}

internal interface IItemEnumerable
{
    IItemEnumerator GetItemEnumerator();
}

internal interface IItemDisposable
{
    void Dispose();
}

internal interface IItemEnumerable<T0> : IItemEnumerable
{
    IItemEnumerator<T0> GetEnumerator();
}

internal interface IItemEnumerator<T0> : IItemEnumerator, IItemDisposable
{
    /// <summary>
    /// The typed GetCurrent hides the object-returning one inherited from IItemEnumerator, so an
    /// implementer supplies both.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    new T0 GetCurrent();
}
#pragma warning restore 1591
