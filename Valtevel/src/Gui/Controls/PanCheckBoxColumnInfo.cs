using System;
using System.Drawing;

namespace Valtevel.Gui.Controls {
    /// <summary>
    /// The PanCheckBoxColumnInfo class represents a type of PanColumnInfo.
    /// </summary>
    public class PanCheckBoxColumnInfo : PanColumnInfo {

        /// <summary>
        /// The GenTrueImage property sets or gets the function to return
        /// the Image object for the state true.
        /// </summary>
        public Func<Image> GenTrueImage { get; set; }
        /// <summary>
        /// The GenTrueHotImage property sets or gets the function to return
        /// the Image object for the state true.
        /// </summary>
        public Func<Image> GenTrueHotImage { get; set; }
        /// <summary>
        /// The GenTrueReadOnlyImage property sets or gets the function to return
        /// the Image object for the state true.
        /// </summary>
        public Func<Image> GenTrueReadOnlyImage { get; set; }
        /// <summary>
        /// The GenFalseImage property sets or gets the function to return
        /// the Image object for the state false.
        /// </summary>
        public Func<Image> GenFalseImage { get; set; }
        /// <summary>
        /// The GenFalseHotImage property sets or gets the function to return
        /// the Image object for the state false.
        /// </summary>
        public Func<Image> GenFalseHotImage { get; set; }
        /// <summary>
        /// The GenFalseReadOnlyImage property sets or gets the function to return
        /// the Image object for the state false.
        /// </summary>
        public Func<Image> GenFalseReadOnlyImage { get; set; }
        /// <summary>
        /// The GenIndeterminateImage property sets or gets the function to return
        /// the Image object for the state indeterminate.
        /// </summary>
        public Func<Image> GenIndeterminateImage { get; set; }
        /// <summary>
        /// The GenIndeterminateHotImage property sets or gets the function to return
        /// the Image object for the state indeterminate.
        /// </summary>
        public Func<Image> GenIndeterminateHotImage { get; set; }
        /// <summary>
        /// The GenIndeterminateReadOnlyImage property sets or gets the function to
        /// return the Image object for the state indeterminate.
        /// </summary>
        public Func<Image> GenIndeterminateReadOnlyImage { get; set; }
        /// <summary>
        /// The ThreeState property sets or gets whether the CheckBox accepts two 
        /// or three states.
        /// </summary>
        public bool ThreeState { get; set; }
        /// <summary>
        /// The CustomImages returns whether any of the generator functions are
        /// not null.
        /// </summary>
        public bool CustomImages => GenTrueImage != null || GenTrueHotImage != null || GenTrueReadOnlyImage != null
                                    || GenFalseImage != null || GenFalseHotImage != null || GenFalseReadOnlyImage != null ||
                                    GenIndeterminateImage != null || GenIndeterminateHotImage != null || GenIndeterminateReadOnlyImage != null;

        /// <summary>
        /// The PanCheckBoxColumnInfo constructor sets the Title property to the value passed to the
        /// <paramref name="title"/> parameter.
        /// </summary>
        /// <param name="title">A string containing the name of the header.</param>
        public PanCheckBoxColumnInfo(string title) : base(title)
        {
        }
        /// <summary>
        /// PanCheckBoxColumnInfo constructor sets the Title and Group properties to the values
        /// passed in to the <paramref name="title"/> and <paramref name="group"/>
        /// parameters, respectively.
        /// </summary>
        /// <param name="title">A string containing the name of the header.</param>
        /// <param name="group">A string containing the group name of the header.</param>
        public PanCheckBoxColumnInfo(string title, string group) : base(title, group)
        {
        }
        /// <summary>
        /// PanCheckBoxColumnInfo constructor sets the Title and Editable properties to the values
        /// passed in to the <paramref name="title"/> and <paramref name="editable"/>
        /// parameters, respectively.
        /// </summary>
        /// <param name="title">A string containing the name of the header.</param>
        /// <param name="editable">A bool containing whether the column contents
        /// are editable.</param>
        public PanCheckBoxColumnInfo(string title, bool editable) : base(title, editable)
        {
        }
        /// <summary>
        /// PanCheckBoxColumnInfo constructor sets the Title, Editable, and Group
        /// properties to the values passed in to the <paramref name="title"/>, 
        /// <paramref name="editable"/>, and <paramref name="group"/> parameters,
        /// respectively.
        /// </summary>
        /// <param name="title">A string containing the name of the header.</param>
        /// <param name="editable">A bool containing whether the column contents
        /// are editable.</param>
        /// <param name="group">A string containing the group name of the header.
        /// </param>
        public PanCheckBoxColumnInfo(string title, bool editable, string group) : base(title, editable, group)
        {
        }
    }
}
