namespace custom_winform_controls
{
    /// <summary>
    /// Colour scheme of a PlainButton or Alert. The capture components name the same styles in several
    /// spellings; each spelling is the same value as its first name.
    /// </summary>
    public enum ControlStyle
    {
        Default,
        Primary,
        Secondary,
        Success,
        Information,
        Warning,
        Danger,

        PRIMARY = Primary,
        SUCCESS = Success,
        OK = Success,
        Info = Information,
        Normal = Information,
        WARNING = Warning,
        DANGER = Danger,
        Error = Danger,
        ERROR = Danger
    }

    internal static class ControlStyleColors
    {
        /// <summary>Back and fore colour of a style.</summary>
        public static void Get(ControlStyle style, out System.Drawing.Color back, out System.Drawing.Color fore)
        {
            switch (style)
            {
                case ControlStyle.Primary: back = System.Drawing.Color.FromArgb(0, 123, 255); fore = System.Drawing.Color.White; break;
                case ControlStyle.Secondary: back = System.Drawing.Color.FromArgb(108, 117, 125); fore = System.Drawing.Color.White; break;
                case ControlStyle.Success: back = System.Drawing.Color.FromArgb(40, 167, 69); fore = System.Drawing.Color.White; break;
                case ControlStyle.Information: back = System.Drawing.Color.FromArgb(23, 162, 184); fore = System.Drawing.Color.White; break;
                case ControlStyle.Warning: back = System.Drawing.Color.FromArgb(255, 193, 7); fore = System.Drawing.Color.Black; break;
                case ControlStyle.Danger: back = System.Drawing.Color.FromArgb(220, 53, 69); fore = System.Drawing.Color.White; break;
                default: back = System.Drawing.SystemColors.Control; fore = System.Drawing.SystemColors.ControlText; break;
            }
        }
    }
}
