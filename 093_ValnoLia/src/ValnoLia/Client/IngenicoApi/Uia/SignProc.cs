/*
 * Renders stored signature points into two image buffers: SetPoints keeps the point string and
 * SetRatio the base size and scale, which GetSignatureImage then reads. It loads the points into
 * the signature display control of a FakeSignHostForm and converts them at the base size and at
 * that size times the ratio.
 */
using System;
using System.Drawing.Imaging;
using System.Text;
namespace ValnoLia.Client.IngenicoApi.Uia
{
    public class SignProc
    {
        #region Configuration Options

        /// <summary>
        /// Defaults give 270×50 at base and 540×100 when scaled by 2.
        /// </summary>
        int _baseSignatureHeight = 50;
        int _baseSignatureWidth = 270;
        private float _bigSignatureScaleRatio = 2f;

        #endregion

        private string _points;

        /// <summary>
        /// Get images.
        /// </summary>
        /// <remarks>
        ///     Renders the same signature twice: once at the base size and once at
        ///     the base size multiplied by the scale ratio.
        /// </remarks>
        public Tuple<byte[], byte[]> GetSignatureImage()
        {
            int baseWidth = _baseSignatureWidth;
            int baseHeight = _baseSignatureHeight;
            // The host form is created and disposed on each call.
            using (var preForm = new FakeSignHostForm())
            {
                preForm.SigDisplay.SetOPOSBCNIBBLESignatureData(_points);
                string sig = preForm.SigDisplay.ConvertSignatureToImageBuffer(1, baseWidth, baseHeight, false);
                // Scaled sizes are truncated by the cast, e.g. width 275 at ratio 1.5 gives 412.
                string sig1 = preForm.SigDisplay.ConvertSignatureToImageBuffer(1,
                                                                               (int) (baseWidth*_bigSignatureScaleRatio),
                                                                               (int) (baseHeight*
                                                                                      _bigSignatureScaleRatio), false);
                // Item1 of the result holds the base-size buffer and Item2 the scaled one, both as
                // Encoding.Default bytes.
                Encoding encoding = Encoding.Default;
                var big = encoding.GetBytes(sig);
                var small = encoding.GetBytes(sig1);
                return new Tuple<byte[], byte[]>(big, small);
            }
        }

        public void SetRatio(int sigwidth, int sigheight, float scaleratio)
        {
            _baseSignatureWidth = sigwidth;
            _baseSignatureHeight = sigheight;
            _bigSignatureScaleRatio = scaleratio;
        }

        public void SetPoints(string pointArray)
        {
            _points = pointArray;
        }
    }
}
