internal interface IObjectSource
{
    IObjectCursor GetCursor();
}

internal interface IObjectCursor
{
    /// <summary>
    /// Advances the enumerator to the next element of the collection.
    /// </summary>
    /// <returns>True if the enumerator was successfully advanced to the next element, false if the enumerator has passed the end of the collection.</returns>
    bool MoveNext();

    /// <summary>
    /// Gets the current element in the collection.
    /// </summary>
    object GetCurrent();

    /// <summary>
    /// Sets the enumerator(iterator) to its initial position, which is before the first element in the collection.
    /// </summary>
    void Reset();
}

internal interface IReleasable
{
    void Release();
}

/// <summary>
/// Hides the untyped GetCurrent with a typed one; a caller holding only IObjectCursor still reaches
/// the object-returning member.
/// </summary>
internal interface ISequenceCursor<T0> : IObjectCursor, IReleasable
{
    /// <summary>
    /// Gets the current element in the collection.
    /// </summary>
    new T0 GetCurrent();
}

internal interface IBatchSource<T0> : IObjectSource
{
    /// <summary>
    /// Name differs from GetCursor, so a source exposes both an untyped cursor and this releasable
    /// typed one.
    /// </summary>
    ISequenceCursor<T0> GetEnumerator();
}
