/*
 * Supplies ready-made column descriptions built on PanColumnInfo. Three checkbox column classes
 * differ only in their icons: each constructor passes its arguments to the PanCheckBoxColumnInfo
 * base and then calls SetIcons, which assigns nine image factories covering true, false and
 * indeterminate states, each in normal, hot and read-only forms. An obsolete checkbox class
 * instead turns on ThreeState after base construction. PanImageColumnInfo routes its shorter
 * constructors into a four- or five-argument form, defaulting the layout to Zoom and the alignment
 * to middle-centre.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;



namespace Valtevel.Gui.Controls
{
    // Common column classes
    public class PanFavouritesCheckBoxColumnInfo : PanCheckBoxColumnInfo
    {
        /// <summary>
        /// Assigns lambdas rather than images, so each resource getter runs only when a factory is
        /// invoked, not here. Calling this again resets all nine factories to the star set,
        /// overwriting any a caller replaced.
        /// </summary>
        public void SetIcons()
        {
            GenTrueImage = () => Properties.Resources.Star_16x16_Black;
            GenTrueHotImage = () => Properties.Resources.Star_16x16_Blue;
            GenTrueReadOnlyImage = () => Properties.Resources.Star_16x16_Grey;

            GenFalseImage = () => Properties.Resources.StarBorder_16x16_Black;
            GenFalseHotImage = () => Properties.Resources.StarBorder_16x16_Blue;
            GenFalseReadOnlyImage = () => Properties.Resources.StarBorder_16x16_Grey;

            GenIndeterminateImage = () => Properties.Resources.StarHalf_16x16_Black;
            GenIndeterminateHotImage = () => Properties.Resources.StarHalf_16x16_Blue;
            GenIndeterminateReadOnlyImage = () => Properties.Resources.StarHalf_16x16_Grey;
        }

        /// <summary>
        /// The base constructor runs before the body, so these icons overwrite any image factories
        /// the base assigned.
        /// </summary>
        public PanFavouritesCheckBoxColumnInfo(string title) : base(title)
        {
            SetIcons();
        }

        public PanFavouritesCheckBoxColumnInfo(string title, string group) : base(title, group)
        {
            SetIcons();
        }

        public PanFavouritesCheckBoxColumnInfo(string title, bool editable) : base(title, editable)
        {
            SetIcons();
        }

        public PanFavouritesCheckBoxColumnInfo(string title, bool editable, string group) : base(title, editable, group)
        {
            SetIcons();
        }
    }

    public class PanProcessCheckBoxColumnInfo : PanCheckBoxColumnInfo
    {
        /// <summary>
        /// Follows the same pattern as the favourites column, with play for true, pause for false
        /// and a filled circle for indeterminate.
        /// </summary>
        public void SetIcons()
        {
            GenTrueImage = () => Properties.Resources.PlayCircleOutline_16x16_Black;
            GenTrueHotImage = () => Properties.Resources.PlayCircleOutline_16x16_Blue;
            GenTrueReadOnlyImage = () => Properties.Resources.PlayCircleOutline_16x16_Grey;

            GenFalseImage = () => Properties.Resources.PauseCircleOutline_16x16_Black;
            GenFalseHotImage = () => Properties.Resources.PauseCircleOutline_16x16_Blue;
            GenFalseReadOnlyImage = () => Properties.Resources.PauseCircleOutline_16x16_Grey;

            GenIndeterminateImage = () => Properties.Resources.FiberManualRecord_16x16_Black;
            GenIndeterminateHotImage = () => Properties.Resources.FiberManualRecord_16x16_Blue;
            GenIndeterminateReadOnlyImage = () => Properties.Resources.FiberManualRecord_16x16_Grey;
        }

        /// <summary>
        /// The icons are set after base construction, as in every constructor of these checkbox
        /// classes.
        /// </summary>
        public PanProcessCheckBoxColumnInfo(string title) : base(title)
        {
            SetIcons();
        }

        public PanProcessCheckBoxColumnInfo(string title, string group) : base(title, group)
        {
            SetIcons();
        }

        public PanProcessCheckBoxColumnInfo(string title, bool editable) : base(title, editable)
        {
            SetIcons();
        }

        public PanProcessCheckBoxColumnInfo(string title, bool editable, string group) : base(title, editable, group)
        {
            SetIcons();
        }
    }

    public class PanStateCheckBoxColumnInfo : PanCheckBoxColumnInfo
    {
        /// <summary>
        /// Uses add for true, remove for false and help for indeterminate, each in black, blue and
        /// grey variants like the other sets.
        /// </summary>
        public void SetIcons()
        {
            GenTrueImage = () => Properties.Resources.AddCircleOutline_16x16_Black;
            GenTrueHotImage = () => Properties.Resources.AddCircleOutline_16x16_Blue;
            GenTrueReadOnlyImage = () => Properties.Resources.AddCircleOutline_16x16_Grey;

            GenFalseImage = () => Properties.Resources.RemoveCircleOutline_16x16_Black;
            GenFalseHotImage = () => Properties.Resources.RemoveCircleOutline_16x16_Blue;
            GenFalseReadOnlyImage = () => Properties.Resources.RemoveCircleOutline_16x16_Grey;

            GenIndeterminateImage = () => Properties.Resources.HelpCircleOutline_16x16_Black;
            GenIndeterminateHotImage = () => Properties.Resources.HelpCircleOutline_16x16_Blue;
            GenIndeterminateReadOnlyImage = () => Properties.Resources.HelpCircleOutline_16x16_Grey;
        }

        public PanStateCheckBoxColumnInfo(string title) : base(title)
        {
            SetIcons();
        }

        public PanStateCheckBoxColumnInfo(string title, string group) : base(title, group)
        {
            SetIcons();
        }

        public PanStateCheckBoxColumnInfo(string title, bool editable) : base(title, editable)
        {
            SetIcons();
        }

        public PanStateCheckBoxColumnInfo(string title, bool editable, string group) : base(title, editable, group)
        {
            SetIcons();
        }
    }

    /// <summary>
    /// Keeps the base icons and only sets ThreeState, and always after the base constructor has
    /// run.
    /// </summary>
    [Obsolete]
    public class PanThreeStateCheckBoxColumnInfo : PanCheckBoxColumnInfo
    {
        public PanThreeStateCheckBoxColumnInfo(string title) : base(title)
        {
            ThreeState = true;
        }
        public PanThreeStateCheckBoxColumnInfo(string title, string group) : base(title, group)
        {
            ThreeState = true;
        }
        public PanThreeStateCheckBoxColumnInfo(string title, bool editable) : base(title, editable)
        {
            ThreeState = true;
        }
        public PanThreeStateCheckBoxColumnInfo(string title, bool editable, string group) : base(title, editable, group)
        {
            ThreeState = true;
        }
    }

    public class PanImageColumnInfo : PanColumnInfo
    {
        /// <summary>
        /// Declared with new, so it hides the base Alignment. Code holding this object through a
        /// PanColumnInfo reference reads and writes the base property, not this MiddleCenter
        /// default.
        /// </summary>
        public new DataGridViewContentAlignment Alignment { get; set; } = DataGridViewContentAlignment.MiddleCenter;
        public DataGridViewImageCellLayout SizeMode { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Stored untyped and exactly as given. Through the one- and two-argument constructors it
        /// stays null.
        /// </summary>
        public IEnumerable LookupValues { get; set; }


        /// <summary>
        /// With only a title, the chain is this, then the Zoom overload, then the four-argument
        /// form, with a null display name and null lookup values.
        /// </summary>
        public PanImageColumnInfo(string title) : this(title, DataGridViewImageCellLayout.Zoom)
        {
        }

        public PanImageColumnInfo(string title, DataGridViewImageCellLayout sizeMode) : this(title, sizeMode, null, null)
        {
        }

        public PanImageColumnInfo(string title, string displayName, IEnumerable lookupValues) : this(title, DataGridViewImageCellLayout.Zoom, displayName, lookupValues)
        {
        }

        /// <summary>
        /// Chains to the four-argument form, whose base call takes no group, so Group is assigned
        /// only afterwards here. The five-argument form instead passes group straight to the base
        /// constructor.
        /// </summary>
        public PanImageColumnInfo(string title, string displayName, IEnumerable lookupValues, string group) : this(title, DataGridViewImageCellLayout.Zoom, displayName, lookupValues)
        {
            Group = group;
        }

        public PanImageColumnInfo(string title, DataGridViewImageCellLayout sizeMode, string displayName, IEnumerable lookupValues) : base(title, false)
        {
            SizeMode = sizeMode;
            DisplayName = displayName;
            // The tooltip property is given the same value as the display name, so both are null
            // whenever displayName is.
            TooltipProperty = displayName;
            LookupValues = lookupValues;
        }

        /// <summary>
        /// Calls the base directly rather than another constructor here, so it repeats the four
        /// assignments itself. A change to the four-argument form must be mirrored in this one.
        /// </summary>
        public PanImageColumnInfo(string title, DataGridViewImageCellLayout sizeMode, string displayName, IEnumerable lookupValues, string group) : base(title, false, group)
        {
            SizeMode = sizeMode;
            DisplayName = displayName;
            TooltipProperty = displayName;
            LookupValues = lookupValues;
        }
    }
}
