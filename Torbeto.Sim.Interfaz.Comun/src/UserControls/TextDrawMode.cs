namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    /// <summary>
    /// How LabelTextBox draws its text: DrawDown (bottom to top) turns it 270 degrees, the other
    /// modes 90 degrees.
    /// </summary>
    public enum TextDrawMode
    {
        GdiPlus,
        Horizontal,
        DrawDown,
        GdiPlusVerticalBottomToTop = DrawDown
    }

    /// <summary>
    /// How LabelTextBoxHorizontal smooths its text.
    /// </summary>
    public enum TextDrawModelN
    {
        Horizontal,
        GdiPlusClearTypeGridFit
    }

    /// <summary>
    /// How LabelTextBoxInclinado smooths its text.
    /// </summary>
    public enum TextDrawModeI
    {
        Horizontal,
        GdiPlus
    }
}
