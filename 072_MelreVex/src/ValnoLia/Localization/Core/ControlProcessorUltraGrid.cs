/*
 * Localizes UltraGrid texts: the grid's own Text, column header captions and the display texts of
 * value list items. Read flattens these into Captions told apart by their parameters. A caption
 * with no parameters is the grid text. "column" marks a header, with "band" added in multi-band
 * grids. "valuelist" plus "key" marks a value list item. Write dispatches on the same parameter
 * shapes, so a caption read from a grid is written back to the same element. Header and value list
 * writes swallow exceptions such as those from unknown keys.
 */
namespace ValnoLia.Localization.Core
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class ControlProcessorUltraGrid : ControlProcessor
    {
        #region Fields

        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorUltraGrid(ControlProcessor next)
            : base(next)
        {
        }

        #endregion

        #region Properties & Events

        #endregion

        #region Methods

        internal override void WriteConcrete(Control control, Caption caption)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            if (caption == null)
            {
                throw new ArgumentException("caption is null or empty.", "text");
            }

            UltraGrid ultraGrid = control as UltraGrid;

            if (ultraGrid == null)
            {
                throw new ArgumentException("control must be UltraGrid.", "control");
            }

            // A caption with no parameters targets the grid's own Text, matching the entry Read
            // emits for it.
            if (caption.Parameters.Count == 0)
            {
                ultraGrid.Text = caption.Text;
            }
            else if (caption.Parameters.ContainsKey("band") && caption.Parameters.ContainsKey("column"))
            {
                try
                {
                    ultraGrid.DisplayLayout.Bands[caption.Parameters["band"]].Columns[caption.Parameters["column"]].Header.Caption = caption.Text;
                }
                catch { }
            }
            else if (caption.Parameters.ContainsKey("column"))
            {
                try
                {
                    // A column without a band goes to band 0. This matches Read for single-band
                    // grids and for a first band with no key in multi-band grids.
                    ultraGrid.DisplayLayout.Bands[0].Columns[caption.Parameters["column"]].Header.Caption = caption.Text;
                }
                catch { }
            }
            else if (caption.Parameters.ContainsKey("valuelist"))
            {
                try
                {
                    string valuelistKey = caption.Parameters["valuelist"];
                    ValueList valueList = null;

                    // An empty or null "valuelist" value selects the first value list, so a list
                    // read with an empty Key is written back to index 0.
                    if (string.IsNullOrEmpty(valuelistKey))
                    {
                        valueList = ultraGrid.DisplayLayout.ValueLists[0];
                    }
                    else
                    {
                        valueList = ultraGrid.DisplayLayout.ValueLists[valuelistKey];
                    }

                    string valueKey = caption.Parameters["key"];

                    // Every item whose data value matches as a string is updated, not only the
                    // first.
                    for (int i = 0; i < valueList.ValueListItems.Count; i++)
                    {
                        if (Convert.ToString(valueList.ValueListItems[i].DataValue) == Convert.ToString(valueKey))
                        {
                            valueList.ValueListItems[i].DisplayText = caption.Text;
                        }
                    }
                }
                catch { }
            }
            else
            {
                // Any other parameter set falls back to the grid's Text.
                ultraGrid.Text = caption.Text;
            }
        }

        internal override Caption[] ReadConcrete(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            UltraGrid ultraGrid = control as UltraGrid;

            if (ultraGrid == null)
            {
                throw new ArgumentException("control must be UltraGrid.", "control");
            }

            // 50 is only an initial capacity; the list grows as needed.
            List<Caption> captions = new List<Caption>(50);
            Caption caption = new Caption();
            caption.Text = ultraGrid.Text;

            // The grid's Text is emitted only when it is non-empty.
            if (!string.IsNullOrEmpty(caption.Text))
            {
                captions.Add(caption);
            }

            // With a single band, headers carry only "column", and Write sends them to band 0.
            if (ultraGrid.DisplayLayout.Bands.Count == 1)
            {
                UltraGridBand band = ultraGrid.DisplayLayout.Bands[0];

                foreach (UltraGridColumn column in band.Columns)
                {
                    Caption overrideCaption = new Caption();
                    overrideCaption.Parameters.Add("column", column.Key);
                    overrideCaption.Text = column.Header.Caption;

                    captions.Add(overrideCaption);
                }

            }
            else
            {
                foreach (UltraGridBand band in ultraGrid.DisplayLayout.Bands)
                {
                    // Bands after the first are skipped when they have no key, because a header
                    // caption without "band" is written to band 0. The first band is always kept.
                    if (band.Index != 0 && string.IsNullOrEmpty(band.Key))
                    {
                        continue;
                    }

                    foreach (UltraGridColumn column in band.Columns)
                    {
                        Caption overrideCaption = new Caption();

                        if (!string.IsNullOrEmpty(band.Key))
                        {
                            overrideCaption.Parameters.Add("band", band.Key);
                        }
                        overrideCaption.Parameters.Add("column", column.Key);
                        overrideCaption.Text = column.Header.Caption;

                        captions.Add(overrideCaption);
                    }
                }
            }

            // Items from every value list are emitted, keyed by the list's Key and the item's data
            // value as a string.
            foreach (ValueList valueList in ultraGrid.DisplayLayout.ValueLists)
            {
                foreach (ValueListItem valueListItem in valueList.ValueListItems)
                {
                    Caption overrideCaption = new Caption();
                    overrideCaption.Parameters.Add("valuelist", valueList.Key);
                    overrideCaption.Parameters.Add("key", Convert.ToString(valueListItem.DataValue));
                    overrideCaption.Text = valueListItem.DisplayText;

                    captions.Add(overrideCaption);
                }
            }

            return captions.ToArray();
        }

        protected override Type[] GetRequestedTypes()
        {
            if (_types == null)
            {
                _types = new[]
                {
                    typeof(UltraGrid),
                };
            }

            return _types;
        }

        #endregion
    }
}
