/*
 * Keeps the client's copy of the competitor table in a typed CouponDataSet and exchanges it with
 * the competitor service. The constructor loads it once, the form edits rows through the view that
 * Load returns, and DeleteRow removes rows or marks them deleted. Before Save, the caller runs
 * UpdateRow to check names and stamp audit fields. Save then sends the whole dataset and replaces
 * the local table with the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using DaldeNo.Api;
using ValnoLia.Contract.Coupons;
using ValnoLia.Contract.PhoneChooser;
using MelreVex.Wireless;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Exceptions;
using WirelessClient;

namespace ValnoLia.Client.Coupons.Competitors
{
    public class CompetitorServiceProvider
    {
        private CouponDataSet _dataSet = new CouponDataSet();

        public CompetitorServiceProvider()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                WirelessSvcClient<ICompetitorService> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICompetitorService>();
                // Constraints are switched off before merging, so the loaded rows are not checked
                // against the dataset's constraints.
                _dataSet.EnforceConstraints = false;
                _dataSet.Merge(client.ServiceOperation<CouponDataSet>(service => service.Load(), (string)null));
            }
        }

        public DataView Load()
        {
            return _dataSet.Competitors.DefaultView;
        }

        public void Save()
        {
            WirelessSvcClient<ICompetitorService> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICompetitorService>();
            DataSet result = null;
            try
            {
                // Every failure is rethrown as a WirelessException before the local table is
                // touched, so unsaved edits remain for another attempt.
                result = client.ServiceOperation<CouponDataSet>(service => service.Save(_dataSet), (string)null);
            }
            catch (SQLWirelessException sqlException)
            {
                // A SQL error numbered 50000 gets the duplicate-error resource text, and other SQL
                // errors are wrapped as they are.
                if (sqlException.Number == 50000)
                {
                    throw new WirelessException(ValnoLia.Client.Coupons.Properties.Resources.DublicateError);
                }
                throw new WirelessException(sqlException);
            }
            catch (Exception exception)
            {
                throw new WirelessException(exception);
            }
            // Clearing first leaves the table holding only the rows the service returned.
            _dataSet.Competitors.Clear();
            _dataSet.Merge(result);
        }

        /// <summary>
        /// Added and modified rows need a non-blank name and get the created or modified time and
        /// user; other rows are skipped. The first blank name throws, and rows visited before it
        /// are already stamped.
        /// </summary>
        public void UpdateRow()
        {
            foreach (CouponDataSet.CompetitorsRow row in _dataSet.Competitors.Rows)
            {
                switch (row.RowState)
                {
                    case System.Data.DataRowState.Added:
                        if (row.IsNull(_dataSet.Competitors.NameColumn) || string.IsNullOrWhiteSpace(row.Name))
                        {
                            throw new WirelessException(Properties.Resources.NameRequiredError);
                        }
                        row.BeginEdit();
                        row.CreatedTS = DateTime.Now;
                        row.CreatedUser = ApplicationClient.Instance.UserName;
                        row.EndEdit();
                        break;
                    case System.Data.DataRowState.Modified:
                        if (row.IsNull(_dataSet.Competitors.NameColumn) || string.IsNullOrWhiteSpace(row.Name))
                        {
                            throw new WirelessException(Properties.Resources.NameRequiredError);
                        }
                        row.BeginEdit();
                        row.ModifiedTS = DateTime.Now;
                        row.ModifiedUser = ApplicationClient.Instance.UserName;
                        row.EndEdit();
                        break;
                    default:
                        break;
                }
            }
        }

        public void DeleteRow(DataRowView rowView)
        {
            // A row added since the last save is removed outright, while other rows are marked
            // deleted so that Save sends the deletion.
            if (rowView.Row.RowState == System.Data.DataRowState.Added)
            {
                _dataSet.Competitors.Rows.Remove(rowView.Row);
            }
            else
            {
                rowView.Delete();
            }
        }

        public bool HasChanges()
        {
            return _dataSet.HasChanges();
        }
    }
}
