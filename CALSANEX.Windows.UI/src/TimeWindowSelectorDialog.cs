/*
 * Component that holds a 168-bit selection and shows a TimeWindowSelectorForm modally to edit it.
 * The form's bits are kept only when the user confirms with OK. Title falls back to a resource
 * string when it is empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    public class TimeWindowSelectorDialog : Component
    {
        /// <summary>
        /// All bits start false. The Values setter keeps the length at exactly 168.
        /// </summary>
        [NonSerialized]
        private BitArray values = new BitArray(168);

        private string _Title = string.Empty;
        public TimeWindowSelectorDialog()
        {
        }

        [Description("The title to display for the dialog.")]
        public string Title
        {
            get
            {
                // An empty title is replaced by the resource default and stored in the field, so
                // after a read ShouldSerializeTitle returns false.
                if (string.IsNullOrEmpty(this._Title)) this._Title = CALSANEX.Windows.UI.Resources.TimeWindowSelectorDialog.Title;
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }
        private bool ShouldSerializeTitle()
        {
            // The designer writes Title only when it differs from the resource default.
            return !StringSupport.Equals(this._Title, CALSANEX.Windows.UI.Resources.TimeWindowSelectorDialog.Title);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BitArray Values
        {
            get
            {
                // Returns the stored BitArray itself, so changes made by the caller alter this
                // component's state.
                return this.values;
            }
            set
            {
                // Throws ArgumentException for any length other than 168; the message includes the
                // actual count.
                if (value.Count != 168) throw new ArgumentException(string.Format(CALSANEX.Windows.UI.Resources.TimeWindowSelectorDialog.ValueCountInvalidException, value.Count));
                this.values = value;
            }
        }

        public DialogResult ShowDialog()
        {
            using (TimeWindowSelectorForm form = new TimeWindowSelectorForm())
            {
                form.Text = this.Title;
                form.Values = this.values;

                DialogResult result = form.ShowDialog();
                // On Cancel or any other non-OK result, the stored bits are left as they were.
                if (result == DialogResult.OK) this.values = form.Values;

                return result;
            }
        }
    }
}
