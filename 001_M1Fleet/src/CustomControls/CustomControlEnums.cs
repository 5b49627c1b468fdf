/*
 * Enumerations naming border styles and caption sides for the custom controls.
 */
namespace M1Fleet.CustomControls
{
    public enum BorderStyles
    {
        /// <summary>
        /// First member, so it equals zero and is the default value.
        /// </summary>
        None,
        Single,
        Shadow,
        Inset,
        Outset,
        Groove,
        Ridge,
    }

    public enum CaptionPositions
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
