using System;
using System.Data;

namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor
{
    /// <summary>
    /// Data of the RMA report: one table, DataTableImage, whose rows hold the raw bytes of the
    /// RMA image.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class RMAImage : DataSet
    {
        private readonly DataTable tableImage;

        public RMAImage()
        {
            this.DataSetName = "RMAImage";
            this.tableImage = new DataTable("DataTableImage");
            this.tableImage.Columns.Add("Image", typeof(byte[]));
            this.Tables.Add(this.tableImage);
        }

        public DataTable DataTableImage
        {
            get { return this.tableImage; }
        }
    }
}
