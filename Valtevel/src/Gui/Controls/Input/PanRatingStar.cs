/*
 * Binds a rating control to an integer property of a persistent object. Init stores the object and
 * its loaded value, then sets Rating. Each rating change runs AutoSave. When the owner panel is in
 * AutoSave mode and the rating differs from the loaded value, AutoSave writes Rating back to the
 * stored object through Apply and then saves the owner. IsDirty and DiffString compare the loaded
 * value with the current rating.
 */
using DevComponents.DotNetBar.Controls;
using Valtevel.Core.Data;
using Valtevel.Gui.Forms;
using Valtevel.Tools;
using System;
using System.ComponentModel;

namespace Valtevel.Gui.Controls.Input
{
    public class PanRatingStar : RatingStar, IDataMapper
    {
        /// <summary>
        /// The record from the latest Init; AutoSave writes to this one, not to an object passed by
        /// the caller.
        /// </summary>
        private IPersistent ActiveObj { get; set; }

        [Category("Data Mapping")]
        public string PropertyName { get; set; }

        [Category("Data Mapping")]
        public string PropertyDescription { get; set; }

        public bool ReadOnly { get; set; }        

        /// <summary>
        /// Null means nothing was loaded, so no change can be reported.
        /// </summary>
        [DefaultValue(null)]
        public int? InitialValue { get; set; } = null;

        /// <summary>
        /// For example, loaded 3 and now rated 4 counts as dirty; a null InitialValue always counts
        /// as clean.
        /// </summary>
        [Browsable(false)]
        public bool IsDirty => InitialValue != null ? InitialValue != Rating : false;

        /// <summary>
        /// An HTML table row of label (Text, else PropertyName), old value and new value; a null
        /// InitialValue renders as an empty cell.
        /// </summary>
        [Browsable(false)]
        public string DiffString => "<tr><th>" + (!string.IsNullOrEmpty(Text) ? Text : PropertyName) + "</th><td>" + InitialValue.ToString() + "</td><td>" + Rating.ToString() + "</td></tr>";

        [Browsable(false)]
        public PanDataPanel Owner { get; set; }

        public PanRatingStar() : base() { }

        public void Apply(IPersistent obj)
        {
            // Without an object or a property name there is nowhere to write.
            if (obj != null && PropertyName != "" && PropertyName != null)
            {
                if (IsDirty)
                {
                    ClassTools.SetProperty(obj, PropertyName, Rating);                                        
                }
            }
        }

        public void AutoSave()
        {
            // Needs a changed value, an owner and AutoSave mode; the rating is then applied to the
            // stored record before the owner saves.
            if (IsDirty && Owner != null && Owner.AutoSave == AutoSaveMode.AutoSave)
            {
                Apply(ActiveObj);
                Owner.Save(false);
            }
        }

        public void Init(PanDataPanel owner, IPersistent obj)
        {
            Owner = owner;
            // The record is taken and the loaded value cleared before the rating changes, so the
            // change event never acts on the previous record.
            ActiveObj = obj;
            InitialValue = null;

            if (obj != null && PropertyName != "" && PropertyName != null)
            {
                try
                {
                    var val = ClassTools.Resolve(obj, PropertyName);

                    // A null value loads as no rating. The unboxing cast throws for a non-int value;
                    // the error is shown and the rating keeps its previous value with no InitialValue.
                    InitialValue = val == null ? 0 : (int)val;
                    Rating = InitialValue.Value;
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError("Unable to init PanTextBox property " + PropertyName, ex);
                }

                // Enabled unless ReadOnly, even when loading failed.
                Enabled = !ReadOnly;
            }
            else
            {
                // With no object or property, the control shows zero and is disabled so nothing
                // can be edited.
                Rating = 0;
                Enabled = false;
            }
        }

        protected override void OnRatingChanged(EventArgs eventArgs)
        {
            base.OnRatingChanged(eventArgs);

            // Also runs for the rating Init sets; InitialValue already equals Rating then, so
            // nothing is saved.
            AutoSave();
        }

        string IDataMapper.Name { get => Name; set => Name = value; }
    }
}
