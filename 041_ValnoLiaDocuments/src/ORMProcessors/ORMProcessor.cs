/*
 * Implements IDocumentORMProcessor for single documents by combining DataSetFactory and ORMMapper.
 * StoreDocument builds the set for the document's type, sets the mapping namespace on it and fills
 * it from the object. RestoreDocument builds the same kind of set, merges the caller's data into
 * it and maps the result back onto the document. Constraint failures during the merge, and any
 * exception while mapping, are written through HandleException.WriteSqlException and returned as
 * false.
 */
using System;
using System.Data;

namespace ValnoLia.Documents.ORMProcessors
{
    public class ORMProcessor : IDocumentORMProcessor
    {
        #region IDocumentORMProcessor Members

        bool IDocumentORMProcessor.RestoreDocument(DataSet dataSet, ref WirelessDocument document)
        {
            // The target set's type comes from the document, not from the incoming set, so that
            // document's typed schema shapes the merge.
            DataSet dataClone = DataSetFactory.CreateDataSet(document);
            dataClone.Namespace = ORMHelpers.Namespace;
            // Copies the source's constraint setting first, so a set loaded with constraints off
            // is merged without checks.
            dataClone.EnforceConstraints = dataSet.EnforceConstraints;
            try
            {
                dataClone.Merge(dataSet);
            }
            catch (System.Data.ConstraintException cex)
            {
                HandleException.WriteSqlException(cex);
                return false;
            }
            // An empty result counts as failure before any mapping; for example, an unmatched
            // document type merged from a set with no tables ends here.
            if (dataClone.Tables.Count == 0)
            {
                return false;
            }

            ORMMapper mapper = new ORMMapper();
            try
            {
                // On success the caller's reference points to the newly deserialized object; if
                // mapping throws, the reference is left as it was.
                mapper.MapToObject(dataClone, ref document);
            }
            catch (Exception ex)
            {
                HandleException.WriteSqlException(ex);
                return false;
            }
            return true;
        }

        bool IDocumentORMProcessor.RestoreDocuments(DataSet dataSet, ref WirelessDocument[] documents)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool IDocumentORMProcessor.StoreDocument(WirelessDocument document, out DataSet dataSet)
        {
            // dataSet is assigned before mapping, so a false return still hands the caller the
            // set, possibly partly filled.
            dataSet = DataSetFactory.CreateDataSet(document);
            dataSet.Namespace = ORMHelpers.Namespace;
            ORMMapper mapper = new ORMMapper();
            try
            {
                mapper.MapToDataSet(document, dataSet);
            }
            catch (Exception ex)
            {
                HandleException.WriteSqlException(ex);
                return false;
            }
            return true;
        }

        bool IDocumentORMProcessor.StoreDocuments(WirelessDocument[] documents, ref DataSet dataSet)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
