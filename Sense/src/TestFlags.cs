namespace Sense
{
    /// <summary>
    /// Sequential values rather than bit flags, so only one can apply at a time.
    /// </summary>
    public enum TestFlags
    {
        f_none,
        f_fix,
        f_free,
        f_once,
        f_length,
        f_123,
        f_abc,
        f_abc0,
        f_frage,
        // Set under the first name, searched under the second (next empty required field).
        Required, MustFillLater = Required,
        DB, Full = DB,
        None = f_none
    }
}
