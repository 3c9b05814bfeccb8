/*
 * Turns enrolled finger positions into a one-column table of finger names for display, and checks
 * a reader's state before capture. The enrollment dialog calls CreateEnrolledFingersTable on close
 * to fill the user screen's grid.
 */
using System;
using DPUruNet;

namespace WirelessClient.Manage.Admin.UserManagement
{
    class FingerPrintsManager
    {
        /// <summary>
        /// Sorts the passed array in place, then adds one row per index from 0 through 9; any other
        /// value adds no row. For {3, 0} the table holds "Right Thumb" then "Right Ring Finger",
        /// and a repeated index gives repeated rows.
        /// </summary>
        public static System.Data.DataTable CreateEnrolledFingersTable(int[] fingersIndex)
        {
            System.Data.DataTable result = new System.Data.DataTable();
            result.Columns.Add("Template Description");
            Array.Sort(fingersIndex);
            foreach (int index in fingersIndex)
            {
                switch (index)
                {
                    case 0:
                        {
                            result.Rows.Add(new object[] { "Right Thumb" });
                            break;
                        }
                    case 1:
                        {
                            result.Rows.Add(new object[] { "Right Index Finger" });
                            break;
                        }
                    case 2:
                        {
                            result.Rows.Add(new object[] { "Right Middle Finger" });
                            break;
                        }
                    case 3:
                        {
                            result.Rows.Add(new object[] { "Right Ring Finger" });
                            break;
                        }
                    case 4:
                        {
                            result.Rows.Add(new object[] { "Right Pinky Finger" });
                            break;
                        }
                    case 5:
                        {
                            result.Rows.Add(new object[] { "Left Thumb" });
                            break;
                        }
                    case 6:
                        {
                            result.Rows.Add(new object[] { "Left Index Finger" });
                            break;
                        }
                    case 7:
                        {
                            result.Rows.Add(new object[] { "Left Middle Finger" });
                            break;
                        }
                    case 8:
                        {
                            result.Rows.Add(new object[] { "Left Ring Finger" });
                            break;
                        }
                    case 9:
                        {
                            result.Rows.Add(new object[] { "Left Pinky Finger" });
                            break;
                        }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks the status once. A busy reader only waits 50 ms and returns without checking
        /// again, a reader that needs calibration is calibrated, and any other status that is not
        /// ready throws with the status in the message.
        /// </summary>
        static public void CheckReaderStatus(Reader reader)
        {
            if (reader.Status.Status == Constants.ReaderStatuses.DP_READER_STATUS_BUSY)
            {
                System.Threading.Thread.Sleep(50);
            }
            else if (reader.Status.Status == Constants.ReaderStatuses.DP_READER_STATUS_NEED_CALIBRATION)
            {
                reader.Calibrate();
            }
            else if (reader.Status.Status != Constants.ReaderStatuses.DP_READER_STATUS_READY)
            {
                throw new Exception("Reader Status - " + reader.Status.Status);
            }
        }


    }
}
