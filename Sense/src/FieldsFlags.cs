/*
 * Field option bits; each nonzero value occupies its own bit, so values combine.
 */
namespace Sense
{
    public enum FieldsFlags
    {
        f_none = 0x0,
        f_index = 0x1,
        f_prefnull = 0x2,
        f_shownull = 0x4,
        f_nospaces = 0x8
    }
}
