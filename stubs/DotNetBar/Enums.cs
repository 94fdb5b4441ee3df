// Stand-in for the DevComponents DotNetBar control suite (commercial, served by no package registry).
// The enumerations that the program's forms set.
using System;

namespace DevComponents.DotNetBar
{
    public enum eBorderType
    {
        SingleLine
    }

    [Flags]
    public enum eBorderSide
    {
        Left = 1,
        Right = 2,
        Bottom = 8
    }

    public enum eDockSide
    {
        Document
    }

    public enum eDotNetBarStyle
    {
        Office2003
    }

    public enum eTabLayoutType
    {
        FixedWithNavigationBox
    }

    public enum eButtonColor
    {
        BlueWithBackground,
        MagentaWithBackground,
        OrangeWithBackground
    }

    public enum eProgressItemType
    {
        Standard,
        Marquee
    }
}
