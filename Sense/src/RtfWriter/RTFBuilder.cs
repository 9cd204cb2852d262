/*
 * Enumerations for an RTF writer covering paragraph and vertical alignment, border styles, sides,
 * font style bits, image types, language IDs, paper settings, section markers, two-in-one bracket
 * styles and header or footer kind.
 */
using System;
using System.Drawing.Imaging;

namespace RtfWriter
{
    public enum Align
    {
        None,
        Left,
        Right,
        Center,
        FullyJustify,
        Distributed
    }
    /// <summary>
    /// AlignVertical, PaperOrientation and PaperSize start at 1, so their default value 0 matches
    /// no named member.
    /// </summary>
    public enum AlignVertical
    {
        Top = 1,
        Middle,
        Bottom
    }
    public enum BorderStyle
    {
        None,
        Single,
        Dotted,
        Dashed,
        Double
    }
    public enum Direction
    {
        Top,
        Right,
        Bottom,
        Left
    }
    /// <summary>
    /// Each style is a single bit, so styles combine, e.g. Bold | Italic = 3.
    /// </summary>
    public enum FontStyleFlag
    {
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Super = 8,
        Sub = 0x10,
        Scaps = 0x20,
        Strike = 0x40
    }
    public enum ImageFileType
    {
        Jpg = 1,
        Gif,
        Png
    }
    /// <summary>
    /// The values are Windows locale identifiers, e.g. 1033 for English.
    /// </summary>
    public enum Lcid
    {
        TraditionalChinese = 1028,
        English = 1033,
        French = 1036,
        German = 1031,
        Italian = 1040,
        Japanese = 1041,
        Korean = 1042,
        SimplifiedChinese = 2052,
        Spanish = 3082
    }
    public enum PaperOrientation
    {
        Portrait = 1,
        Landscape
    }
    public enum PaperSize
    {
        Letter = 1,
        A4,
        A3
    }
    public enum SectionStartEnd
    {
        Start,
        End
    }
    public enum TwoInOneStyle
    {
        NotEnabled,
        None,
        Parentheses,
        SquareBrackets,
        AngledBrackets,
        Braces
    }
    /// <summary>
    /// Internal, so it is visible only inside this assembly.
    /// </summary>
    internal enum HeaderFooterType
    {
        Header = 1,
        Footer
    }
}
